/*
 * Manages camera groups as one SettingStore entry and answers whether any of a set of group
 * numbers is still referenced elsewhere. Each Confirm method loads one other setting (sequences,
 * alarm linkages, the live monitor setting or the user list). It returns 1 if any given number
 * appears there, else 0. DeleteGroupSetting removes by number and does not run those checks
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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
            // Add here and UpdateGroupSetting use different store calls, Add and Put, on the same
            // key. GetGroupSetting reads that key back whole.
            SettingStore.Add("GroupSetting.GroupSetting", groupData);
            return 0;
        }
        /// <summary>グループがシーケンスに使われていれば 1、いなければ 0</summary>
        public int ConfirmSequenceUsage(Collection<int> cameraGroupSeq)
        {
            Collection<SequenceSettingModel> sequences = null;
            new SequenceSetting().GetSequenceList(ref sequences);
            // True when any step of any sequence names one of the groups. For example, with
            // cameraGroupSeq {4}, a sequence holding a step with CameraGroupSeq 4 gives 1.
            return sequences.Any(s => s.ColSequenceSetting.Any(g => cameraGroupSeq.Contains(g.CameraGroupSeq))) ? 1 : 0;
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
        /// <summary>グループがアラーム連動に使われていれば 1、いなければ 0</summary>
        public int ConfirmAlarmLinkageUsage(Collection<int> cameraGroupSeq)
        {
            Collection<AlarmLinkageModel> linkages = new Collection<AlarmLinkageModel>();
            new AlarmLinkageSetting().GetAlarmLinkageSetting(ref linkages);
            // Only each linkage's GroupSeq is compared.
            return linkages.Any(l => cameraGroupSeq.Contains(l.GroupSeq)) ? 1 : 0;
        }
        public int ConfirmSystemSettingASE202Usage(Collection<int> cameraGroupSeq)
        {
            // The service keeps one live monitor setting, no viewer's (ASE202) one: ConfirmSystemSettingUsage checks it.
            return 0;
        }
        /// <summary>グループが起動時モニター（ライブモニター設定）に使われていれば 1、いなければ 0</summary>
        public int ConfirmSystemSettingUsage(Collection<int> cameraGroupSeq)
        {
            LiveMonitorSettingModel live = null;
            new SettingSystemSetting().GetLiveMonitorInfo(ref live);
            // A null live setting counts as unused. All four start slots are checked, so group 7
            // set only as StartGroupSeq2 still gives 1.
            return live != null && new[] { live.StartGroupSeq, live.StartGroupSeq1, live.StartGroupSeq2, live.StartGroupSeq3 }.Any(cameraGroupSeq.Contains) ? 1 : 0;
        }
        /// <summary>グループが利用者の表示権限に使われていれば 1、いなければ 0</summary>
        public int ConfirmUserUsage(Collection<int> cameraGroupSeq)
        {
            Collection<UserSettingDataModel> users = null;
            new UserSetting().GetUserList(ref users, int.MaxValue);
            // Users with no GroupPartInfo are skipped rather than failing the check.
            return users.Any(u => u.GroupPartInfo != null && u.GroupPartInfo.Any(cameraGroupSeq.Contains)) ? 1 : 0;
        }
        public void DeleteGroupSetting(Collection<int> cameraGroupSeq)
        {
            SettingStore.Remove("GroupSetting.GroupSetting", cameraGroupSeq);
        }
    }
}
