/*
 * Writes, searches and prunes HDD recording-period rows in T_HDD_RECORDING_INFO. It reuses
 * HDDSmartInfo's connection name and its SearchCommand, so both kinds of HDD data share one
 * connection and are filtered and ordered the same way. Each public method does all its work
 * inside one ExecTransCommand callback. Searches return rows for the listed devices between
 * optional dates, ordered by time. Deletes remove rows older than a given time. Dispose does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// HDD 録画期間情報（ashddInfo.db の T_HDD_RECORDING_INFO）
    /// </summary>
    public class HDDRecordingInfo : IDisposable
    {
        /// <summary>
        /// 録画期間情報を登録する
        /// </summary>
        public void SetHDDRecordingInfoDataList(List<HDDRecordingInfoDataModel> hddRecordingInfoDataList)
        {
            // All models are inserted within a single ExecTransCommand call; an empty list runs no
            // command.
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn =>
            {
                // Each model becomes its own INSERT, with ten columns mapped one-to-one to ten
                // parameters in the same order.
                foreach (HDDRecordingInfoDataModel model in hddRecordingInfoDataList)
                {
                    // Values are bound as parameters, so text such as slot names needs no quote
                    // doubling.
                    var command = new SQLiteCommand("INSERT INTO T_HDD_RECORDING_INFO (EQUIPMENT_ID, HDD_SLOT_NAME, DISK_SIZE, HDD_REMAINING_CAPACITY, "
                        + "RECORDING_START_TIME, RECORDING_END_TIME, ACTUAL_RECORDING_START_TIME, ACTUAL_RECORDING_END_TIME, GET_INFO_TIME, GET_INFO_RESULT) "
                        + "VALUES (@equipmentId, @slotName, @diskSize, @remaining, @recStart, @recEnd, @actualStart, @actualEnd, @getInfoTime, @getInfoResult)");
                    command.Parameters.AddWithValue("@equipmentId", model.EquipmentID);
                    command.Parameters.AddWithValue("@slotName", model.HDDSlotName);
                    command.Parameters.AddWithValue("@diskSize", model.DiskSize);
                    command.Parameters.AddWithValue("@remaining", model.HDDRemainingCapacity);
                    command.Parameters.AddWithValue("@recStart", model.RecordingStartTime);
                    command.Parameters.AddWithValue("@recEnd", model.RecordingEndTime);
                    command.Parameters.AddWithValue("@actualStart", model.ActualRecordingStartTime);
                    command.Parameters.AddWithValue("@actualEnd", model.ActualRecordingEndTime);
                    command.Parameters.AddWithValue("@getInfoTime", model.GetInfoTime);
                    command.Parameters.AddWithValue("@getInfoResult", model.GetInfoResult);
                    conn.ExecCommand(command);
                }
            });
        }

        /// <summary>
        /// 指定した機器の録画期間情報のうち、取得日時が startDate～endDate のものを取得日時順に返す（null の日時は制限なし）
        /// </summary>
        /// <param name="equipmentIDList">機器IDリスト</param>
        /// <param name="targetHDD">対象HDD状態</param>
        /// <param name="startDate">開始日</param>
        /// <param name="endDate">終了日</param>
        /// <param name="hddRecordingInfoDataList">HDD Recording情報リスト</param>
        public void GetHDDRecordingInfoMatchesTheSearchConditions(List<int> equipmentIDList, int targetHDD, DateTime? startDate, DateTime? endDate, out List<HDDRecordingInfoDataModel> hddRecordingInfoDataList)
        {
            // No values of targetHDD are defined in this code, so it narrows nothing.
            List<HDDRecordingInfoDataModel> list = new List<HDDRecordingInfoDataModel>();
            // Rows are gathered into a local list inside the callback, and the list is handed out
            // only after the call returns.
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn =>
            {
                // The query comes from HDDSmartInfo.SearchCommand with this table's name, so the
                // date bounds and ordering match the SMART search.
                using (SQLiteDataReader reader = conn.ExecQuery(HDDSmartInfo.SearchCommand("T_HDD_RECORDING_INFO", equipmentIDList, startDate, endDate)))
                {
                    while (reader.Read())
                    {
                        // Integer and time columns are converted with Convert, and a null slot
                        // name becomes an empty string.
                        HDDRecordingInfoDataModel model = new HDDRecordingInfoDataModel
                        {
                            EquipmentID = Convert.ToInt32(reader["EQUIPMENT_ID"]),
                            HDDSlotName = reader["HDD_SLOT_NAME"] as string ?? string.Empty,
                            DiskSize = Convert.ToInt32(reader["DISK_SIZE"]),
                            HDDRemainingCapacity = Convert.ToInt32(reader["HDD_REMAINING_CAPACITY"]),
                            GetInfoTime = Convert.ToDateTime(reader["GET_INFO_TIME"]),
                            GetInfoResult = Convert.ToInt32(reader["GET_INFO_RESULT"]),
                        };
                        // A period column left empty keeps the model's default.
                        if (!(reader["RECORDING_START_TIME"] is DBNull)) model.RecordingStartTime = Convert.ToDateTime(reader["RECORDING_START_TIME"]);
                        if (!(reader["RECORDING_END_TIME"] is DBNull)) model.RecordingEndTime = Convert.ToDateTime(reader["RECORDING_END_TIME"]);
                        if (!(reader["ACTUAL_RECORDING_START_TIME"] is DBNull)) model.ActualRecordingStartTime = Convert.ToDateTime(reader["ACTUAL_RECORDING_START_TIME"]);
                        if (!(reader["ACTUAL_RECORDING_END_TIME"] is DBNull)) model.ActualRecordingEndTime = Convert.ToDateTime(reader["ACTUAL_RECORDING_END_TIME"]);
                        list.Add(model);
                    }
                }
            });
            // The out list is empty, not null, when no row matches.
            hddRecordingInfoDataList = list;
        }

        /// <summary>
        /// 取得日時が deleteDate より前の録画期間情報を削除する
        /// </summary>
        public void DeleteExpiredRecordingInfo(DateTime deleteDate)
        {
            // Pruning also runs as one ExecTransCommand call on the shared connection name.
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn =>
            {
                // The test is strictly less than, so rows whose GET_INFO_TIME equals deleteDate
                // are not removed.
                var command = new SQLiteCommand("DELETE FROM T_HDD_RECORDING_INFO WHERE GET_INFO_TIME < @deleteDate");
                command.Parameters.AddWithValue("@deleteDate", deleteDate);
                conn.ExecCommand(command);
            });
        }

        /// <summary>
        /// Dispose holds no resources; it only lets callers use the class in a using block.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
