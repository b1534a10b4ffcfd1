/*
 * Reads and writes the external-device setting and its alarm linkages in SQLite. Reads go through
 * ExDeviceInfoModuleSub, and each write runs inside SQLiteDBConnection.ExecTransCommand. Before
 * writing, SetExDeviceLinkage loads the stored linkages and the registered equipment, so it can
 * refuse an unknown device or a duplicate combination. All three delete paths go through
 * DeleteLinkages, which issues one DELETE per value inside a single ExecTransCommand call. Public
 * int results are 1 for done and 4 for refused.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Linq;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ExDeviceSetting: the ASDB service's external-device setting and linkages, kept in T_MEXDEVICE_SETTING /
    /// T_MEXDEVICE_LINKAGE of asdb.db, which 002's ExDeviceInfoModuleSub reads.
    /// </summary>
    public class ExDeviceSetting
    {
        /// <summary>連動情報の列（EXDEVICE_LINKAGE_ID を除く、002 が読む列）</summary>
        private const string LinkageColumns = "ALARM_TYPE, EQUIPMENT_ID, CAMERA_ID, ACTION, ACTION_TARGET_ID, LIGHTING_TYPE, LIGHTING_TIME, BUZZER_TYPE, BUZZER_TIME, CATEGORY, PTZ_PRESET, BUZZER_FILE_PATH, TITLE, MESSAGE, IVMD_USER_DEFINED_ID";

        public int GetExDeviceSetting(ref ExDeviceSettingModel.ExDeviceSetting exDeviceInfo)
        {
            // Fills the caller's model through ExDeviceInfoModuleSub and returns 1 whatever that
            // call found.
            new ExDeviceInfoModuleSub().GetExDeviceSettingInfo(ref exDeviceInfo);
            return 1;
        }
        /// <summary>外部デバイス設定（1 行）を置き換える</summary>
        public int SetExDeviceSetting(ExDeviceSettingModel.ExDeviceSetting exDeviceInfo)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // Every row is deleted before the insert, so the table ends up holding only the
                // row written here.
                SQLiteCommand command = new SQLiteCommand("delete from T_MEXDEVICE_SETTING; insert into T_MEXDEVICE_SETTING (EXDEVICE_USED, IP_ADDRESS, PORT_NO, EXDEVICE_TYPE) values (@used, @ip, @port, @type)");
                // The flag is stored as 1 or 0.
                command.Parameters.AddWithValue("@used", exDeviceInfo.ExDeviceUsed ? 1 : 0);
                command.Parameters.AddWithValue("@ip", exDeviceInfo.IPAddress);
                command.Parameters.AddWithValue("@port", exDeviceInfo.PortNo);
                command.Parameters.AddWithValue("@type", exDeviceInfo.ExDeviceType);
                conn.ExecCommand(command);
            });
            return 1;
        }
        public int GetExDeviceLinkage(ref List<ExDeviceLinkageModel> exDeviceLinkageInfo)
        {
            new ExDeviceInfoModuleSub().GetExDeviceLinkageInfo(ref exDeviceLinkageInfo);
            return 1;
        }
        /// <summary>
        /// 連動情報を追加（updateFlg false：新しい ID）または上書き（true：同じ ID）する。1：成功、4：登録しない
        /// （duplicationID -1：未登録の機器、-2：同じ機器・カメラ・アラーム・カテゴリ・アクションの連動が登録済み）
        /// </summary>
        public int SetExDeviceLinkage(ExDeviceLinkageModel exDeviceLinkageInfo, bool updateFlg, ref int duplicationID)
        {
            ExDeviceLinkageModel l = exDeviceLinkageInfo;
            List<ExDeviceLinkageModel> stored = new List<ExDeviceLinkageModel>();
            // The stored list is loaded before any check, so the duplicate test compares against
            // what is already in the table.
            GetExDeviceLinkage(ref stored);
            duplicationID = 0;
            // Equipment ID 0 skips the existence test and goes straight to the duplicate test.
            // That test compares equipment, camera, alarm type, IVMD user-defined ID, category and
            // action. On update it leaves out the row with the same linkage ID, so re-saving
            // linkage 5 unchanged passes, while adding the same values again gives -2.
            if (l.EquipmentID != 0 && !EquipmentSetting.All().Exists(e => e.EquipmentId == l.EquipmentID)) duplicationID = -1;
            else if (stored.Exists(s => (!updateFlg || s.ExDeviceLinkageID != l.ExDeviceLinkageID) && s.EquipmentID == l.EquipmentID && s.CameraID == l.CameraID
                && s.AlarmType == l.AlarmType && s.IvmdUserDefinedId == l.IvmdUserDefinedId && s.Category == l.Category && s.Action == l.Action)) duplicationID = -2;
            // Either negative code stops here with 4 before any write, and duplicationID tells the
            // caller which rule refused it.
            if (duplicationID != 0) return 4;
            // The order must match LinkageColumns one for one (15 values for 15 columns). Enum
            // fields are cast to int for storage.
            object[] values = { l.AlarmType, l.EquipmentID, l.CameraID, (int)l.Action, l.ActionTargetID, (int)l.LightingType, l.LightingTime, (int)l.BuzzerType,
                l.BuzzerTime, l.Category, l.PTZPreset, l.BuzzerFilePath, l.Title, l.Message, l.IvmdUserDefinedId };
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // A null id makes SQLite number the new linkage.
                SQLiteCommand command = new SQLiteCommand("insert or replace into T_MEXDEVICE_LINKAGE (EXDEVICE_LINKAGE_ID, " + LinkageColumns + ") values (@id"
                    + string.Concat(Enumerable.Range(0, values.Length).Select(i => ", @p" + i)) + ")");
                // On update the given ID is the primary key, so insert or replace overwrites that
                // row in place.
                command.Parameters.AddWithValue("@id", updateFlg ? (object)l.ExDeviceLinkageID : null);
                // The names @p0 to @p14 match by position the placeholders built just above.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                conn.ExecCommand(command);
            });
            return 1;
        }
        public void DeleteExDeviceLinkage(Collection<int> idList)
        {
            DeleteLinkages("EXDEVICE_LINKAGE_ID", idList);
        }
        /// <summary>登録されていない（削除された）機器の連動情報を削除する</summary>
        public void DeleteExDeviceLinkageFromEquipment()
        {
            List<int> equipmentIds = EquipmentSetting.All().ConvertAll(e => e.EquipmentId);
            List<ExDeviceLinkageModel> stored = new List<ExDeviceLinkageModel>();
            GetExDeviceLinkage(ref stored);
            // Only nonzero equipment IDs missing from the registered equipment are deleted, so
            // linkages with equipment ID 0 always stay.
            DeleteLinkages("EXDEVICE_LINKAGE_ID", stored.Where(l => l.EquipmentID != 0 && !equipmentIds.Contains(l.EquipmentID)).Select(l => l.ExDeviceLinkageID));
        }
        /// <summary>削除したカテゴリ（idList）の連動情報を削除する</summary>
        public void DeleteExDeviceLinkageFromCategoryID(Collection<int> idList)
        {
            DeleteLinkages("CATEGORY", idList);
        }

        /// <summary>
        /// The column name is joined into the SQL text, while each value is bound as a parameter.
        /// An empty sequence runs no command. The values are enumerated inside the callback, so a
        /// lazy query like the one passed above is evaluated there.
        /// </summary>
        private static void DeleteLinkages(string column, IEnumerable<int> values)
        {
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                foreach (int value in values)
                {
                    SQLiteCommand command = new SQLiteCommand("delete from T_MEXDEVICE_LINKAGE where " + column + " = @value");
                    command.Parameters.AddWithValue("@value", value);
                    conn.ExecCommand(command);
                }
            });
        }
    }
}
