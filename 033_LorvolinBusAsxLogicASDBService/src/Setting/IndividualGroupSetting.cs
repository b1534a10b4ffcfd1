/*
 * Keeps per-user individual camera groups as one list in SettingStore. All loads that list. Every
 * add or update goes through Put, which matches groups by CameraGroupSeq, numbers new ones and
 * saves the list back. GetIndividualGroupListForUserSeq picks one user's groups, sorts them by
 * Order and converts each with Camera.ToCameraGroup against the cameras of every registered
 * equipment.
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
    /// IndividualGroupSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class IndividualGroupSetting
    {
        /// <summary>個別グループ一覧（グループ番号ごと、利用者番号つき）の保存名</summary>
        private const string Key = "IndividualGroupSetting.IndividualGroupSetting";

        private static List<IndividualGroupSettingModel> All()
        {
            // Starts from an empty list, which is returned unless Load replaces it.
            List<IndividualGroupSettingModel> groups = new List<IndividualGroupSettingModel>();
            SettingStore.Load(Key, ref groups);
            return groups;
        }

        /// <summary>グループ番号が同じものを置き換えて保存する（0 なら登録済みの最大値 + 1 を振る）</summary>
        private static void Put(IEnumerable<IndividualGroupSettingModel> groupsData)
        {
            List<IndividualGroupSettingModel> groups = All();
            foreach (IndividualGroupSettingModel g in groupsData)
            {
                // The maximum is recomputed for each item, so new groups in one call get
                // consecutive numbers. With stored 1 and 3, two groups with 0 become 4 and then 5.
                int max = 0;
                groups.ForEach(o => max = Math.Max(max, o.CameraGroupSeq));
                if (g.CameraGroupSeq == 0) g.CameraGroupSeq = max + 1;
                else groups.RemoveAll(o => o.CameraGroupSeq == g.CameraGroupSeq);
                groups.Add(g);
            }
            // The list is saved once, after all items are merged.
            SettingStore.Save(Key, groups);
        }

        public int AddIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            // Add and Update behave the same, so an Add with a nonzero CameraGroupSeq overwrites
            // that group.
            Put(new[] { groupData });
            return 0;
        }
        public int UpdateIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            Put(new[] { groupData });
            return 0;
        }
        public int UpdateIndividualGroupSettingOfListOfOrder(List<IndividualGroupSettingModel> groupsData)
        {
            Put(groupsData);
            return 0;
        }
        /// <summary>利用者の個別グループを並び順に、運用側のモデルで返す</summary>
        public int GetIndividualGroupListForUserSeq(int userSeq, ref Collection<IndividualGroupModel> IndividualGroup)
        {
            List<IndividualGroupSettingModel> groups = All().FindAll(g => g.UserSeq == userSeq);
            // List.Sort is not stable, so groups with equal Order may come back in either order.
            groups.Sort((a, b) => a.Order.CompareTo(b.Order));
            List<CameraModel> cameras = new List<CameraModel>();
            // The cameras of all equipment are pooled into one list for the conversion.
            foreach (EquipmentModel e in EquipmentSetting.All()) cameras.AddRange(e.CameraList.Values);
            // The result is always a new collection, which is empty when the user has no groups.
            IndividualGroup = new Collection<IndividualGroupModel>();
            foreach (IndividualGroupSettingModel g in groups)
            {
                CameraGroupModel c = Lorvolin.Bus.Asx.Logic.AsDB.Camera.ToCameraGroup(g, cameras);
                // Display fields come from the converted group, while UserSeq and Order come from
                // the stored one.
                IndividualGroup.Add(new IndividualGroupModel { GroupSeq = c.GroupSeq, GroupName = c.GroupName, ScreenCount = c.ScreenCount, GroupDetail = c.GroupDetail, CameraGroupData = c.CameraGroupData, UserSeq = g.UserSeq, Order = g.Order });
            }
            return 0;
        }
        public void DeleteIndividualGroupSetting(Collection<int> IndividualGroupSeqCol)
        {
            List<IndividualGroupSettingModel> groups = All();
            // Numbers with no stored group are ignored, and the list is saved even if nothing was
            // removed.
            groups.RemoveAll(g => IndividualGroupSeqCol.Contains(g.CameraGroupSeq));
            SettingStore.Save(Key, groups);
        }
    }
}
