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
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn =>
            {
                foreach (HDDRecordingInfoDataModel model in hddRecordingInfoDataList)
                {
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
        /// 取得日時が deleteDate より前の録画期間情報を削除する
        /// </summary>
        public void DeleteExpiredRecordingInfo(DateTime deleteDate)
        {
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn =>
            {
                var command = new SQLiteCommand("DELETE FROM T_HDD_RECORDING_INFO WHERE GET_INFO_TIME < @deleteDate");
                command.Parameters.AddWithValue("@deleteDate", deleteDate);
                conn.ExecCommand(command);
            });
        }

        public void Dispose()
        {
        }
    }
}
