/*
 * Keeps two display-text settings, the standard one and the PcMor one, as separate SettingStore
 * entries that share DispTextSettingModel. Get loads into the caller's model by ref, Update saves
 * the model given, and every method returns the constant 0.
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
    /// DispTextSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class DispTextSetting
    {
        public int GetDispTextSetting(ref DispTextSettingModel dispTextSettingModel)
        {
            SettingStore.Load("DispTextSetting.DispTextSetting", ref dispTextSettingModel);
            return 0;
        }
        /// <summary>
        /// Same model type as GetDispTextSetting but a different key, so the two texts are stored
        /// and changed independently.
        /// </summary>
        public int GetPcMorDispTextSetting(ref DispTextSettingModel dispTextSettingModel)
        {
            SettingStore.Load("DispTextSetting.PcMorDispTextSetting", ref dispTextSettingModel);
            return 0;
        }
        public int UpdateDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            SettingStore.Save("DispTextSetting.DispTextSetting", dispTextSettingModel);
            return 0;
        }
        /// <summary>
        /// Writes only the PcMor entry; the standard display text is left as stored.
        /// </summary>
        public int UpdatePcMorDispTextSetting(DispTextSettingModel dispTextSettingModel)
        {
            SettingStore.Save("DispTextSetting.PcMorDispTextSetting", dispTextSettingModel);
            return 0;
        }
    }
}
