/*
 * Builds and runs the SQLite DELETE that removes T_TLOG_INFO rows whose LOG_STATUS is 4 and whose
 * SEARCH_DATETIME falls before the retention cutoff. The method works as a callback that receives
 * an SQLiteDBConnection. AutoDelete sets LogSaveDays before the callback runs, because the cutoff
 * is computed from it.
 */
using System;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    public class SqlAutoDelete : System.ComponentModel.Component
    {
        private int _logSaveDays;

        public int LogSaveDays
        {
            get
            {
                return _logSaveDays;
            }
            set
            {
                _logSaveDays = value;
            }
        }
        /// <summary>
        /// One command object per instance; its text is replaced on each call.
        /// </summary>
        SQLiteCommand sqlDeleteLogInfo = new SQLiteCommand();
        #region ◇コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlAutoDelete()
        {
        }
        #endregion

        #region ◇メソッド（Public）
        /// <summary>
        /// ログ情報削除
        /// </summary>
        /// <param name="connection">SQLiteDBコネクション</param>
        public void DeleteLogInfoExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "SqlAutoDelete.DeleteLogInfoExecTrans()");

            LogInfo logInfo = new LogInfo();
            StringBuilder sb = new StringBuilder();


            sb.Append(" DELETE ");
            sb.Append(" FROM ");
            sb.Append(" T_TLOG_INFO ");
            sb.Append(" WHERE ");
            sb.Append(" LOG_STATUS = ");
            sb.Append(4);
            sb.Append(" AND ");
            sb.Append("SEARCH_DATETIME");
            sb.Append(" < ");
            // 'localtime' and 'start of day' give today's local midnight, and LogSaveDays−1 days
            // are subtracted from it. With LogSaveDays 7 the modifier is '-6 days', so rows from
            // today and the six days before are kept.
            sb.Append("datetime('now', 'localtime', 'start of day', '-");
            sb.Append((LogSaveDays - 1));
            sb.Append(" days')");


            //SQLiteCommandに実行するクエリを指定する
            sqlDeleteLogInfo.CommandText = sb.ToString();

            // The check comes after the command text is set but before any database use.
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                //トランザクション内でSQLの操作を行う場合
                connection.ExecCommand(sqlDeleteLogInfo, 5, 1000);
            }
            catch (Exception ex)
            {
                APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "SqlAutoDelete.DeleteLogInfoExecTrans() ex=" + ex.ToString());

                 // Records a system error entry and then rethrows, so the caller sees the failure;
                 // AutoDelete's tick handler catches and logs it.
                 logInfo.AddSystemErrorLog("SYS_LOG_OPE_LOG_AUTO_DEL_ERR", 0, 0,0);
                throw;
            }

            logInfo.Dispose();
            logInfo = null;
        }

        #endregion
    }

}
