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
    /// ADSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ADSetting
    {
        /// <summary>Active Directory 連携を使う設定なら true</summary>
        public bool CheckActiveDirectoryEnable()
        {
            ADConnectModel adConnect = null;
            GetADSetting(ref adConnect);
            return adConnect != null && adConnect.DirectroryServiceFlag;
        }
        public int GetADSetting(ref ADConnectModel adConnect)
        {
            SettingStore.Load("ADSetting.ADSetting", ref adConnect);
            return 0;
        }
        public int SetADSetting(ADConnectModel adConnect)
        {
            SettingStore.Save("ADSetting.ADSetting", adConnect);
            return 0;
        }
    }
}
