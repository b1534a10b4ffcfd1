/*
 * Keeps each camera's fish-eye crop entries in SettingStore under one key,
 * "FishEyeCropInfo.FishEyeCropInfoList". Reads filter that key by camera ID, deletes remove by
 * camera ID, and saves hand a whole list to Replace. The check is built on the read. All four
 * methods must keep using the same key string.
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
    /// FishEyeCropInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class FishEyeCropInfo
    {
        /// <summary>カメラの魚眼切出し情報があれば true</summary>
        public bool CheckFishEyeCropInfo(int cameraID)
        {
            List<FishEyeCropInfoModel> fisheyeCropInfo = null;
            GetFishEyeCropInfoList(cameraID, ref fisheyeCropInfo);
            // True when the store returned at least one crop entry for this camera ID.
            return fisheyeCropInfo.Count > 0;
        }
        public int DeleteFishEyeCropInfo(int cameraID)
        {
            // The key array holds only the camera ID, so the removal is scoped to that camera
            // under the shared key.
            SettingStore.Remove("FishEyeCropInfo.FishEyeCropInfoList", new[] { cameraID });
            return 0;
        }
        public int GetFishEyeCropInfoList(int cameraID, ref List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            fisheyeCropInfo = SettingStore.ItemsOf<FishEyeCropInfoModel>("FishEyeCropInfo.FishEyeCropInfoList", cameraID);
            return 0;
        }
        public int SetFishEyeCropInfoList(List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            // The whole list goes in one call under the key that the reads and deletes use.
            SettingStore.Replace("FishEyeCropInfo.FishEyeCropInfoList", fisheyeCropInfo);
            return 0;
        }
    }
}
