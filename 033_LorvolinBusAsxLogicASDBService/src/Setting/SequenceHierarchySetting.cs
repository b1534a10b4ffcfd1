/*
 * Keeps hierarchy nodes and sequence assignments as two SettingStore entries whose keys differ
 * only by suffix. SetSequenceHierarchyInfo saves both lists, and GetAllSequenceHierarchyInfo loads
 * only the sequences. GetSequenceHierarchyInfo loads both lists and narrows them to the ids that
 * AsDB.HierarchyInfo.Subtree returns for targetID.
 */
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
    /// SequenceHierarchySetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class SequenceHierarchySetting
    {
        public int GetAllSequenceHierarchyInfo(ref List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            SettingStore.Load("SequenceHierarchySetting.SequenceHierarchyInfo" + ".hierarchySequence", ref hierarchySequence);
            return 0;
        }
        public int GetSequenceHierarchyInfo(int targetID, ref List<SettingDataModel.HierarchySettingModel> hierarchySetting, ref List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            // Fresh lists are created, so whatever the caller passed in is ignored.
            hierarchySetting = new List<HierarchySettingModel>();
            hierarchySequence = new List<HierarchySequenceModel>();
            SettingStore.Load("SequenceHierarchySetting.SequenceHierarchyInfo" + ".hierarchySetting", ref hierarchySetting);
            SettingStore.Load("SequenceHierarchySetting.SequenceHierarchyInfo" + ".hierarchySequence", ref hierarchySequence);
            // Subtree works over the full node list, so it must run before hierarchySetting is
            // narrowed on the next line.
            List<int> ids = Lorvolin.Bus.Asx.Logic.AsDB.HierarchyInfo.Subtree(targetID, hierarchySetting);
            hierarchySetting = hierarchySetting.FindAll(h => ids.Contains(h.HierarchyID));
            // Sequences are kept when their HierarchyID is in the same subtree.
            hierarchySequence = hierarchySequence.FindAll(s => ids.Contains(s.HierarchyID));
            return 0;
        }
        public int SetSequenceHierarchyInfo(List<SettingDataModel.HierarchySettingModel> hierarchySetting, List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            // The two lists are saved one after the other, each under its own key.
            SettingStore.Save("SequenceHierarchySetting.SequenceHierarchyInfo" + ".hierarchySetting", hierarchySetting);
            SettingStore.Save("SequenceHierarchySetting.SequenceHierarchyInfo" + ".hierarchySequence", hierarchySequence);
            return 0;
        }
    }
}
