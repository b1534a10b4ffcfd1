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
    /// EquipmentInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>機器情報（0:成功、-1:未登録）</summary>
        public int GetEquipmentInfo(int equipmentId, ref EquipmentModel equipmentData)
        {
            EquipmentModel found = EquipmentSetting.All().Find(e => e.EquipmentId == equipmentId);
            if (found == null) return -1;
            equipmentData = found;
            return 0;
        }
        public int GetEquipmentList(out Collection<EquipmentModel> equipRes)
        {
            equipRes = new Collection<EquipmentModel>(EquipmentSetting.All());
            return 0;
        }
        public int GetEquipmentInfo(int equipmentId, ref DataTable equipmentInfoTable)
        {
            SettingStore.Load("EquipmentInfo.EquipmentInfo" + "#" + equipmentId, ref equipmentInfoTable);
            return 0;
        }
        public int GetFMServerIP(Int32 eqID, Int32 svrID, ref string ipAddress)
        {
            SettingStore.Load("EquipmentInfo.FMServerIP" + "#" + eqID, ref ipAddress);
            return 0;
        }
        public int GetFMServerNodeList(Int32 eqID, ref FMServerInfoModel svrInfo)
        {
            SettingStore.Load("EquipmentInfo.FMServerNodeList" + "#" + eqID, ref svrInfo);
            return 0;
        }
        public int GetPOSInfo(Int32 equipmentID, ref List<POSLinkageCameraModel> posLinkCamInfo)
        {
            SettingStore.Load("EquipmentInfo.POSInfo" + "#" + equipmentID, ref posLinkCamInfo);
            return 0;
        }
    }
}
