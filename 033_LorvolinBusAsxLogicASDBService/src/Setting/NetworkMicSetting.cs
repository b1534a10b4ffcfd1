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
    /// NetworkMicSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class NetworkMicSetting
    {
        public int CheckCamId(int camId)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int CheckMicId(int micId)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetCameraInfo(int cameraId, ref OperationDataModel.CameraModel cameraInfo)
        {
            SettingStore.Load("NetworkMicSetting.CameraInfo" + "#" + cameraId, ref cameraInfo);
            return 0;
        }
        public int GetNetworkMicInfoList(ref Collection<OperationDataModel.NetworkMicModel> networkMicsData)
        {
            SettingStore.Load("NetworkMicSetting.NetworkMicInfoList", ref networkMicsData);
            return 0;
        }
        public int GetSelectNetworkMicSetting(int networkMicId, ref OperationDataModel.NetworkMicModel NetworkMicInfo)
        {
            SettingStore.Load("NetworkMicSetting.SelectNetworkMicSetting" + "#" + networkMicId, ref NetworkMicInfo);
            return 0;
        }
        public void InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
        }
        public void InitializeCameraIdSpecifiedMic(int micId)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
        }
        public void SetNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            SettingStore.Save("NetworkMicSetting.NetworkMicSetting", networkMic);
        }
        public void UpdateNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            SettingStore.Save("NetworkMicSetting.NetworkMicSetting", networkMic);
        }
    }
}
