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
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmSystemSettingSequenceInfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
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
