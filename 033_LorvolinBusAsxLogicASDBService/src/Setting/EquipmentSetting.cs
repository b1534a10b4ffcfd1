/*
 * Manages the registered equipment list in SettingStore together with each equipment's cameras,
 * plus FM-Server information and POS linked cameras saved per equipment ID, and a separate offline
 * equipment list. Add and Update read the whole list through All, check it, number the cameras
 * with NumberCameras and pass the single equipment to SettingStore.Put. The FM-Server and POS
 * variants save their extra data only when that step returned 0. The Confirm methods load groups,
 * alarm linkages and map settings and report -7 when any of them still refers to a camera that is
 * about to go away.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// EquipmentSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class EquipmentSetting
    {
        /// <summary>機器一覧の保存名</summary>
        internal const string Key = "EquipmentSetting.EquipmentInfo";
        /// <summary>オフライン機器一覧、FM-Server のサーバ情報（#機器 ID）、POS の連動カメラ（#機器 ID）の保存名</summary>
        internal const string OffLineKey = "EquipmentSetting.OffLineEquipmentInfo", FMServerKey = "EquipmentSetting.FMServerInfo#", POSKey = "EquipmentSetting.POSInfo#";

        /// <summary>登録済みの機器（機器 ID 順）</summary>
        internal static List<EquipmentModel> All()
        {
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            SettingStore.Load(Key, ref equipments);
            List<EquipmentModel> list = new List<EquipmentModel>(equipments);
            // Sorting by EquipmentId puts the highest ID last, which AddEquipmentInfo relies on
            // when it picks the next ID.
            list.Sort((a, b) => a.EquipmentId.CompareTo(b.EquipmentId));
            return list;
        }

        /// <summary>カメラに機器 ID と、未採番ならカメラ ID と配置 ID（どちらも全機器で一意、登録済みのカメラは前の配置 ID）を振る</summary>
        private static void NumberCameras(EquipmentModel equipment, List<EquipmentModel> all)
        {
            // The maxima run over every camera of all stored equipment, so new IDs are unique
            // across equipment. For example, with stored camera IDs 1 to 4 and allocation IDs up
            // to 7, a new camera gets CameraId 5 and, having no earlier placement, AllocID 8; a
            // second new camera in the same call gets 6 and 9.
            int maxCameraId = 0, maxAllocId = 0;
            List<CameraModel> stored = all.SelectMany(e => e.CameraList.Values).ToList();
            foreach (CameraModel c in stored)
            {
                maxCameraId = Math.Max(maxCameraId, c.CameraId);
                maxAllocId = Math.Max(maxAllocId, c.AllocID);
            }
            foreach (CameraModel c in equipment.CameraList.Values)
            {
                // Every camera takes the owning equipment's ID, existing cameras included, so the
                // ID set by AddEquipmentInfo reaches all of them.
                c.EquipmentId = equipment.EquipmentId;
                if (c.CameraId == 0) c.CameraId = ++maxCameraId;
                // A camera whose CameraId is already stored but which arrives with AllocID 0 gets
                // its earlier non-zero AllocID back, so a camera sent again keeps its placement.
                if (c.AllocID == 0) c.AllocID = stored.Where(o => o.CameraId == c.CameraId).Select(o => o.AllocID).FirstOrDefault(a => a != 0);
                if (c.AllocID == 0) c.AllocID = ++maxAllocId;
            }
        }

        /// <summary>機器を登録する（0:成功、-1:同じアドレスとポートの機器が登録済み）。機器 ID とカメラ ID を採番して返す</summary>
        public int AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            List<EquipmentModel> all = All();
            // A ref parameter cannot be captured by a lambda, so the model is copied to a local
            // for the duplicate check.
            EquipmentModel added = newEquipment;
            // Duplicates are judged on IPAddress and HttpPortNo together, so the same address on
            // another HTTP port is accepted.
            if (all.Exists(e => e.IPAddress == added.IPAddress && e.HttpPortNo == added.HttpPortNo)) return -1;
            // With stored IDs 1, 2 and 7 the new equipment gets 8; the first equipment gets 1.
            newEquipment.EquipmentId = all.Count == 0 ? 1 : all[all.Count - 1].EquipmentId + 1;
            NumberCameras(newEquipment, all);
            SettingStore.Put(Key, newEquipment);
            return 0;
        }
        public int AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            int result = AddEquipmentInfo(ref newEquipment);
            // The server information goes under FMServerKey plus the ID that AddEquipmentInfo set
            // on the model, for example EquipmentSetting.FMServerInfo#8.
            if (result == 0) SettingStore.Save(FMServerKey + newEquipment.EquipmentId, svrInfo);
            return result;
        }
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            return AddEquipmentInfo(ref newEquipment);
        }
        /// <summary>単体カメラの機器を登録し、そのカメラの ID を返す</summary>
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment, ref int cameraId)
        {
            int result = AddEquipmentInfo(ref newEquipment);
            // cameraId ends as the ID of the last camera enumerated and keeps its incoming value
            // when there are no cameras. On -1 nothing was numbered, so a new camera reports 0.
            foreach (CameraModel c in newEquipment.CameraList.Values) cameraId = c.CameraId;
            return result;
        }
        public int AddOffLineEquipmentInfo(ref EquipmentModel newEquipment)
        {
            // Offline equipment goes straight to SettingStore.Add, with none of the duplicate
            // check or numbering that registered equipment gets.
            SettingStore.Add(OffLineKey, newEquipment);
            return 0;
        }
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            return AddOffLineEquipmentInfo(ref newEquipment);
        }
        public int AddPOSInfo(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            int result = AddEquipmentInfo(ref newEquipment);
            if (result == 0) SettingStore.Save(POSKey + newEquipment.EquipmentId, posLinkCamList);
            return result;
        }
        /// <summary>機器を更新する（0:成功、-1:機器 ID が未登録）</summary>
        public int UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            List<EquipmentModel> all = All();
            int id = equipment.EquipmentId;
            // Update needs an EquipmentId that is already stored; address and port are not checked
            // here.
            if (!all.Exists(e => e.EquipmentId == id)) return -1;
            // The list still holds this equipment's old cameras, so AllocIDs are recovered from
            // them and new cameras are numbered after all existing ones.
            NumberCameras(equipment, all);
            SettingStore.Put(Key, equipment);
            return 0;
        }
        public int UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            int result = UpdateEquipmentInfo(ref equipment);
            if (result == 0) SettingStore.Save(FMServerKey + equipment.EquipmentId, svrInfo);
            return result;
        }
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            return UpdateEquipmentInfo(ref equipment);
        }
        /// <summary>単体カメラの機器を更新し、そのカメラの ID を返す</summary>
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment, ref int cameraId)
        {
            int result = UpdateEquipmentInfo(ref equipment);
            foreach (CameraModel c in equipment.CameraList.Values) cameraId = c.CameraId;
            return result;
        }
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            // Offline updates go straight to SettingStore.Put, with no check that the equipment
            // exists.
            SettingStore.Put(OffLineKey, equipment);
            return 0;
        }
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            return UpdateOffLineEquipmentInfo(ref equipment);
        }
        public int UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            int result = UpdateEquipmentInfo(ref equipment);
            if (result == 0) SettingStore.Save(POSKey + equipment.EquipmentId, posLinkageCameraInfo);
            return result;
        }
        /// <summary>カメラがグループ、アラーム連動、マップ配置のどれかに使われていれば -7（削除不可）、いなければ 0</summary>
        internal static int CamerasUsage(ICollection<int> cameraIds)
        {
            Collection<GroupSettingModel> groups = new Collection<GroupSettingModel>();
            new GroupSetting().GetGroupSetting(ref groups);
            Collection<AlarmLinkageModel> linkages = new Collection<AlarmLinkageModel>();
            new AlarmLinkageSetting().GetAlarmLinkageSetting(ref linkages);
            Collection<MapSettingModel> maps = new Collection<MapSettingModel>();
            new MapSetting().GetMapSetting(ref maps);
            // A group entry matches on CameraId, a linkage on CameraID and a map entry on
            // OriginCameraId; any single match makes the camera set count as in use.
            bool used = groups.Any(g => g.SettingInfoCollection.Any(i => cameraIds.Contains(i.CameraId)))
                || linkages.Any(l => cameraIds.Contains(l.CameraID))
                || maps.Any(m => m.CameraSettingInfoCollection.Any(c => cameraIds.Contains(c.OriginCameraId)));
            // An empty cameraIds gives 0, since no Contains can match.
            return used ? -7 : 0;
        }
        public int ConfirmCameraInfoUsage(CameraModel camera)
        {
            return CamerasUsage(new[] { camera.CameraId });
        }
        /// <summary>機器のカメラ（登録されているもの）が使われていれば -7（削除不可）、いなければ 0</summary>
        public int ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // When the equipment is not stored, its own camera list is checked instead.
            EquipmentModel stored = All().Find(e => e.EquipmentId == equipment.EquipmentId) ?? equipment;
            return CamerasUsage(stored.CameraList.Values.Select(c => c.CameraId).ToList());
        }
        /// <summary>登録されている機器のカメラのうち、編集した機器（equipment）に無いものが使われていれば -7（削除不可）、いなければ 0</summary>
        public int ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            EquipmentModel stored = All().Find(e => e.EquipmentId == equipment.EquipmentId);
            if (stored == null) return 0;
            List<int> kept = equipment.CameraList.Values.Select(c => c.CameraId).ToList();
            // Only cameras in the stored copy that are missing from the edited one are checked:
            // stored cameras 3, 4 and 5 against edited cameras 3 and 5 checks camera 4 alone. An
            // equipment that is not stored returns 0.
            return CamerasUsage(stored.CameraList.Values.Select(c => c.CameraId).Where(id => !kept.Contains(id)).ToList());
        }
        public int GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>(All());
            return 0;
        }
        /// <summary>種別が equipmentType の機器</summary>
        public int GetEquipmentInfoList(Int16 equipmentType, ref Collection<EquipmentModel> equipments)
        {
            // The filter compares EquipmentType with the Int16 argument, and the result stays in
            // ID order.
            equipments = new Collection<EquipmentModel>(All().FindAll(e => e.EquipmentType == equipmentType));
            return 0;
        }
        public int GetEquipmentInfoList(ref Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>(All());
            return 0;
        }
        public int GetFMServerCameraInfo(ref Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel eqModel, ref ServerNodeInfoData svrInfo)
        {
            // The FM server's equipment (by eqModel's id) and the server information saved with it.
            int id = eqModel.EquipmentId;
            // An ID that is not stored leaves the caller's eqModel in place; svrInfo is loaded
            // under FMServerKey plus the ID either way.
            eqModel = All().Find(e => e.EquipmentId == id) ?? eqModel;
            SettingStore.Load(FMServerKey + id, ref svrInfo);
            return 0;
        }
        public int GetOffLineEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            // Unlike the registered list, the offline list is returned as loaded, without sorting.
            SettingStore.Load(OffLineKey, ref equipments);
            return 0;
        }
        public int GetPOSInfo(int eqID, ref Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            SettingStore.Load(POSKey + eqID, ref posLinkCamList);
            return 0;
        }
        public void DeleteCameraUsageFromTable(EquipmentModel equipment)
        {
            // The equipment's cameras leave the camera hierarchy (layout) the hierarchy setting saves.
            List<HierarchyCameraModel> hierarchyCamera = new List<HierarchyCameraModel>();
            SettingStore.Load("HierarchySetting.HierarchyInfo" + ".hierarchyCamera", ref hierarchyCamera);
            // Entries matching any of the equipment's camera IDs are removed, and the list is
            // saved back even when nothing matched.
            foreach (CameraModel c in equipment.CameraList.Values) hierarchyCamera.RemoveAll(h => h.CameraID == c.CameraId);
            SettingStore.Save("HierarchySetting.HierarchyInfo" + ".hierarchyCamera", hierarchyCamera);
        }
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            // Only the equipment entry is removed here; hierarchy cameras are dropped by
            // DeleteCameraUsageFromTable, and the FMServerKey and POSKey entries sit under their
            // own keys.
            SettingStore.RemoveItem(Key, equipment);
        }
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.RemoveItem(OffLineKey, equipment);
        }
    }
}
