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
    /// SequenceSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class SequenceSetting
    {
        /// <summary>シーケンスを追加する（シーケンス番号を採番する）</summary>
        public int AddSequenceInfo(SettingDataModel.SequenceSettingModel sequenceData)
        {
            SettingStore.Add("SequenceSetting.SequenceInfo", sequenceData);
            return 0;
        }
        public int ConfirmSystemSettingSequenceASE201InfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            // The service keeps one live monitor setting, no ASE201 one: ConfirmSystemSettingSequenceInfoUsage checks it.
            return 0;
        }
        public int ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            // The service keeps one live monitor setting, no ASE202 one: ConfirmSystemSettingSequenceInfoUsage checks it.
            return 0;
        }
        /// <summary>シーケンスが起動時モニター（ライブモニター設定）に使われていれば 1、いなければ 0</summary>
        public int ConfirmSystemSettingSequenceInfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            LiveMonitorSettingModel live = null;
            new SettingSystemSetting().GetLiveMonitorInfo(ref live);
            return live != null && sequenceData.Any(s => new[] { live.StartSequenceSeq, live.StartSequenceSeq1, live.StartSequenceSeq2, live.StartSequenceSeq3 }.Contains(s.SequenceSeq)) ? 1 : 0;
        }
        public int GetSequenceList(ref Collection<SettingDataModel.SequenceSettingModel> sequenceList)
        {
            sequenceList = new Collection<SequenceSettingModel>();
            SettingStore.Load("SequenceSetting.SequenceInfo", ref sequenceList);
            return 0;
        }
        public int GetSequenceSettingGroupList(SettingScreenCount screenCount, ref Collection<SettingDataModel.GroupSettingModel> groupList)
        {
            // The groups of the sequence's screen count, as the group setting saves them.
            Collection<SettingDataModel.GroupSettingModel> groups = new Collection<SettingDataModel.GroupSettingModel>();
            new GroupSetting().GetGroupSetting(ref groups);
            groupList = new Collection<SettingDataModel.GroupSettingModel>(new List<SettingDataModel.GroupSettingModel>(groups).FindAll(g => g.ScreenCount == (int)screenCount));
            return 0;
        }
        public int UpdateSequenceInfo(SettingDataModel.SequenceSettingModel sequenceData)
        {
            SettingStore.Put("SequenceSetting.SequenceInfo", sequenceData);
            return 0;
        }
        public void DeleteSequenceInfo(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            foreach (SequenceSettingModel sequence in sequenceData) SettingStore.RemoveItem("SequenceSetting.SequenceInfo", sequence);
        }
    }
}
