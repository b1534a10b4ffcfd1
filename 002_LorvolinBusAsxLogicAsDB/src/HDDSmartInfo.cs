using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// HDD SMART 情報（ashddInfo.db の T_HDD_SMART_INFO）
    /// </summary>
    public class HDDSmartInfo : IDisposable
    {
        /// <summary>接続名（ashddInfo.db）</summary>
        public const string CONNECTION_NAME = "HDDSMARTInfoService";

        /// <summary>列のある SMART ID（HDDSmartInfoDataModel の ID1～ID220）</summary>
        private static readonly int[] ColumnIds = { 1, 3, 4, 5, 7, 9, 10, 11, 12, 13, 184, 187, 188, 192, 193, 194, 195, 196, 197, 198, 199, 200, 202, 220 };

        /// <summary>
        /// HDD SMART 情報を登録する
        /// </summary>
        public void SetHDDSmartInfoDataList(List<HDDSmartInfoDataModel> hddSmartInfoDataList)
        {
            string idColumns = string.Join("", ColumnIds.Select(id => ", ID" + id));
            string idParameters = string.Join("", ColumnIds.Select(id => ", @id" + id));
            string sql = "INSERT INTO T_HDD_SMART_INFO (EQUIPMENT_ID, ITEM_NAME, MODEL_NAME, GET_INFO_TIME, GET_INFO_RESULT, RAID_ERROR_COUNT, OTHER_ID_INFO" + idColumns
                + ") VALUES (@equipmentId, @itemName, @modelName, @getInfoTime, @getInfoResult, @raidErrorCount, @otherIdInfo" + idParameters + ")";
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                foreach (HDDSmartInfoDataModel model in hddSmartInfoDataList)
                {
                    var command = new SQLiteCommand(sql);
                    command.Parameters.AddWithValue("@equipmentId", model.EquipmentID);
                    command.Parameters.AddWithValue("@itemName", model.ItemName);
                    command.Parameters.AddWithValue("@modelName", model.ModelName);
                    command.Parameters.AddWithValue("@getInfoTime", model.GetInfoTime);
                    command.Parameters.AddWithValue("@getInfoResult", model.GetInfoResult);
                    command.Parameters.AddWithValue("@raidErrorCount", model.RaidErrorCount);
                    command.Parameters.AddWithValue("@otherIdInfo", model.OtherIdInfo);
                    foreach (int id in ColumnIds)
                    {
                        command.Parameters.AddWithValue("@id" + id, typeof(HDDSmartInfoDataModel).GetProperty("ID" + id).GetValue(model));
                    }
                    conn.ExecCommand(command);
                }
            });
        }

        /// <summary>
        /// 取得日時が deleteDate より前の HDD SMART 情報を削除する
        /// </summary>
        public void DeleteExpiredHDDSmartInfo(DateTime deleteDate)
        {
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                var command = new SQLiteCommand("DELETE FROM T_HDD_SMART_INFO WHERE GET_INFO_TIME < @deleteDate");
                command.Parameters.AddWithValue("@deleteDate", deleteDate);
                conn.ExecCommand(command);
            });
        }

        public void Dispose()
        {
        }
    }
}
