/*
 * Keeps notification categories as two SortedLists keyed by category ID: names under
 * CategorySetting.CategorySetting and RGB colors under the same key plus '.Color'. Every write
 * loads both lists, changes them together and saves both back, so a category's name and color are
 * added, replaced or removed as a pair. AddCategoryLinkage picks the next ID and then hands off to
 * UpdateCategoryLinkage.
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
    /// CategorySetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class CategorySetting
    {
        /// <summary>報知種類を追加する（番号は登録済みの最大 + 1）</summary>
        public int AddCategoryLinkage(string categoryName, int r, int g, int b)
        {
            SortedList<int, string> names = new SortedList<int, string>();
            SortedList<int, int[]> colors = new SortedList<int, int[]>();
            GetCategorySetting(ref names, ref colors);
            // SortedList keeps its keys ascending, so the last key is the largest. With IDs 1, 2
            // and 5 stored, the new ID is 6; with none stored it is 1. Gaps left by deletions are
            // not reused.
            int id = names.Count == 0 ? 1 : names.Keys[names.Count - 1] + 1;
            return UpdateCategoryLinkage(id, categoryName, r, g, b);
        }
        public int GetCategorySetting(ref SortedList<int, string> CategoryList)
        {
            SettingStore.Load("CategorySetting.CategorySetting", ref CategoryList);
            return 0;
        }
        public int GetCategorySetting(ref SortedList<int, string> CategoryList, ref SortedList<int, int[]> ColorList)
        {
            SettingStore.Load("CategorySetting.CategorySetting", ref CategoryList);
            SettingStore.Load("CategorySetting.CategorySetting" + ".Color", ref ColorList);
            return 0;
        }
        /// <summary>報知種類の名前と色を登録・更新する</summary>
        public int UpdateCategoryLinkage(int categoryID, string categoryName, int r, int g, int b)
        {
            SortedList<int, string> names = new SortedList<int, string>();
            SortedList<int, int[]> colors = new SortedList<int, int[]>();
            GetCategorySetting(ref names, ref colors);
            names[categoryID] = categoryName;
            // The color is stored as a three-element array in r, g, b order. The indexer adds the
            // ID when it is absent and overwrites it when it is present.
            colors[categoryID] = new[] { r, g, b };
            SettingStore.Save("CategorySetting.CategorySetting", names);
            SettingStore.Save("CategorySetting.CategorySetting" + ".Color", colors);
            return 0;
        }
        public void DeleteCategorySetting(Collection<int> idList)
        {
            SortedList<int, string> names = new SortedList<int, string>();
            SortedList<int, int[]> colors = new SortedList<int, int[]>();
            GetCategorySetting(ref names, ref colors);
            foreach (int id in idList)
            {
                // SortedList.Remove returns false for a key it lacks, so IDs that are not stored
                // are skipped without error.
                names.Remove(id);
                colors.Remove(id);
            }
            SettingStore.Save("CategorySetting.CategorySetting", names);
            SettingStore.Save("CategorySetting.CategorySetting" + ".Color", colors);
        }
    }
}
