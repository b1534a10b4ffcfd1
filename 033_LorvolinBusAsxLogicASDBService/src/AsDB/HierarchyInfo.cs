/*
 * Reads the saved hierarchy nodes and hierarchy-camera links from SettingStore under two keys. It
 * then narrows both lists to one node and everything below it. Subtree turns the parent links into
 * the set of IDs, and both lists are filtered by that set. Entries keep their stored order.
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

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// HierarchyInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class HierarchyInfo
    {
        public int GetHierarchyInfo(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyCameraModel> hierarchyCamera)
        {
            hierarchySetting = new List<HierarchySettingModel>();
            hierarchyCamera = new List<HierarchyCameraModel>();
            // Both refs start as empty lists before Load, so the filters below always get a list
            // to work on.
            SettingStore.Load("HierarchySetting.HierarchyInfo" + ".hierarchySetting", ref hierarchySetting);
            SettingStore.Load("HierarchySetting.HierarchyInfo" + ".hierarchyCamera", ref hierarchyCamera);
            // The target ID is always in the set, even when no stored node has that ID.
            List<int> ids = Subtree(targetID, hierarchySetting);
            hierarchySetting = hierarchySetting.FindAll(h => ids.Contains(h.HierarchyID));
            // A camera survives only if its HierarchyID is in the subtree, so cameras of sibling
            // branches are dropped.
            hierarchyCamera = hierarchyCamera.FindAll(c => ids.Contains(c.HierarchyID));
            return 0;
        }

        /// <summary>階層 targetID とその下の全階層の ID（0 は最上位の親：全階層）</summary>
        internal static List<int> Subtree(int targetID, List<HierarchySettingModel> hierarchySetting)
        {
            // ids grows while it is scanned, breadth first. Each pass adds the children of ids[i].
            // For nodes (2, parent 1), (3, parent 2) and (4, parent 5) with target 1, it yields
            // [1, 2, 3].
            List<int> ids = new List<int> { targetID };
            for (int i = 0; i < ids.Count; i++)
                foreach (HierarchySettingModel h in hierarchySetting)
                    if (h.ParentID == ids[i] && !ids.Contains(h.HierarchyID)) ids.Add(h.HierarchyID);
            return ids;
        }
    }
}
