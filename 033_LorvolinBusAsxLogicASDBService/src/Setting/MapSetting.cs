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
    /// MapSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class MapSetting
    {
        public int AddMapSetting(SettingDataModel.MapSettingModel mapData)
        {
            SettingStore.Add("MapSetting.MapSetting", mapData);
            return 0;
        }
        public int ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetIconImage(int mapSeq, int arrangeSeq, ref byte[] image)
        {
            SettingStore.Load("MapSetting.IconImage" + "#" + mapSeq, ref image);
            return 0;
        }
        public int GetMapImage(int mapSeq, ref byte[] image)
        {
            SettingStore.Load("MapSetting.MapImage" + "#" + mapSeq, ref image);
            return 0;
        }
        public int GetMapSetting(ref Collection<MapSettingModel> mapData)
        {
            SettingStore.Load("MapSetting.MapSetting", ref mapData);
            return 0;
        }
        public int UpdateMapSetting(List<SettingDataModel.MapSettingModel> mapData)
        {
            SettingStore.Save("MapSetting.MapSetting", mapData);
            return 0;
        }
        public void DeleteMapSetting(Collection<int> mapSeq)
        {
            SettingStore.Remove("MapSetting.MapSetting", mapSeq);
        }
        public void UpdateMapOrder(List<SettingDataModel.MapSettingModel> mapData)
        {
            SettingStore.Save("MapSetting.MapOrder", mapData);
        }
    }
}
