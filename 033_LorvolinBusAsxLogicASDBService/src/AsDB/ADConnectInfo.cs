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

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ADConnectInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ADConnectInfo
    {
        public int GetADConnectInfo(ref ADConnectModel adConnectSetting)
        {
            SettingStore.Load("ADSetting.ADSetting", ref adConnectSetting);
            return 0;
        }
    }
}
