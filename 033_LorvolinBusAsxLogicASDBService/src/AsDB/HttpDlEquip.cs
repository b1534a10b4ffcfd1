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
    /// HttpDlEquip: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class HttpDlEquip
    {
        /// <summary>機器（保留機器データの一覧）の保存名</summary>
        private const string Key = "HttpDlEquip.EquipList";

        /// <summary>機器が一覧に登録されていれば true</summary>
        public bool CheckHttpDlEquip(int eqId)
        {
            return SettingStore.ItemsOf<HttpDlEquipDataModel>(Key, eqId).Count > 0;
        }
        /// <summary>機器を一覧に登録する</summary>
        public int SetEquipList(int equipId)
        {
            SettingStore.Put(Key, new HttpDlEquipDataModel { EquiipmentId = equipId });
            return 0;
        }
    }
}
