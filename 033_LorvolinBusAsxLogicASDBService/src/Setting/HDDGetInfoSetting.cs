/*
 * Reads and writes the two HDD info fields of the system setting. Reading goes through
 * AsDB.SystemSetting and copies only those fields into a new model. Writing updates the same two
 * columns of T_SYSTEM_SETTING inside ExecTransCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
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
    /// HDDGetInfoSetting: HDD 情報取得の設定（T_SYSTEM_SETTING の HDD_GET_INFO、HDD_RETENTION_PERIOD。HDDSMARTInfoService が SystemSetting で読む）
    /// </summary>
    public class HDDGetInfoSetting
    {
        public void GetHDDGetInfoSetting(out SettingDataModel.HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            // The same row the HDD SMART service reads (037's SystemSetting).
            SystemSettingModel system = null;
            new AsDB.SystemSetting().GetSystemSetting(ref system);
            // Only these two fields are copied, so the rest of the system setting is not exposed
            // here.
            hddGetInfoSettingModel = new SettingDataModel.HDDGetInfoSettingModel { HDDGetInfo = system.HDDGetInfo, HDDRetentionPeriod = system.HDDRetentionPeriod };
        }
        public void UpdateHDDGetInfoSetting(SettingDataModel.HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // With no WHERE clause, the update sets both columns on every row of
                // T_SYSTEM_SETTING and leaves all other columns as they are.
                SQLiteCommand command = new SQLiteCommand("update T_SYSTEM_SETTING set HDD_GET_INFO = @getInfo, HDD_RETENTION_PERIOD = @period");
                command.Parameters.AddWithValue("@getInfo", hddGetInfoSettingModel.HDDGetInfo);
                command.Parameters.AddWithValue("@period", hddGetInfoSettingModel.HDDRetentionPeriod);
                conn.ExecCommand(command);
            });
        }
    }
}
