/*
 * Each Get loads the value stored in SettingStore under "SettingSystemSetting." plus the setting
 * name into its ref argument, and the matching Update saves under the same key string, so each
 * pair's keys must stay identical. Load's false result is ignored, so when nothing, or a value of
 * another type, is stored, the argument keeps what the caller passed. The auto-delete pair is the
 * exception: it reads and writes the LOG_AUTO_DEL_FLAG and LOG_SAVE_DAYS columns of
 * T_SYSTEM_SETTING directly. The AutoFSMonitor setting is four ints, each under its own suffixed
 * key.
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
    /// SettingSystemSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class SettingSystemSetting
    {
        /// <summary>
        /// A caller that passes null and finds nothing stored still gets null back.
        /// </summary>
        public void GetAlarmInfo(ref SettingDataModel.AlarmSettingModel alarmInfo)
        {
            SettingStore.Load("SettingSystemSetting.AlarmInfo", ref alarmInfo);
        }
        /// <summary>ログ自動削除の設定（T_SYSTEM_SETTING、AutoDelete サービスが読む）</summary>
        public void GetAutoDeleteInfo(ref SettingDataModel.AutoDeleteSettingModel autoDeleInfo)
        {
            // A null argument is replaced by a new model, so the values read from the row always
            // have a target.
            AutoDeleteSettingModel model = autoDeleInfo ?? new AutoDeleteSettingModel();
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // Only the first row returned counts, and the query gives no ordering.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select LOG_AUTO_DEL_FLAG, LOG_SAVE_DAYS from T_SYSTEM_SETTING limit 1")))
                {
                    // With no row, the model keeps its previous values or defaults.
                    if (reader.Read())
                    {
                        // Any nonzero flag counts as on; UpdateAutoDeleteInfo writes 1 or 0.
                        model.LogAutoDelFlag = Convert.ToInt32(reader[0]) != 0;
                        model.LogSaveDays = Convert.ToInt32(reader[1]);
                    }
                }
            });
            autoDeleInfo = model;
        }
        /// <summary>
        /// Each value loads on its own, so a missing key leaves only that argument as passed.
        /// Callers should set defaults before calling.
        /// </summary>
        public void GetAutoFSMonitor(ref int starterFlg, ref int ageGenderEnable, ref int cautionFaceListEnable, ref int alarmDeleteDialogEnable)
        {
            SettingStore.Load("SettingSystemSetting.AutoFSMonitor" + ".starterFlg", ref starterFlg);
            SettingStore.Load("SettingSystemSetting.AutoFSMonitor" + ".ageGenderEnable", ref ageGenderEnable);
            SettingStore.Load("SettingSystemSetting.AutoFSMonitor" + ".cautionFaceListEnable", ref cautionFaceListEnable);
            SettingStore.Load("SettingSystemSetting.AutoFSMonitor" + ".alarmDeleteDialogEnable", ref alarmDeleteDialogEnable);
        }
        public void GetControllerInfo(ref SettingDataModel.ControllerSettingModel contInfo)
        {
            SettingStore.Load("SettingSystemSetting.ControllerInfo", ref contInfo);
        }
        /// <summary>
        /// The DateTime is stored boxed and matches T exactly, so it loads straight back; with
        /// nothing stored, the caller's value stays.
        /// </summary>
        public void GetDBSyncDt(ref DateTime syncDBDt)
        {
            SettingStore.Load("SettingSystemSetting.DBSyncDt", ref syncDBDt);
        }
        public void GetErrorInfo(ref SettingDataModel.ErrorSettingModel errorInfo)
        {
            SettingStore.Load("SettingSystemSetting.ErrorInfo", ref errorInfo);
        }
        public void GetLiveMonitorInfo(ref SettingDataModel.LiveMonitorSettingModel liveMonitorInfo)
        {
            SettingStore.Load("SettingSystemSetting.LiveMonitorInfo", ref liveMonitorInfo);
        }
        public void GetNetworkInfo(ref SettingDataModel.NetworkSettingModel networkInfo)
        {
            SettingStore.Load("SettingSystemSetting.NetworkInfo", ref networkInfo);
        }
        public void GetOriginalAlarmNotificationInfo(ref SettingDataModel.OriginalAlarmSettingModel originalAlarmInfo)
        {
            SettingStore.Load("SettingSystemSetting.OriginalAlarmNotificationInfo", ref originalAlarmInfo);
        }
        public void GetPerformanceInfo(ref SettingDataModel.PerformanceSettingModel perInfo)
        {
            SettingStore.Load("SettingSystemSetting.PerformanceInfo", ref perInfo);
        }
        public void GetSecureInfo(ref SettingDataModel.SecureSettingModel secureInfo)
        {
            SettingStore.Load("SettingSystemSetting.SecureInfo", ref secureInfo);
        }
        public void GetSystemInfo(out BasicSettingModel _mBasicInfo)
        {
            // Nothing stored yet (a new database): the model's defaults.
            _mBasicInfo = new BasicSettingModel();
            // The new model is passed by ref, and Load overwrites it only when a BasicSettingModel
            // is stored.
            SettingStore.Load("SettingSystemSetting.SystemInfo", ref _mBasicInfo);
        }
        /// <summary>アラーム削除時の確認表示の設定だけを更新する（GetAutoFSMonitor が読む）</summary>
        public void UpdateAlarmDeleteDialog(int managementSeq, int alarmDeleteDialogEnable)
        {
            // Writes the same key as the fourth value of UpdateAutoFSMonitor and leaves the other
            // three stored values as they are.
            SettingStore.Save("SettingSystemSetting.AutoFSMonitor" + ".alarmDeleteDialogEnable", alarmDeleteDialogEnable);
        }
        public void UpdateAlarmInfo(SettingDataModel.AlarmSettingModel alarmInfo)
        {
            SettingStore.Save("SettingSystemSetting.AlarmInfo", alarmInfo);
        }
        public void UpdateAutoDeleteInfo(SettingDataModel.AutoDeleteSettingModel autoDeleInfo)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // With no where clause, every row of T_SYSTEM_SETTING gets the values. An empty
                // table stays empty, because nothing is inserted.
                SQLiteCommand command = new SQLiteCommand("update T_SYSTEM_SETTING set LOG_AUTO_DEL_FLAG = @flag, LOG_SAVE_DAYS = @days");
                command.Parameters.AddWithValue("@flag", autoDeleInfo.LogAutoDelFlag ? 1 : 0);
                command.Parameters.AddWithValue("@days", autoDeleInfo.LogSaveDays);
                conn.ExecCommand(command);
            });
        }
        /// <summary>
        /// Four Saves, each a separate transaction call, so a failure partway leaves the earlier
        /// values already written. starterNum goes under the ".starterFlg" key, which
        /// GetAutoFSMonitor reads back into starterFlg.
        /// </summary>
        public void UpdateAutoFSMonitor(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable, int alarmDeleteDialogEnable)
        {
            SettingStore.Save("SettingSystemSetting.AutoFSMonitor" + ".starterFlg", starterNum);
            SettingStore.Save("SettingSystemSetting.AutoFSMonitor" + ".ageGenderEnable", ageGenderEnable);
            SettingStore.Save("SettingSystemSetting.AutoFSMonitor" + ".cautionFaceListEnable", cautionFaceEnable);
            SettingStore.Save("SettingSystemSetting.AutoFSMonitor" + ".alarmDeleteDialogEnable", alarmDeleteDialogEnable);
        }
        public void UpdateControllerInfo(SettingDataModel.ControllerSettingModel contInfo)
        {
            // Each Update replaces the entire stored model, so any field the caller did not fill
            // is saved with whatever the model currently holds.
            SettingStore.Save("SettingSystemSetting.ControllerInfo", contInfo);
        }
        public void UpdateDBSyncDt(DateTime syncDBDt)
        {
            // Stored as a serialized DateTime, which GetDBSyncDt reads back as is.
            SettingStore.Save("SettingSystemSetting.DBSyncDt", syncDBDt);
        }
        public void UpdateErrorInfo(SettingDataModel.ErrorSettingModel errorInfo)
        {
            SettingStore.Save("SettingSystemSetting.ErrorInfo", errorInfo);
        }
        public void UpdateLiveMonitorInfo(SettingDataModel.LiveMonitorSettingModel liveMonitorInfo)
        {
            SettingStore.Save("SettingSystemSetting.LiveMonitorInfo", liveMonitorInfo);
        }
        public void UpdateNetworkInfo(SettingDataModel.NetworkSettingModel networkInfo)
        {
            SettingStore.Save("SettingSystemSetting.NetworkInfo", networkInfo);
        }
        public void UpdateOriginalAlarmNotificationInfo(SettingDataModel.OriginalAlarmSettingModel originalAlarmInfo)
        {
            SettingStore.Save("SettingSystemSetting.OriginalAlarmNotificationInfo", originalAlarmInfo);
        }
        public void UpdatePerformanceInfo(SettingDataModel.PerformanceSettingModel perInfo)
        {
            SettingStore.Save("SettingSystemSetting.PerformanceInfo", perInfo);
        }
        public void UpdateSecureInfo(SettingDataModel.SecureSettingModel secureInfo)
        {
            SettingStore.Save("SettingSystemSetting.SecureInfo", secureInfo);
        }
        public void UpdateSystemInfo(SettingDataModel.BasicSettingModel systemInfo)
        {
            // GetSystemInfo reads this model back, and UserSetting.ConfirmUserInfoUsage takes its
            // auto logon flag and user sequence from it.
            SettingStore.Save("SettingSystemSetting.SystemInfo", systemInfo);
        }
    }
}
