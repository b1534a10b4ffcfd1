/*
 * Keeps extraction audio settings as one nested dictionary under
 * "ExtractionAudioInfo.ExtractionAudioInfo", with a group sequence as the outer key and
 * ExtractionAudioModel entries as the inner values. Check and Delete each load the whole
 * dictionary through GetExtractionAudioInfo, and Delete then writes the whole dictionary back
 * through SetExtractionAudioInfo.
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

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ExtractionAudioInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ExtractionAudioInfo
    {
        /// <summary>グループ（grpSeqId）の抽出音声情報にグループ設定のカメラが登録されていれば 1、いなければ 0</summary>
        public int CheckExtractionAudioInfo(int grpSeqId, Collection<GroupSettingModel> groupSettingModel)
        {
            Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
            GetExtractionAudioInfo(ref exAudioInfo);
            Dictionary<int, ExtractionAudioModel> group;
            // A group with no audio entry gives 0 without looking at the cameras.
            if (!exAudioInfo.TryGetValue(grpSeqId, out group)) return 0;
            // Camera IDs are gathered from every group in groupSettingModel, not only from
            // grpSeqId's group; for example, audio entries for cameras 4 and 7 checked against
            // settings holding cameras 7 and 9 give 1.
            List<int> cameraIds = groupSettingModel.SelectMany(g => g.SettingInfoCollection).Select(i => i.CameraId).ToList();
            return group.Values.Any(a => cameraIds.Contains(a.CameraId)) ? 1 : 0;
        }
        /// <summary>グループ設定のグループ（グループSEQ）の抽出音声情報を削除する</summary>
        public int DeleteExtractionAudioInfo(Collection<GroupSettingModel> groupSettingModel)
        {
            Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
            GetExtractionAudioInfo(ref exAudioInfo);
            // Dictionary.Remove ignores a group sequence that has no entry, so groups without
            // audio settings are skipped.
            foreach (GroupSettingModel group in groupSettingModel) exAudioInfo.Remove(group.CameraGroupSeq);
            // Returns the result of SetExtractionAudioInfo, which is 0.
            return SetExtractionAudioInfo(exAudioInfo);
        }
        public int GetExtractionAudioInfo(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            SettingStore.Load("ExtractionAudioInfo.ExtractionAudioInfo", ref exAudioInfo);
            return 0;
        }
        public int SetExtractionAudioInfo(Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            SettingStore.Save("ExtractionAudioInfo.ExtractionAudioInfo", exAudioInfo);
            return 0;
        }
    }
}
