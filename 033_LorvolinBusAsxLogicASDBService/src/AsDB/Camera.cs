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
        public int GetCameraInfo(int cameraId, ref CameraModel cameraModel)
        {
            SettingStore.Load("Camera.CameraInfo" + "#" + cameraId, ref cameraModel);
            return 0;
        }
        public int GetCameraList(int equipmentId, ref Collection<CameraModel> cameraData)
        {
            SettingStore.Load("Camera.CameraList" + "#" + equipmentId, ref cameraData);
            return 0;
        }
        public int GetCameraList(ref Collection<CameraModel> cameraData)
        {
            SettingStore.Load("Camera.CameraList", ref cameraData);
            return 0;
        }
        public int GetAllocID(int cameraID)
        {
            // TODO
            return 0;
        }
        public int GetCameraID(int allocID)
        {
            // TODO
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
