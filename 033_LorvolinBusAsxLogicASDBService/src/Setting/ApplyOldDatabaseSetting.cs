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
    /// ApplyOldDatabaseSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ApplyOldDatabaseSetting
    {
        public int DeleteCroppingInfoAndResolutionInfo()
        {
            SettingStore.Remove("CroppingInfo.CroppingSettingInfoList");
            SettingStore.Remove("CroppingResolution.CroppingResolution");
            SettingStore.Remove("CroppingResolution.CroppingType");
            return 0;
        }
        public int UpdateCapabilityToFishEye()
        {
            // The cameras the service keeps carry no capability to update: capabilities are in the files WriteCapabilityInfo writes.
            return 0;
        }
        /// <summary>旧データベースの設定値を最大モニタ数の設定に移す</summary>
        public int UpdateLiveMonitorMax(int liveMonitorMax)
        {
            MaxMonitorSettingModel model = new MaxMonitorSettingModel();
            SettingStore.Load("MaxMonitorSetting.MaxMonitorSetting", ref model);
            model.LiveMonitorMax = liveMonitorMax;
            SettingStore.Save("MaxMonitorSetting.MaxMonitorSetting", model);
            return 0;
        }
        /// <summary>旧データベースの設定値を最大モニタ数の設定に移す</summary>
        public int UpdateOpeMonitorMax(int opeMonitorMax)
        {
            MaxMonitorSettingModel model = new MaxMonitorSettingModel();
            SettingStore.Load("MaxMonitorSetting.MaxMonitorSetting", ref model);
            model.OpeMonitorMax = opeMonitorMax;
            SettingStore.Save("MaxMonitorSetting.MaxMonitorSetting", model);
            return 0;
        }
    }
}
