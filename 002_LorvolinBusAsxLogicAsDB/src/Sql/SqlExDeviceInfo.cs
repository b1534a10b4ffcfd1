/*
 * Reads the single external-device setting row and the list of device linkage rows from SQLite
 * into public properties. Each method builds a new object, fills it from a reader on the given
 * connection, and assigns the property only at the end, so the caller reads the property after the
 * call. Numeric columns go through SqlLogInfo.ToInt, which turns a NULL into 0. Text columns use
 * `as string`, which turns a NULL into null.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部デバイス設定（T_MEXDEVICE_SETTING）と外部デバイス連携（T_MEXDEVICE_LINKAGE）のDBアクセス
    /// </summary>
    public class SqlExDeviceInfo : System.ComponentModel.Component
    {
        /// <summary>外部デバイス設定（GetExDeviceSettingExecTransの結果）</summary>
        public ExDeviceSetting ExDeviceSettingInfo { get; private set; } = new ExDeviceSetting();

        /// <summary>外部デバイス連携（GetExDeviceLinkageExecTransの結果）</summary>
        public List<ExDeviceLinkageModel> ExDeviceLinkageInfo { get; private set; } = new List<ExDeviceLinkageModel>();

        /// <summary>外部デバイス設定を取得する（行がなければ未使用の設定）</summary>
        public void GetExDeviceSettingExecTrans(SQLiteDBConnection connection)
        {
            // A new instance is made on every call, so when the table has no row the property
            // becomes a default-constructed ExDeviceSetting rather than keeping old values.
            ExDeviceSetting setting = new ExDeviceSetting();
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT EXDEVICE_USED, IP_ADDRESS, PORT_NO, EXDEVICE_TYPE FROM T_MEXDEVICE_SETTING LIMIT 1"))
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                // Only one Read is done, so at most one row is used; the query has no ORDER BY, so
                // when there are several rows SQLite chooses which one is first.
                if (reader.Read())
                {
                    // Any nonzero value counts as used, e.g. 2 gives true, and a NULL gives 0 and
                    // so false.
                    setting.ExDeviceUsed = SqlLogInfo.ToInt(reader["EXDEVICE_USED"]) != 0;
                    setting.IPAddress = reader["IP_ADDRESS"] as string;
                    setting.PortNo = SqlLogInfo.ToInt(reader["PORT_NO"]);
                    setting.ExDeviceType = SqlLogInfo.ToInt(reader["EXDEVICE_TYPE"]);
                }
            }
            // The assignment runs after the reader is disposed; if the query throws,
            // ExDeviceSettingInfo keeps its previous value.
            ExDeviceSettingInfo = setting;
        }

        /// <summary>外部デバイス連携を取得する</summary>
        public void GetExDeviceLinkageExecTrans(SQLiteDBConnection connection)
        {
            // Rows are collected in a local list, so an exception part-way through leaves
            // ExDeviceLinkageInfo unchanged.
            List<ExDeviceLinkageModel> list = new List<ExDeviceLinkageModel>();
            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT EXDEVICE_LINKAGE_ID, ALARM_TYPE, EQUIPMENT_ID, CAMERA_ID, ACTION, ACTION_TARGET_ID, LIGHTING_TYPE, LIGHTING_TIME, BUZZER_TYPE, BUZZER_TIME, CATEGORY, PTZ_PRESET, BUZZER_FILE_PATH, TITLE, MESSAGE, IVMD_USER_DEFINED_ID" +
                " FROM T_MEXDEVICE_LINKAGE ORDER BY EXDEVICE_LINKAGE_ID"))
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                // The ORDER BY makes the list follow EXDEVICE_LINKAGE_ID in ascending order.
                while (reader.Read())
                {
                    // The enum casts do no range check: a stored number with no named member stays
                    // as an unnamed enum value, and a NULL becomes the enum's zero value.
                    list.Add(new ExDeviceLinkageModel
                    {
                        ExDeviceLinkageID = SqlLogInfo.ToInt(reader["EXDEVICE_LINKAGE_ID"]),
                        AlarmType = SqlLogInfo.ToInt(reader["ALARM_TYPE"]),
                        EquipmentID = SqlLogInfo.ToInt(reader["EQUIPMENT_ID"]),
                        CameraID = SqlLogInfo.ToInt(reader["CAMERA_ID"]),
                        Action = (ExDeviceLinkageModel.ActionType)SqlLogInfo.ToInt(reader["ACTION"]),
                        ActionTargetID = SqlLogInfo.ToInt(reader["ACTION_TARGET_ID"]),
                        LightingType = (ExDeviceLinkageModel.LightingPattern)SqlLogInfo.ToInt(reader["LIGHTING_TYPE"]),
                        LightingTime = SqlLogInfo.ToInt(reader["LIGHTING_TIME"]),
                        BuzzerType = (ExDeviceLinkageModel.BuzzerPattern)SqlLogInfo.ToInt(reader["BUZZER_TYPE"]),
                        BuzzerTime = SqlLogInfo.ToInt(reader["BUZZER_TIME"]),
                        Category = SqlLogInfo.ToInt(reader["CATEGORY"]),
                        PTZPreset = SqlLogInfo.ToInt(reader["PTZ_PRESET"]),
                        BuzzerFilePath = reader["BUZZER_FILE_PATH"] as string,
                        Title = reader["TITLE"] as string,
                        Message = reader["MESSAGE"] as string,
                        IvmdUserDefinedId = SqlLogInfo.ToInt(reader["IVMD_USER_DEFINED_ID"]),
                    });
                }
            }
            // The list is replaced as a whole, so references to the earlier list still see the
            // earlier rows.
            ExDeviceLinkageInfo = list;
        }
    }
}
