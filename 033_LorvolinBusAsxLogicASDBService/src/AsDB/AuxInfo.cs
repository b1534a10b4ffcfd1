/*
 * Keeps the AUX entries of each camera under the key "AuxInfo.AuxList". GetAuxInfoList reads the
 * entries for one camera ID, CheckAuxInfo searches that list for an AUX number, DeleteAuxInfo
 * removes entries by camera ID, and SetAuxList hands a whole list to SettingStore.Replace. Each
 * int method returns 0 once the store call returns.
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
    /// AuxInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class AuxInfo
    {
        /// <summary>カメラにその番号の AUX 設定があれば true</summary>
        public bool CheckAuxInfo(int cameraID, int auxID)
        {
            List<AuxInfoModel> auxInfo = null;
            GetAuxInfoList(cameraID, ref auxInfo);
            // The search runs on the list that GetAuxInfoList assigned through ref, which replaces
            // the null the variable starts with.
            return auxInfo.Exists(a => a.AuxNo == auxID);
        }
        public int DeleteAuxInfo(int cameraID)
        {
            SettingStore.Remove("AuxInfo.AuxList", new[] { cameraID });
            return 0;
        }
        public int GetAuxInfoList(int cameraID, ref List<AuxInfoModel> auxInfo)
        {
            auxInfo = SettingStore.ItemsOf<AuxInfoModel>("AuxInfo.AuxList", cameraID);
            return 0;
        }
        public int SetAuxList(List<AuxInfoModel> auxInfo)
        {
            SettingStore.Replace("AuxInfo.AuxList", auxInfo);
            return 0;
        }
    }
}
