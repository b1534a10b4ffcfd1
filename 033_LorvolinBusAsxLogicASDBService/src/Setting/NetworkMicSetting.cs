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
        /// <summary>ネットワークマイク一覧（マイク ID ごと）の保存名</summary>
        internal const string Key = "NetworkMicSetting.NetworkMicSetting";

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
            return new Lorvolin.Bus.Asx.Logic.AsDB.Camera().GetCameraInfo(cameraId, ref cameraInfo);
        }
        public int GetNetworkMicInfoList(ref Collection<OperationDataModel.NetworkMicModel> networkMicsData)
        {
            SettingStore.Load(Key, ref networkMicsData);
            return 0;
        }
        public int GetSelectNetworkMicSetting(int networkMicId, ref OperationDataModel.NetworkMicModel NetworkMicInfo)
        {
            Collection<OperationDataModel.NetworkMicModel> mics = new Collection<OperationDataModel.NetworkMicModel>();
            GetNetworkMicInfoList(ref mics);
            foreach (OperationDataModel.NetworkMicModel mic in mics) if (mic.NetworkMicId == networkMicId) NetworkMicInfo = mic;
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
            SettingStore.Put(Key, networkMic);
        }
        public void UpdateNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            SettingStore.Put(Key, networkMic);
        }
    }
}
