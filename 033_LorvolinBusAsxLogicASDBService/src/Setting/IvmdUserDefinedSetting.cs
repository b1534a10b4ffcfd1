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
        public void SelectIvmdUserDefinedSetting(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            SettingStore.Load("IvmdUserDefinedSetting.IvmdUserDefinedSetting" + "#" + count, ref ivmdUserDefinedList);
        }
        public void UpdateIvmdUserDefinedSetting(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel[] iudModel)
        {
            SettingStore.Save("IvmdUserDefinedSetting.IvmdUserDefinedSetting", iudModel);
        }
    }
}
