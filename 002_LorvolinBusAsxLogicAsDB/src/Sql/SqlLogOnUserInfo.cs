/*
 * Loads the equipment access-level rows of the user whose USER_ID equals UserId, joining through
 * T_MUSER to get from USER_ID to USER_SEQ. The caller sets UserId, calls
 * LoadLogOnUserInfoExecTrans, then reads AccountData, which is replaced by a new AccountDataSet on
 * each call.
 */
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログオンユーザのアカウント情報（T_MUSER、T_MEQUIP_ACC_LEVEL）のDBアクセス
    /// </summary>
    public class SqlLogOnUserInfo : System.ComponentModel.Component
    {
        /// <summary>ログインユーザID</summary>
        public string UserId { get; set; }

        /// <summary>アカウント情報</summary>
        public AccountDataSet AccountData { get; set; } = new AccountDataSet();

        /// <summary>ユーザの機器アクセスレベルを読み込む</summary>
        public void LoadLogOnUserInfoExecTrans(SQLiteDBConnection connection)
        {
            // A new dataset is filled on each call, so earlier rows are not kept; an unknown
            // UserId yields an empty T_MEQUIP_ACC_LEVEL table.
            AccountDataSet data = new AccountDataSet();
            using (SQLiteCommand cmd = new SQLiteCommand(
                "SELECT A.USER_SEQ, A.EQUIPMENT_ID, A.ACC_LEVEL, A.EQUIPMENT_LOG_ID, A.EQUIPMENT_LOG_PASS FROM T_MEQUIP_ACC_LEVEL A" +
                " INNER JOIN T_MUSER U ON U.USER_SEQ = A.USER_SEQ WHERE U.USER_ID = @userId ORDER BY A.EQUIPMENT_ID"))
            {
                cmd.Parameters.AddWithValue("@userId", UserId);
                using (SQLiteDataReader reader = connection.ExecQuery(cmd))
                {
                    while (reader.Read())
                    {
                        // Rows are added in EQUIPMENT_ID order; NULL numbers become 0 through
                        // ToInt and NULL text becomes null.
                        AccountDataSet.T_MEQUIP_ACC_LEVELRow row = (AccountDataSet.T_MEQUIP_ACC_LEVELRow)data.T_MEQUIP_ACC_LEVEL.NewRow();
                        row.USER_SEQ = SqlLogInfo.ToInt(reader["USER_SEQ"]);
                        row.EQUIPMENT_ID = SqlLogInfo.ToInt(reader["EQUIPMENT_ID"]);
                        row.ACC_LEVEL = SqlLogInfo.ToInt(reader["ACC_LEVEL"]);
                        row.EQUIPMENT_LOG_ID = reader["EQUIPMENT_LOG_ID"] as string;
                        row.EQUIPMENT_LOG_PASS = reader["EQUIPMENT_LOG_PASS"] as string;
                        data.T_MEQUIP_ACC_LEVEL.Rows.Add(row);
                    }
                }
            }
            // Assigned only after the reader is closed, so an exception leaves the previous
            // AccountData.
            AccountData = data;
        }
    }
}
