/*
 * Prepares and reads the databases the service uses. initialize runs the schema scripts from
 * aplxml\db against each named connection and then sets Initialized. GetSystemSetting combines
 * three sources into one model: SystemSetting, a few optional T_SYSTEM_SETTING columns, and
 * MaxMonitorSetting. The remaining methods pass straight through to the AsDB and Setting classes,
 * so every read goes to storage each time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// サービスが参照するデータベースの準備と読み出し。initialize() はスキーマ（aplxml\db\*.sql）から
    /// 無いデータベースを作り、以後の読み出しはデータベースの内容を返す
    /// </summary>
    public static class DBDataTable
    {
        /// <summary>
        /// Becomes true only after every schema step in initialize has run. An exception in any
        /// step leaves it false.
        /// </summary>
        public static bool Initialized { get; private set; }

        private static string Schema(string file)
        {
            // Paths are resolved from the application base directory, not the working directory,
            // so a changed current directory does not matter.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db", file));
        }

        /// <summary>各データベースにスキーマの表を作る（作成済みの表はそのまま）</summary>
        public static void initialize()
        {
            // Both scripts are read before any connection opens, so a missing file fails before
            // anything is executed.
            string asdb = Schema("asdb.sql"), aslog = Schema("aslog.sql");
            // The default connection gets both the asdb and aslog tables. LogInfo and AlarmLog
            // below get only the aslog tables.
            SQLiteDBConnection.ExecTransCommand(conn => { conn.ExecCommand(asdb); conn.ExecCommand(aslog); });
            SQLiteDBConnection.ExecTransCommand("LogInfo", conn => conn.ExecCommand(aslog));
            SQLiteDBConnection.ExecTransCommand("AlarmLog", conn => conn.ExecCommand(aslog));
            // This is the connection TimeLineInfo uses, so its tables exist before any timeline
            // query.
            SQLiteDBConnection.ExecTransCommand("TimeLineLocal", conn => conn.ExecCommand(Schema("astldb.sql")));
            SQLiteDBConnection.ExecTransCommand("HDDSMARTInfoService", conn => conn.ExecCommand(Schema("ashddInfo.sql")));
            // The keyed user database is created when it is first attached.
            string asuserdb = Schema("asuserdb.sql");
            // The trailing arguments 0, 1000, true match the calls in User that read or write db2.
            SQLiteDBConnection.ExecTransCommand(conn => conn.ExecCommand(asuserdb), 0, 1000, true);
            Initialized = true;
        }

        // Reloads of a cached table after a write: every read below goes to the database, so there is nothing to reload.
        public static void initialize_T_MCamera() { }
        public static void initialize_T_MEquipment() { }
        public static void initialize_T_MHIERARCHY() { }
        public static void initialize_T_MMIC_LINKAGE() { }
        public static void initialize_T_MOffLineCamera() { }
        public static void initialize_T_MOffLineEquipment() { }
        public static void initialize_T_MSystemSetting() { }
        public static void initialize_t_mIvmdUserDefined() { }
        public static void initialize_t_mLayoutSetting() { }
        public static void initialize_t_mUser() { }

        /// <summary>
        /// システム設定（SystemSetting の項目と、T_SYSTEM_SETTING のローカルタイムラインサーバ設定）。0:正常、-1:異常
        /// </summary>
        public static int GetSystemSetting(out SystemSettingModel systemSettingModel)
        {
            SystemSettingModel model = new SystemSettingModel();
            int result;
            using (SystemSetting setting = new SystemSetting())
            {
                // This result is the only status returned. The steps below fill the model but
                // never change the result.
                result = setting.GetSystemSetting(ref model);
            }
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // Only the first row is used. With an empty table, the two timeline fields keep
                // their defaults.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select * from T_SYSTEM_SETTING limit 1")))
                {
                    if (!reader.Read()) return;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns the database was created without are skipped.
                        if (reader.GetName(i) == "LOCAL_TL_SERVER_ENABLE") model.LocalTLServerEnable = Convert.ToInt32(reader[i]) != 0;
                        if (reader.GetName(i) == "TL_SERVER_PORT") model.TLServerPort = Convert.ToInt32(reader[i]);
                    }
                }
            });
            // The monitors' maximum screen counts, as the max monitor setting saves them.
            MaxMonitorSettingModel max = new MaxMonitorSettingModel();
            new MaxMonitorSetting().GetMaxMonitorSetting(ref max);
            // The max monitor setting's names and the model's names differ (Live1MonitorMax goes
            // into LiveMonitor1Max, and so on), so each field is mapped by hand.
            model.OpeMonitorMax = max.OpeMonitorMax; model.LiveMonitorMax = max.LiveMonitorMax;
            model.LiveMonitor1Max = max.Live1MonitorMax; model.LiveMonitor2Max = max.Live2MonitorMax; model.LiveMonitor3Max = max.Live3MonitorMax;
            // The out value is assigned only here, after all three sources have been read.
            systemSettingModel = model;
            return result;
        }

        public static int GetCameraInfo(int cameraId, ref CameraModel cameraModel)
        {
            // Each call makes a new AsDB object, so no state is kept between reads.
            return new Camera().GetCameraInfo(cameraId, ref cameraModel);
        }

        public static int GetCameraList(int equipmentId, ref Collection<CameraModel> cameraData)
        {
            return new Camera().GetCameraList(equipmentId, ref cameraData);
        }

        public static int GetCameraList(ref Collection<CameraModel> cameraData)
        {
            return new Camera().GetCameraList(ref cameraData);
        }

        public static int GetEquipmentList(int equipmentId, ref EquipmentModel equipmentData)
        {
            return new EquipmentInfo().GetEquipmentInfo(equipmentId, ref equipmentData);
        }

        public static int GetEquipmentList(out Collection<EquipmentModel> equipmentData)
        {
            return new EquipmentInfo().GetEquipmentList(out equipmentData);
        }

        public static int GetMicLinkageInfo(int camID, ref NetworkMicModel micLinkageCamInfo, bool isMic)
        {
            return new NetworkMicInfo().GetMicLinkageInfo(camID, ref micLinkageCamInfo, isMic);
        }

        public static int GetUserInfo(int userSeq, ref UserDataModel user)
        {
            return new User().GetUserInfo(userSeq, ref user);
        }

        public static void GetHierarchySetting(int targetID, ref List<HierarchySettingModel> hierarchySetting)
        {
            List<HierarchyCameraModel> cameras = new List<HierarchyCameraModel>();
            // The camera list is filled too and then discarded. Only the hierarchy nodes reach the
            // caller.
            new HierarchyInfo().GetHierarchyInfo(targetID, ref hierarchySetting, ref cameras);
        }

        public static void GetHierarchyCamera(int targetID, ref List<HierarchyCameraModel> hierarchyCamera)
        {
            List<HierarchySettingModel> settings = new List<HierarchySettingModel>();
            // Node entries are loaded and discarded. Only the cameras of the subtree are returned.
            new HierarchyInfo().GetHierarchyInfo(targetID, ref settings, ref hierarchyCamera);
        }

        public static void GetLayoutSetting(ref List<LayoutSettingModel> layoutSettingModel)
        {
            new LayoutSetting().GetLayoutSetting(ref layoutSettingModel);
        }

        public static void SelectIvmdUserDefinedSetting(ref List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            new IvmdUserDefinedSetting().SelectIvmdUserDefinedSetting(ref ivmdUserDefinedList, count);
        }
    }
}
