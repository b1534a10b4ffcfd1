/*
 * Stores and reads HDD SMART rows in T_HDD_SMART_INFO, whose 24 per-attribute columns are driven
 * by one list of SMART IDs instead of one line per column. The insert text, its parameters and the
 * read-back all come from ColumnIds, paired by name with the model's IDn properties through
 * reflection. SearchCommand builds the shared filter for this table and the recording-period
 * table, and CONNECTION_NAME is the connection both classes use. Deletion drops rows older than a
 * given time.
 */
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
            // Each piece starts with a comma, so the joined text appends straight after
            // OTHER_ID_INFO, as ", ID1, ID3, ..." and ", @id1, @id3, ...". Adding an ID to
            // ColumnIds needs a matching column and model property: for example, 5 maps to column
            // ID5, parameter @id5 and property ID5.
            string idColumns = string.Join("", ColumnIds.Select(id => ", ID" + id));
            string idParameters = string.Join("", ColumnIds.Select(id => ", @id" + id));
            // The SQL text is built once and reused for every model; only the parameter values
            // differ.
            string sql = "INSERT INTO T_HDD_SMART_INFO (EQUIPMENT_ID, ITEM_NAME, MODEL_NAME, GET_INFO_TIME, GET_INFO_RESULT, RAID_ERROR_COUNT, OTHER_ID_INFO" + idColumns
                + ") VALUES (@equipmentId, @itemName, @modelName, @getInfoTime, @getInfoResult, @raidErrorCount, @otherIdInfo" + idParameters + ")";
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                foreach (HDDSmartInfoDataModel model in hddSmartInfoDataList)
                {
                    // A fresh command is made for each model, so parameters from one row never
                    // carry over to the next.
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
                        // Reflection reads property IDn for SMART ID n, keeping each parameter in
                        // step with its column.
                        command.Parameters.AddWithValue("@id" + id, typeof(HDDSmartInfoDataModel).GetProperty("ID" + id).GetValue(model));
                    }
                    conn.ExecCommand(command);
                }
            });
        }

        /// <summary>
        /// 指定した機器の HDD SMART 情報のうち、取得日時が startDate～endDate のものを取得日時順に返す（null の日時は制限なし）
        /// </summary>
        /// <param name="equipmentIDList">機器IDリスト</param>
        /// <param name="targetHDD">対象HDD状態</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="hddSmartInfoDataList">HDD Smart情報リスト</param>
        public void GetHDDSmartInfoMatchesTheSearchConditions(List<int> equipmentIDList, int targetHDD, DateTime? startDate, DateTime? endDate, out List<HDDSmartInfoDataModel> hddSmartInfoDataList)
        {
            // No values of targetHDD are defined in this code, so it narrows nothing.
            List<HDDSmartInfoDataModel> list = new List<HDDSmartInfoDataModel>();
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                using (SQLiteDataReader reader = conn.ExecQuery(SearchCommand("T_HDD_SMART_INFO", equipmentIDList, startDate, endDate)))
                {
                    while (reader.Read())
                    {
                        HDDSmartInfoDataModel model = new HDDSmartInfoDataModel
                        {
                            EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]),
                            ItemName = reader["ITEM_NAME"] as string ?? string.Empty,
                            ModelName = reader["MODEL_NAME"] as string ?? string.Empty,
                            GetInfoTime = Convert.ToDateTime(reader["GET_INFO_TIME"]),
                            GetInfoResult = Convert.ToInt32(reader["GET_INFO_RESULT"]),
                            RaidErrorCount = Convert.ToInt32(reader["RAID_ERROR_COUNT"]),
                            OtherIdInfo = reader["OTHER_ID_INFO"] as string ?? string.Empty,
                        };
                        foreach (int id in ColumnIds)
                        {
                            // Each IDn column is converted to int and written back to the model's
                            // IDn property by reflection.
                            typeof(HDDSmartInfoDataModel).GetProperty("ID" + id).SetValue(model, Convert.ToInt32(reader["ID" + id]));
                        }
                        list.Add(model);
                    }
                }
            });
            hddSmartInfoDataList = list;
        }

        /// <summary>
        /// 表 table から、機器IDリストの機器の行のうち取得日時が startDate～endDate のもの（null の日時は制限なし）を取得日時順に選ぶコマンド
        /// </summary>
        internal static SQLiteCommand SearchCommand(string table, List<int> equipmentIDList, DateTime? startDate, DateTime? endDate)
        {
            SQLiteCommand command = new SQLiteCommand();
            List<string> ids = new List<string>();
            // Each device ID gets a numbered parameter, so the list [7, 9] yields IN
            // (@equipmentId0, @equipmentId1). An empty list yields IN (), which SQLite accepts and
            // which matches no row.
            foreach (int equipmentId in equipmentIDList)
            {
                ids.Add("@equipmentId" + ids.Count);
                command.Parameters.AddWithValue(ids[ids.Count - 1], equipmentId);
            }
            // The table name is joined into the text because SQLite cannot bind a table name as a
            // parameter; the callers here pass fixed names.
            string sql = "SELECT * FROM " + table + " WHERE EQUIPMENT_ID IN (" + string.Join(", ", ids) + ")";
            if (startDate.HasValue)
            {
                // Both sides go through datetime() so they compare in one format. The bound is
                // inclusive, so rows at startDate itself are returned.
                sql += " AND datetime(GET_INFO_TIME) >= datetime(@startDate)";
                command.Parameters.AddWithValue("@startDate", startDate.Value);
            }
            if (endDate.HasValue)
            {
                sql += " AND datetime(GET_INFO_TIME) <= datetime(@endDate)";
                command.Parameters.AddWithValue("@endDate", endDate.Value);
            }
            // Rows are ordered by time, and rowid breaks ties between rows with the same time.
            command.CommandText = sql + " ORDER BY datetime(GET_INFO_TIME), rowid";
            return command;
        }

        /// <summary>
        /// 取得日時が deleteDate より前の HDD SMART 情報を削除する
        /// </summary>
        public void DeleteExpiredHDDSmartInfo(DateTime deleteDate)
        {
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                // The test is strictly less than, so rows whose GET_INFO_TIME equals deleteDate
                // are kept.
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
