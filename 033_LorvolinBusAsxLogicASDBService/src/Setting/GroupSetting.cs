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
    /// GroupSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class GroupSetting
    {
        public int AddGroupSetting(GroupSettingModel groupData)
        {
            SettingStore.Add("GroupSetting.GroupSetting", groupData);
            return 0;
        }
        public int ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetGroupSetting(ref Collection<GroupSettingModel> groupData)
        {
            SettingStore.Load("GroupSetting.GroupSetting", ref groupData);
            return 0;
        }
        public int UpdateGroupSetting(GroupSettingModel groupData)
        {
            SettingStore.Put("GroupSetting.GroupSetting", groupData);
            return 0;
        }
        public int ConfirmAlarmLinkageUsage(Collection<int> cameraGroupSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmSystemSettingASE202Usage(Collection<int> cameraGroupSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmSystemSettingUsage(Collection<int> cameraGroupSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmUserUsage(Collection<int> cameraGroupSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public void DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            SettingStore.Remove("GroupSetting.GroupSetting", cameraGroupSeq);
        }
    }
}
