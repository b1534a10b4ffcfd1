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
        public int AddCategoryLinkage(string categoryName, int r, int g, int b)
        {
            // TODO
            return 0;
        }
        public int GetCategorySetting(ref SortedList<int, string> CategoryList)
        {
            SettingStore.Load("CategorySetting.CategorySetting", ref CategoryList);
            return 0;
        }
        public int GetCategorySetting(ref SortedList<int, string> CategoryList, ref SortedList<int, int[]> ColorList)
        {
            SettingStore.Load("CategorySetting.CategorySetting" + ".CategoryList", ref CategoryList);
            SettingStore.Load("CategorySetting.CategorySetting" + ".ColorList", ref ColorList);
            return 0;
        }
        public int UpdateCategoryLinkage(int categoryID, string categoryName, int r, int g, int b)
        {
            // TODO
            return 0;
        }
        public void DeleteCategorySetting(Collection<int> idList)
        {
            SettingStore.Remove("CategorySetting.CategorySetting", idList);
        }
    }
}
