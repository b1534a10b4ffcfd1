/*
 * Reads, replaces, appends to and deletes a list of IvmdUserDefinedModel entries held in
 * SettingStore under the single key Key. Each method makes one SettingStore call against that key
 * and keeps no state between calls, so a select always reflects the last save, add or delete.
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
    /// IvmdUserDefinedSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class IvmdUserDefinedSetting
    {
        private const string Key = "IvmdUserDefinedSetting.IvmdUserDefinedSetting";

        /// <summary>先頭から count 件（0 または件数以上なら全件）</summary>
        public void SelectIvmdUserDefinedSetting(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            List<IvmdUserDefinedModel> all = new List<IvmdUserDefinedModel>();
            SettingStore.Load(Key, ref all);
            // A count of 0 or less, or one at least the stored count, returns the whole loaded
            // list. For example, with 10 stored, count 3 gives entries 0 to 2 through GetRange,
            // and count 10 or -1 gives all 10.
            ivmdUserDefinedList = count > 0 && count < all.Count ? all.GetRange(0, count) : all;
        }
        public void UpdateIvmdUserDefinedSetting(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel[] iudModel)
        {
            // The whole array is saved under the same key that SelectIvmdUserDefinedSetting loads
            // from.
            SettingStore.Save(Key, iudModel);
        }
        /// <summary>IvmdUserDefinedId が 0 なら登録済みの最大値 + 1 を振って加える</summary>
        public void AddIvmdUserDefinedSetting(IvmdUserDefinedModel iudModel)
        {
            SettingStore.Add(Key, iudModel);
        }
        public void DeleteIvmdUserDefinedSetting(int deleteNo)
        {
            // The single number goes in as a one-element array, the same call form
            // DeleteMailSetting uses with a list of ids.
            SettingStore.Remove(Key, new[] { deleteNo });
        }
    }
}
