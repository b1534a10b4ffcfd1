/*
 * Keeps the network mic list under Key in SettingStore. Every lookup reloads the full list through
 * GetNetworkMicInfoList, and each change is written for one mic at a time through Put. CheckCamId
 * and CheckMicId answer 1 or 0. Both Initialize methods pass a predicate to Unlink, which sets
 * LinkageCameraId to 0 on the matching mics and writes each one back. GetCameraInfo hands the call
 * straight to AsDB.Camera.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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

        /// <summary>
        /// Each call loads a fresh copy, so checks see the last Put.
        /// </summary>
        private Collection<OperationDataModel.NetworkMicModel> Mics()
        {
            Collection<OperationDataModel.NetworkMicModel> mics = new Collection<OperationDataModel.NetworkMicModel>();
            GetNetworkMicInfoList(ref mics);
            return mics;
        }
        /// <summary>カメラに連動しているマイクがあれば 1、無ければ 0</summary>
        public int CheckCamId(int camId)
        {
            // For example, if any mic has LinkageCameraId 5, then CheckCamId(5) returns 1.
            return Mics().Any(m => m.LinkageCameraId == camId) ? 1 : 0;
        }
        /// <summary>マイクが登録されていれば 1、無ければ 0</summary>
        public int CheckMicId(int micId)
        {
            return Mics().Any(m => m.NetworkMicId == micId) ? 1 : 0;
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
            // If several mics match, the last one wins. With no match, NetworkMicInfo keeps the
            // value passed in, and the method still returns 0.
            foreach (OperationDataModel.NetworkMicModel mic in mics) if (mic.NetworkMicId == networkMicId) NetworkMicInfo = mic;
            return 0;
        }
        /// <summary>カメラに連動しているマイクの連動を解く</summary>
        public void InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            Unlink(m => m.LinkageCameraId == cameraId);
        }
        private void Unlink(Func<OperationDataModel.NetworkMicModel, bool> linked)
        {
            // The list is loaded once before the loop, and each matching mic is then put back
            // separately.
            foreach (OperationDataModel.NetworkMicModel mic in Mics().Where(linked))
            {
                // 0 is the value this class writes to clear a mic's camera link.
                mic.LinkageCameraId = 0;
                UpdateNetworkMicSetting(mic);
            }
        }
        /// <summary>マイクの連動を解く</summary>
        public void InitializeCameraIdSpecifiedMic(int micId)
        {
            Unlink(m => m.NetworkMicId == micId);
        }
        public void SetNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            // This is the same Put call as UpdateNetworkMicSetting.
            SettingStore.Put(Key, networkMic);
        }
        public void UpdateNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            SettingStore.Put(Key, networkMic);
        }
    }
}
