/*
 * Answers camera queries from the equipment settings rather than from a store of its own. Cameras
 * flattens the camera lists of every equipment from EquipmentSetting.All(), or of one equipment,
 * and sorts them by CameraId; each lookup, list and name query starts from that result.
 * SetAIPrivacyGuard changes the camera inside its equipment and saves the whole equipment back.
 * Group queries combine the saved groups of GroupSetting with the registered cameras through
 * ToCameraGroup.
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
    /// Camera: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// An equipmentId of 0 selects every equipment. The list is rebuilt on each call, and the
        /// sort puts cameras in ascending CameraId order whatever equipment they belong to.
        /// </summary>
        private static List<CameraModel> Cameras(int equipmentId)
        {
            List<CameraModel> cameras = new List<CameraModel>();
            foreach (EquipmentModel e in EquipmentSetting.All())
                if (equipmentId == 0 || e.EquipmentId == equipmentId) cameras.AddRange(e.CameraList.Values);
            cameras.Sort((a, b) => a.CameraId.CompareTo(b.CameraId));
            return cameras;
        }

        /// <summary>カメラ情報（0:成功、-1:未登録）</summary>
        public int GetCameraInfo(int cameraId, ref CameraModel cameraModel)
        {
            CameraModel found = Cameras(0).Find(c => c.CameraId == cameraId);
            // Returns -1 for an unknown ID and leaves cameraModel as the caller passed it.
            if (found == null) return -1;
            cameraModel = found;
            return 0;
        }
        /// <summary>機器のカメラ一覧</summary>
        public int GetCameraList(int equipmentId, ref Collection<CameraModel> cameraData)
        {
            cameraData = new Collection<CameraModel>(Cameras(equipmentId));
            return 0;
        }
        /// <summary>全機器のカメラ一覧</summary>
        public int GetCameraList(ref Collection<CameraModel> cameraData)
        {
            cameraData = new Collection<CameraModel>(Cameras(0));
            return 0;
        }
        /// <summary>カメラの AI プライバシーガードの運用状態を保存する</summary>
        public void SetAIPrivacyGuard(int cameraId, int aiPrivacyGuard)
        {
            foreach (EquipmentModel e in EquipmentSetting.All())
            {
                foreach (CameraModel c in e.CameraList.Values)
                {
                    // Only the first camera with this ID, in equipment order, is changed; the loop
                    // returns right after saving, and nothing is saved when no camera matches.
                    if (c.CameraId != cameraId) continue;
                    c.AIPrivacyGuard = aiPrivacyGuard;
                    // The camera model sits inside e.CameraList, so the whole equipment entry is
                    // what goes to the store.
                    SettingStore.Put(EquipmentSetting.Key, e);
                    return;
                }
            }
        }
        /// <summary>カメラの配置 ID（カメラが無ければ 0）</summary>
        public int GetAllocID(int cameraID)
        {
            CameraModel camera = Cameras(0).Find(c => c.CameraId == cameraID);
            // 0 doubles as the not-found value, so a caller cannot tell it apart from a camera
            // whose AllocID is 0.
            return camera == null ? 0 : camera.AllocID;
        }
        /// <summary>配置 ID のカメラの ID（カメラが無ければ 0）</summary>
        public int GetCameraID(int allocID)
        {
            CameraModel camera = Cameras(0).Find(c => c.AllocID == allocID);
            return camera == null ? 0 : camera.CameraId;
        }
        public int GetCatalogNameList(ref Collection<CatalogNameModel> catalogName)
        {
            // The models (catalog name and version) of the registered cameras, each once.
            List<CatalogNameModel> names = new List<CatalogNameModel>();
            // Entries are unique by catalog name and version together. Cameras 1 (X, v1), 2 (X,
            // v1) and 3 (X, v2) give two entries, and DispCatalogName comes from the lowest-ID
            // camera of each pair.
            foreach (CameraModel c in Cameras(0))
                if (!names.Exists(n => n.CatalogName == c.CatalogName && n.VersionNo == c.VersionNo))
                    names.Add(new CatalogNameModel { CatalogName = c.CatalogName, DispCatalogName = c.DispCatalogName, VersionNo = c.VersionNo });
            catalogName = new Collection<CatalogNameModel>(names);
            return 0;
        }
        public int GetGroupList(ref Collection<CameraGroupModel> cameraGroup)
        {
            // The groups as the group setting saves them, in the operation side's model.
            Collection<GroupSettingModel> groups = new Collection<GroupSettingModel>();
            new GroupSetting().GetGroupSetting(ref groups);
            // Loaded once and shared by the mapping of every group.
            List<CameraModel> cameras = Cameras(0);
            cameraGroup = new Collection<CameraGroupModel>();
            foreach (GroupSettingModel g in groups) cameraGroup.Add(ToCameraGroup(g, cameras));
            return 0;
        }

        /// <summary>設定側のグループを運用側のカメラグループに写す（カメラの情報は登録済みのカメラから）</summary>
        internal static CameraGroupModel ToCameraGroup(GroupSettingModel g, List<CameraModel> cameras)
        {
            CameraGroupModel group = new CameraGroupModel { GroupSeq = g.CameraGroupSeq, GroupName = g.GroupName, ScreenCount = g.ScreenCount, GroupDetail = g.GroupDetail, CameraGroupData = new Collection<CameraGroupDataModel>() };
            foreach (GroupSettingInfoModel info in g.SettingInfoCollection)
            {
                CameraModel c = cameras.Find(m => m.CameraId == info.CameraId);
                // GroupInfoSeq is Count + 1 taken before the Add, which numbers the entries of a
                // group 1, 2, 3 in SettingInfoCollection order.
                CameraGroupDataModel data = new CameraGroupDataModel { GroupSeq = g.CameraGroupSeq, GroupInfoSeq = group.CameraGroupData.Count + 1, CameraId = info.CameraId, CameraName = info.CameraName, AreaNo = info.AreaNo, EquipmentId = info.EquipmentId };
                // A camera that is in the group setting but no longer registered keeps its ID,
                // name, area and equipment from the setting. Its channel, catalog, version, get
                // target, pan-tilt and compression stay at their defaults.
                if (c != null)
                {
                    data.ChannelId = c.ChannelId; data.CatalogName = c.CatalogName; data.VersionNo = c.VersionNo;
                    data.GetTarget = c.GetTarget; data.PanTiltType = c.PanTiltType; data.CompressType = c.CompressType;
                }
                group.CameraGroupData.Add(data);
            }
            return group;
        }
    }
}
