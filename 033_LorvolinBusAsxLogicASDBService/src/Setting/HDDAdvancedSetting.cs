/*
 * Keeps HDD advanced settings as one SettingStore entry: a dictionary from model name to that
 * model's settings. SetHDDAdvancedSetting and DeleteNotInXmlHDDAvdancedSetting both read the whole
 * dictionary, change it in memory and save it back whole. Every change is therefore a
 * read-modify-write of the entire entry.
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

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// HDDAdvancedSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class HDDAdvancedSetting
    {
        private const string KEY = "HDDAdvancedSetting.HDDAdvancedSetting";

        /// <summary>xmlHDDModelHasIDListDic（機種名 → ID 一覧）に無い機種・ID の詳細設定を削除する</summary>
        public void DeleteNotInXmlHDDAvdancedSetting(Dictionary<string, List<int>> xmlHDDModelHasIDListDic)
        {
            Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>> settings;
            GetHDDAdvancedSetting(out settings);
            // When nothing is stored there is nothing to prune, and nothing is saved.
            if (settings == null) return;
            // The keys are copied first because removing from a dictionary while enumerating its
            // own key collection would throw.
            foreach (string modelName in new List<string>(settings.Keys))
            {
                List<int> ids;
                // Example: stored {A: [1, 2], B: [3]} with {A: [2]} leaves A: [2] and drops B,
                // because ids stays null for a model not in the dictionary. A model whose list
                // becomes empty is dropped too.
                if (xmlHDDModelHasIDListDic.TryGetValue(modelName, out ids)) settings[modelName].RemoveAll(s => !ids.Contains(s.ID));
                if (ids == null || settings[modelName].Count == 0) settings.Remove(modelName);
            }
            SettingStore.Save(KEY, settings);
        }
        /// <summary>詳細設定を機種名ごとの一覧で返す（HDDSMARTInfoService が機種名で引く形）。無ければ null</summary>
        public void GetHDDAdvancedSetting(out Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            // Starts at null, so the caller gets null unless Load assigns a value.
            hddAdvancedSettingModelList = default(Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>>);
            SettingStore.Load(KEY, ref hddAdvancedSettingModelList);
        }
        /// <summary>詳細設定を機種名ごとに登録する（同じ機種名・ID の設定は置き換える）</summary>
        public void SetHDDAdvancedSetting(List<SettingDataModel.HDDAdvancedSettingModel> hddAdvancedSettingModelList)
        {
            Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>> settings;
            GetHDDAdvancedSetting(out settings);
            // With nothing stored yet, the merge starts from an empty dictionary.
            if (settings == null) settings = new Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>>();
            foreach (SettingDataModel.HDDAdvancedSettingModel setting in hddAdvancedSettingModelList)
            {
                List<SettingDataModel.HDDAdvancedSettingModel> modelSettings;
                // A model seen for the first time gets a new list, which is put in the dictionary
                // before it is used.
                if (!settings.TryGetValue(setting.ModelName, out modelSettings)) settings[setting.ModelName] = modelSettings = new List<SettingDataModel.HDDAdvancedSettingModel>();
                // Replacement is by ID within one model. Adding ID 2 for model A removes A's old
                // ID 2 and appends the new one at the end, while ID 2 under other models stays.
                modelSettings.RemoveAll(s => s.ID == setting.ID);
                modelSettings.Add(setting);
            }
            SettingStore.Save(KEY, settings);
        }
    }
}
