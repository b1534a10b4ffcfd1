/*
 * Keeps each camera's preset entries in SettingStore under the key "PresetInfo.PresetList". Reads
 * filter by camera ID, deletes remove by camera ID, and saves replace with a given list. The
 * existence check searches the read result for one preset number.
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
    /// PresetInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class PresetInfo
    {
        /// <summary>カメラにその番号のプリセット設定があれば true</summary>
        public bool CheckPresetInfo(int cameraID, int presetID)
        {
            List<PresetInfoModel> presetInfo = null;
            GetPresetInfoList(cameraID, ref presetInfo);
            // The match is only on PresetID among this camera's entries. The same preset number on
            // another camera does not count.
            return presetInfo.Exists(p => p.PresetID == presetID);
        }
        public int DeletePresetInfo(int cameraID)
        {
            // Every preset of the camera goes, not a single preset number.
            SettingStore.Remove("PresetInfo.PresetList", new[] { cameraID });
            return 0;
        }
        public int GetPresetInfoList(int cameraID, ref List<PresetInfoModel> presetInfo)
        {
            presetInfo = SettingStore.ItemsOf<PresetInfoModel>("PresetInfo.PresetList", cameraID);
            return 0;
        }
        public int SetPresetList(List<PresetInfoModel> presetInfo)
        {
            // The list goes in under the key the read and delete use.
            SettingStore.Replace("PresetInfo.PresetList", presetInfo);
            return 0;
        }
    }
}
