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
                    if (c.CameraId != cameraId) continue;
                    c.AIPrivacyGuard = aiPrivacyGuard;
                    SettingStore.Put(EquipmentSetting.Key, e);
                    return;
                }
            }
        }
        public int GetAllocID(int cameraID)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetCameraID(int allocID)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetCatalogNameList(ref Collection<CatalogNameModel> catalogName)
        {
            SettingStore.Load("Camera.CatalogNameList", ref catalogName);
            return 0;
        }
        public int GetGroupList(ref Collection<CameraGroupModel> cameraGroup)
        {
            SettingStore.Load("Camera.GroupList", ref cameraGroup);
            return 0;
        }
    }
}
