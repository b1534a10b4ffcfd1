/*
 * Keeps two per-camera records of CroppingResolutionModel under separate keys.
 * "CroppingResolution.CroppingType" holds the cropping type of a camera, and
 * "CroppingResolution.CroppingResolution" holds its source resolutions. The Judge methods read the
 * entries for one camera ID through SettingStore.ItemsOf, and the Set methods pass a single model
 * to SettingStore.Put under the matching key.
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
    /// CroppingResolution: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class CroppingResolution
    {
        /// <summary>カメラの切り出し種別が保存されていれば true（croppingType にその種別）、なければ false</summary>
        public bool JudgeAndGetCroppingType(int cameraId, ref int croppingType)
        {
            List<CroppingResolutionModel> stored = SettingStore.ItemsOf<CroppingResolutionModel>("CroppingResolution.CroppingType", cameraId);
            // With several entries, the type of the last one ends up in croppingType; with none,
            // croppingType keeps the caller's value and the method returns false.
            foreach (CroppingResolutionModel c in stored) croppingType = c.CroppingType;
            return stored.Count > 0;
        }
        /// <summary>カメラの元画像解像度としてその解像度が保存されていれば true</summary>
        public bool JudgeCroppingResolutionExist(int camId, int resolutionWidth, int resolutionHeight)
        {
            // Width and height must both match: 1920×1080 is not found if only 1920×1200 is
            // stored.
            return SettingStore.ItemsOf<CroppingResolutionModel>("CroppingResolution.CroppingResolution", camId).Exists(c => c.ResolutionWidth == resolutionWidth && c.ResolutionHeight == resolutionHeight);
        }
        public int SetCroppingResolution(CroppingResolutionModel croppingResolutionInfo)
        {
            SettingStore.Put("CroppingResolution.CroppingResolution", croppingResolutionInfo);
            return 0;
        }
        public int SetCroppingType(CroppingResolutionModel croppingResolutionInfo)
        {
            SettingStore.Put("CroppingResolution.CroppingType", croppingResolutionInfo);
            return 0;
        }
    }
}
