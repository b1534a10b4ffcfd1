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
    /// PCMORSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class PCMORSetting
    {
        public int DeletePCMORSettingData(int cameraId)
        {
            SettingStore.Remove("PCMORSetting.PCMORSettingData", new[] { cameraId });
            return 0;
        }
        public int GetPCMORSettingData(ref List<SettingDataModel.PCMORSettingModel> pcMORsetting, int cameraID)
        {
            pcMORsetting = SettingStore.ItemsOf<SettingDataModel.PCMORSettingModel>("PCMORSetting.PCMORSettingData", cameraID);
            return 0;
        }
        public int SetPCMORSettingData(List<SettingDataModel.PCMORSettingModel> pcMORsetting)
        {
            SettingStore.Replace("PCMORSetting.PCMORSettingData", pcMORsetting);
            return 0;
        }
    }
}
