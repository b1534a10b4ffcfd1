/*
 * Stores the group hierarchy as two SettingStore entries under one key prefix: the hierarchy nodes
 * and the groups placed in them. A read can return every group, or only the nodes and groups whose
 * IDs HierarchyInfo.Subtree returns for a target ID, worked out from the full node list.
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
    /// GroupHierarchySetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class GroupHierarchySetting
    {
        public int GetAllGroupHierarchyInfo(ref List<HierarchyGroupModel> hierarchyGroup)
        {
            SettingStore.Load("GroupHierarchySetting.GroupHierarchyInfo" + ".hierarchyGroup", ref hierarchyGroup);
            return 0;
        }
        public int GetGroupHierarchyInfo(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyGroupModel> hierarchyGroup)
        {
            // Both ref arguments are replaced by fresh lists, so whatever the caller passed in is
            // discarded.
            hierarchySetting = new List<HierarchySettingModel>();
            hierarchyGroup = new List<HierarchyGroupModel>();
            SettingStore.Load("GroupHierarchySetting.GroupHierarchyInfo" + ".hierarchySetting", ref hierarchySetting);
            SettingStore.Load("GroupHierarchySetting.GroupHierarchyInfo" + ".hierarchyGroup", ref hierarchyGroup);
            // Order matters here. The ID list is computed from the full loaded node list, and only
            // afterwards are both lists cut down to those IDs.
            List<int> ids = Lorvolin.Bus.Asx.Logic.AsDB.HierarchyInfo.Subtree(targetID, hierarchySetting);
            hierarchySetting = hierarchySetting.FindAll(h => ids.Contains(h.HierarchyID));
            // Groups are kept by their HierarchyID, so a group whose ID is not in the list is
            // dropped.
            hierarchyGroup = hierarchyGroup.FindAll(g => ids.Contains(g.HierarchyID));
            return 0;
        }
        public int SetGroupHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchyGroupModel> hierarchyGroup)
        {
            // These keys differ from those of HierarchySetting.SetHierarchyInfo, which writes
            // under HierarchySetting.HierarchyInfo, so the two classes write separate entries.
            SettingStore.Save("GroupHierarchySetting.GroupHierarchyInfo" + ".hierarchySetting", hierarchySetting);
            SettingStore.Save("GroupHierarchySetting.GroupHierarchyInfo" + ".hierarchyGroup", hierarchyGroup);
            return 0;
        }
    }
}
