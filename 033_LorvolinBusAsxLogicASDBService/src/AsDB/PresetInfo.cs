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
    /// PresetInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class PresetInfo
    {
        public int GetPresetInfoList(int cameraID, ref List<PresetInfoModel> presetInfo)
        {
            presetInfo = SettingStore.ItemsOf<PresetInfoModel>("PresetInfo.PresetList", cameraID);
            return 0;
        }
        public int SetPresetList(List<PresetInfoModel> presetInfo)
        {
            SettingStore.Replace("PresetInfo.PresetList", presetInfo);
            return 0;
        }
    }
}
