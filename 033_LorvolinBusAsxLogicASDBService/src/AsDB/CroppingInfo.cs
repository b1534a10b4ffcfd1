/*
 * Stores cropping settings as one list under "CroppingInfo.CroppingSettingInfoList". Get loads the
 * list and keeps only the entries of the requested cropping type, and Set passes the list it is
 * given to SettingStore.Save under the same key.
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

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// CroppingInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class CroppingInfo
    {
        /// <summary>保存されている切り出し設定のうち、切り出し種別が croppingType のもの</summary>
        public int GetCroppingSettingInfoList(ref List<CroppingInfoModel> croppingSettingInfo, short croppingType)
        {
            List<CroppingInfoModel> stored = new List<CroppingInfoModel>();
            SettingStore.Load("CroppingInfo.CroppingSettingInfoList", ref stored);
            // FindAll returns a new list, which is empty when no entry has this type; the ref
            // argument is replaced either way.
            croppingSettingInfo = stored.FindAll(c => c.CroppingType == croppingType);
            return 0;
        }
        public int SetCroppingSettingInfoList(List<CroppingInfoModel> croppingSettingInfo)
        {
            SettingStore.Save("CroppingInfo.CroppingSettingInfoList", croppingSettingInfo);
            return 0;
        }
    }
}
