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

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// MaxMonitorSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class MaxMonitorSetting
    {
        public void GetMaxMonitorSetting(ref MaxMonitorSettingModel maxMonitorSettingModel)
        {
            SettingStore.Load("MaxMonitorSetting.MaxMonitorSetting", ref maxMonitorSettingModel);
        }
        public void LiveMonitorMaxCompensation()
        {
            // The service keeps no live monitor count to correct: the setting holds the screen maxima as UpdateMaxMonitorSetting saves them.
        }
        public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
        {
            SettingStore.Save("MaxMonitorSetting.MaxMonitorSetting", maxMonitorSettingModel);
        }
        public void UpdateMonitorUseFlg()
        {
            // The service keeps no use flag of this function: the setting holds the screen maxima only.
        }
    }
}
