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
    /// AlarmLinkageInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class AlarmLinkageInfo
    {
        public int GetAlarmLinkageList(ref Collection<AlarmLinkageModel> alInfoData)
        {
            SettingStore.Load("AlarmLinkageSetting.AlarmLinkageSetting", ref alInfoData);
            return 0;
        }
    }
}
