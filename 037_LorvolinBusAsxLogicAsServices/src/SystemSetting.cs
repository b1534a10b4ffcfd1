/*
 * Reads the single system-setting row into a SystemSettingModel and returns 0 or -1 instead of
 * throwing. The read runs inside its own "Default" transaction, or directly on a connection the
 * caller supplies. Columns added later are picked up only when the database has them.
 */
using System;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// システム設定 (asdb.db の T_SYSTEM_SETTING、1行) の読み出し
    /// </summary>
    public class SystemSetting : IDisposable
    {
        /// <summary>
        /// システム設定を取得する
        /// </summary>
        /// <returns>0:正常、-1:異常</returns>
        public int GetSystemSetting(ref SystemSettingModel systemSettingModel)
        {
            // A null connection means the two-argument overload opens its own transaction.
            return GetSystemSetting(ref systemSettingModel, null);
        }

        /// <summary>
        /// システム設定を取得する
        /// </summary>
        /// <param name="systemSettingModel">設定を受け取るモデル</param>
        /// <param name="connection">使用する接続 (null なら asdb.db に接続する)</param>
        /// <returns>0:正常、-1:異常 (設定行がない場合を含む)</returns>
        public int GetSystemSetting(ref SystemSettingModel systemSettingModel, SQLiteDBConnection connection)
        {
            // A null model gets a fresh one. The caller's variable is replaced only after the read
            // ends without an exception, so on an error it keeps its old value.
            SystemSettingModel model = systemSettingModel ?? new SystemSettingModel();
            bool found = false;
            SQLiteDBConnection.ExecTransCommandCallback read = conn =>
            {
                // Only the first row is read. An empty table leaves found false and the model
                // unchanged.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("SELECT * FROM T_SYSTEM_SETTING LIMIT 1")))
                {
                    if (reader.Read())
                    {
                        // Any nonzero flag is true. A NULL in either column makes Convert.ToInt32
                        // throw, which the catch below turns into -1.
                        model.LogAutoDelFlag = Convert.ToInt32(reader["LOG_AUTO_DEL_FLAG"]) != 0;
                        model.LogSaveDays = Convert.ToInt32(reader["LOG_SAVE_DAYS"]);
                        // HDD information (003); a database made before these columns keeps the model's defaults.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (reader.GetName(i) == "HDD_GET_INFO") model.HDDGetInfo = Convert.ToInt32(reader[i]);
                            if (reader.GetName(i) == "HDD_RETENTION_PERIOD") model.HDDRetentionPeriod = Convert.ToInt32(reader[i]);
                        }
                        found = true;
                    }
                }
            };
            try
            {
                if (connection == null)
                {
                    // The read lambda is passed to ExecTransCommand with the "Default" name. A
                    // caller's connection is used as is, with no transaction added here.
                    SQLiteDBConnection.ExecTransCommand("Default", read);
                }
                else
                {
                    read(connection);
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, and the caller sees only -1.
                APLog.Print("SystemSetting", APLog.LogLevel.ERROR, ex.ToString());
                return -1;
            }
            // The model is assigned even when no row was found, so a null input comes back as a
            // new default model along with -1.
            systemSettingModel = model;
            return found ? 0 : -1;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
        }
    }
}
