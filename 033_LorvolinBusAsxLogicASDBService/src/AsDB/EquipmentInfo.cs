/*
 * Reads equipment settings and the data saved with each piece of equipment for the ASDB service.
 * Both GetEquipmentInfo overloads search EquipmentSetting.All() by id, and the table overload
 * reuses the model lookup and turns the result into a one-row DataTable through reflection. The FM
 * server node and POS calls load per-equipment SettingStore entries whose keys are a prefix
 * followed by the equipment id. Only the two GetEquipmentInfo overloads return -1, when no
 * equipment has the id; every other path returns 0.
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
    /// EquipmentInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class EquipmentInfo
    {
        /// <summary>機器情報（0:成功、-1:未登録）</summary>
        public int GetEquipmentInfo(int equipmentId, ref EquipmentModel equipmentData)
        {
            // Find gives the first equipment with this id, or null when none matches.
            EquipmentModel found = EquipmentSetting.All().Find(e => e.EquipmentId == equipmentId);
            if (found == null) return -1;
            // The ref argument is replaced only on success, so on -1 the caller's value stays as
            // it was.
            equipmentData = found;
            return 0;
        }
        public int GetEquipmentList(out Collection<EquipmentModel> equipRes)
        {
            equipRes = new Collection<EquipmentModel>(EquipmentSetting.All());
            return 0;
        }
        /// <summary>機器情報を 1 行の表で返す（列は機器モデルの項目、0:成功、-1:未登録）</summary>
        public int GetEquipmentInfo(int equipmentId, ref DataTable equipmentInfoTable)
        {
            EquipmentModel found = null;
            // A -1 from the model lookup is passed on, and the table argument is left untouched.
            if (GetEquipmentInfo(equipmentId, ref found) != 0) return -1;
            // One column per single value of the model; its cameras (CameraList) are read through the camera calls.
            DataTable table = new DataTable("EquipmentInfo");
            foreach (System.Reflection.PropertyInfo property in typeof(EquipmentModel).GetProperties())
            {
                // DataTable columns cannot hold Nullable types, so an int? property becomes an int
                // column.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // Only value types and strings become columns; lists and other reference types are
                // skipped.
                if (type.IsValueType || type == typeof(string)) table.Columns.Add(property.Name, type);
            }
            DataRow row = table.NewRow();
            // A null property value is stored as DBNull.Value, which is how a DataRow marks an
            // empty cell.
            foreach (DataColumn column in table.Columns) row[column] = typeof(EquipmentModel).GetProperty(column.ColumnName).GetValue(found) ?? DBNull.Value;
            table.Rows.Add(row);
            equipmentInfoTable = table;
            return 0;
        }
        public int GetFMServerIP(Int32 eqID, Int32 svrID, ref string ipAddress)
        {
            // The FM server's address is the one its equipment is registered with.
            EquipmentModel found = EquipmentSetting.All().Find(e => e.EquipmentId == eqID);
            // An unknown eqID leaves ipAddress as the caller passed it, and the call still returns
            // 0.
            if (found != null) ipAddress = found.IPAddress;
            return 0;
        }
        public int GetFMServerNodeList(Int32 eqID, ref FMServerInfoModel svrInfo)
        {
            // The server nodes and version saved with the FM server's equipment, in the operation side's model.
            Lorvolin.Bus.Asx.Logic.Equipments.ServerNodeInfoData nodes = null;
            // The key is FMServerKey followed by the id, so eqID 5 reads FMServerKey + "5"; when
            // no entry exists, svrInfo stays untouched.
            if (!SettingStore.Load(EquipmentSetting.FMServerKey + eqID, ref nodes)) return 0;
            if (svrInfo == null) svrInfo = new FMServerInfoModel();
            svrInfo.ServerVersion = nodes.Version;
            // The node list is replaced rather than appended to, so names from an earlier call do
            // not remain.
            svrInfo.NodeList = new List<string>();
            foreach (Lorvolin.Bus.Asx.Logic.Equipments.ServerNodeInfoItem item in nodes.Items) svrInfo.NodeList.Add(item.Name);
            return 0;
        }
        public int GetPOSInfo(Int32 equipmentID, ref List<POSLinkageCameraModel> posLinkCamInfo)
        {
            Dictionary<int, POSLinkageCameraModel> saved = new Dictionary<int, POSLinkageCameraModel>();
            // posLinkCamInfo changes only when the entry loads; the saved dictionary keys are
            // dropped and only its values are returned.
            if (SettingStore.Load(EquipmentSetting.POSKey + equipmentID, ref saved)) posLinkCamInfo = new List<POSLinkageCameraModel>(saved.Values);
            return 0;
        }
    }
}
