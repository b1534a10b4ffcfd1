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
    /// AlarmLinkageSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class AlarmLinkageSetting : IDisposable
    {
        public int AddAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            SettingStore.Add("AlarmLinkageSetting.AlarmLinkageSetting", groupData);
            return 0;
        }
        public int GetAlarmLinkageSetting(ref Collection<AlarmLinkageModel> groupData)
        {
            SettingStore.Load("AlarmLinkageSetting.AlarmLinkageSetting", ref groupData);
            return 0;
        }
        public int UpdateAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            SettingStore.Put("AlarmLinkageSetting.AlarmLinkageSetting", groupData);
            return 0;
        }
        public void CleanupAlarmLinkageSetting()
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
        }
        public void DeleteAlarmLinkageSetting(Collection<int> cameraGroupSeq)
        {
            SettingStore.Remove("AlarmLinkageSetting.AlarmLinkageSetting", cameraGroupSeq);
        }
        public void Dispose()
        {
        }
    }
}
