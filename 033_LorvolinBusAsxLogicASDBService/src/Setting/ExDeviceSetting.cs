using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ExDeviceSetting: the ASDB service's external-device settings and linkages, kept in the settings store of asdb.db (SettingStore).
    /// </summary>
    public class ExDeviceSetting
    {
        public int GetExDeviceSetting(ref ExDeviceSettingModel.ExDeviceSetting exDeviceInfo)
        {
            SettingStore.Load("ExDeviceSetting.ExDeviceSetting", ref exDeviceInfo);
            return 1;
        }
        public int SetExDeviceSetting(ExDeviceSettingModel.ExDeviceSetting exDeviceInfo)
        {
            SettingStore.Save("ExDeviceSetting.ExDeviceSetting", exDeviceInfo);
            return 1;
        }
        public int GetExDeviceLinkage(ref List<ExDeviceLinkageModel> exDeviceLinkageInfo)
        {
            SettingStore.Load("ExDeviceSetting.ExDeviceLinkage", ref exDeviceLinkageInfo);
            return 1;
        }
        public int SetExDeviceLinkage(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID)
        {
            SettingStore.Put("ExDeviceSetting.ExDeviceLinkage", exDeviceLinkageInfo);
            return 1;
        }
        public void DeleteExDeviceLinkage(Collection<int> idList)
        {
            SettingStore.Remove("ExDeviceSetting.ExDeviceLinkage", idList);
        }
        public void DeleteExDeviceLinkageFromEquipment()
        {
            SettingStore.Remove("ExDeviceSetting.ExDeviceLinkage");
        }
        public void DeleteExDeviceLinkageFromCategoryID(Collection<int> idList)
        {
            SettingStore.Remove("ExDeviceSetting.ExDeviceLinkage", idList);
        }
    }
}
