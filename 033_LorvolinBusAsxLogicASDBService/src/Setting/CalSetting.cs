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
    /// CalSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class CalSetting
    {
        public int GetCalSetting(ref List<CalServerSettingModel> calList)
        {
            SettingStore.Load("CalSetting.CalSetting", ref calList);
            return 0;
        }
        public int SetCalSetting(List<CalServerSettingModel> calList)
        {
            SettingStore.Save("CalSetting.CalSetting", calList);
            return 0;
        }
        /// <summary>calList のサーバ（CAL サーバ ID）を削除する</summary>
        public void DeleteCalSetting(List<CalServerSettingModel> calList)
        {
            SettingStore.Remove("CalSetting.CalSetting", calList.ConvertAll(c => c.CalServerID));
        }
    }
}
