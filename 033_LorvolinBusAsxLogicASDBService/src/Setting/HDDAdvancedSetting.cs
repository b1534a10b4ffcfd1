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
        public void DeleteNotInXmlHDDAvdancedSetting(Dictionary<string, List<int>> xmlHDDModelHasIDListDic)
        {
        }
        public void GetHDDAdvancedSetting(out Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            hddAdvancedSettingModelList = default(Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>>);
            SettingStore.Load("HDDAdvancedSetting.HDDAdvancedSetting", ref hddAdvancedSettingModelList);
        }
        public void SetHDDAdvancedSetting(List<SettingDataModel.HDDAdvancedSettingModel> hddAdvancedSettingModelList)
        {
            SettingStore.Save("HDDAdvancedSetting.HDDAdvancedSetting", hddAdvancedSettingModelList);
        }
    }
}
