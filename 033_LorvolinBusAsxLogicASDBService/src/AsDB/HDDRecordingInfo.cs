using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// HDDRecordingInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class HDDRecordingInfo
    {
        public void GetHDDRecordingInfoMatchesTheSearchConditions(List<int> equipmentIDList, Int32 targetHDD, Nullable<DateTime> startDate, Nullable<DateTime> endDate, out List<HDDRecordingInfoDataModel> hddRecordingInfoDataList)
        {
            hddRecordingInfoDataList = default(List<HDDRecordingInfoDataModel>);
            SettingStore.Load("HDDRecordingInfo.HDDRecordingInfoMatchesTheSearchConditions" + "#" + targetHDD, ref hddRecordingInfoDataList);
        }
    }
}
