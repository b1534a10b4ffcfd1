/*
 * Wraps a System.Data.SQLite connection so that every successful open starts a transaction, and
 * runs SQL on it with optional retries when SQLite reports SQLITE_BUSY. A connection is opened by
 * a SqlConnection or SqlConnectionForTemp method, which maps a connection name (or takes a path)
 * to a database file, optionally attaches more databases, begins a transaction into _trans, and
 * records any SQLite open failure in ErrorCode instead of throwing. ExecQuery, ExecCommand and
 * ExecLoadTable then run commands inside that transaction, and Commit, Rollback and Disconnect end
 * the unit of work. The static ExecTransCommand helpers run the whole sequence around a callback:
 * connect, invoke, commit, roll back on exception, disconnect, and try again after a sleep while
 * retries remain. Statements and errors are written through APLog.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Text;
using System.Data;
using Lorvolin.Bus.Asx.FW.AsEK;
using System.Security;
using System.Threading;
using System.Globalization;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// SQLite接続用クラス.
    /// </summary>
    public class SQLiteDBConnection : IDisposable
    {
        /// <summary>
        /// Log source for connection open and close errors. SQL text and execution errors go to
        /// SQL_TRACE_FILE, and ValidateDB logs under VALIDATE_TRACE_FILE_NAME.
        /// </summary>
        private const string TRACE_FILE_NAME = "SQLiteDBConnection.cs";
        private const string VALIDATE_TRACE_FILE_NAME = "TRACE";
        private const string SQL_TRACE_FILE = "SQLTRACE";
        /// <summary>
        /// Connection names are compared with string.Equals, so matching is exact and
        /// case-sensitive. "Default" has no branch of its own and falls through to the main
        /// database file like any unknown name.
        /// </summary>
        private const string CONNECTION_NAME_DEFAULT = "Default";
        private const string CONNECTION_NAME_TIMELINE = "TimeLineLocal";
        private const string CONNECTION_NAME_HDD_SEMART_INFO = "HDDSMARTInfoService";
        private const string CONNECTION_NAME_LOGINFO = "LogInfo";
        private const string CONNECTION_NAME_ALARMLOG = "AlarmLog";
        /// <summary>
        /// Not a separate file: this name opens the main database and then attaches the log and
        /// alarm databases as db3 and db4.
        /// </summary>
        private const string CONNECTION_NAME_ATTACH_LOG_DB = "AttachLog";

        /// <summary>
        /// Replaced on every SqlConnection or SqlConnectionForTemp call. Disconnect closes it but
        /// keeps the reference, and only Dispose sets it to null.
        /// </summary>
        SQLiteConnection _conn;
        /// <summary>
        /// Begun as the last step of each successful connect. ExecQuery, ExecLoadTable(command) and
        /// the first ExecTransCommand begin it again when its Connection is null.
        /// System.Data.SQLite reports a null Connection for a transaction that has already been
        /// committed or rolled back.
        /// </summary>
        SQLiteTransaction _trans;

        /// <summary>
        /// Reset to 0 at the start of each connect method, and set to the SQLiteException's
        /// ErrorCode when opening, attaching or beginning the transaction fails.
        /// </summary>
        int _errorCode = 0;

        /// <summary>
        /// データベースへの接続で問題が発生した場合はエラーコードを返します。
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return this._errorCode;
            }
        }

        /// <summary>
        /// The callback receives a connection that is open and has an active transaction. It issues
        /// its commands through ExecCommand, ExecQuery or ExecLoadTable and leaves committing to
        /// the ExecTransCommand overload that invoked it.
        /// </summary>
        public delegate void ExecTransCommandCallback(SQLiteDBConnection connection);

        /// <summary>
        /// コネクションストリング(データベースパス)を取得します。
        /// </summary>
        /// <returns>コネクションストリング(データベースパス)</returns>
        public static SecureString GetConnectionString(string connectionName)
        {
            // Returns the ConnectionString of a SQLiteDBConnectString built for connectionName.
            // The connect methods below build their own connection strings and do not call this
            // method.
            SQLiteDBConnectString conStr = new SQLiteDBConnectString(connectionName);

            return conStr.ConnectionString;
        }


        /// <summary>
        /// データベースから切断します。
        /// </summary>
        public void Disconnect()
        {
            // Close and Dispose run only if a connection was ever created. A SQLiteException from
            // either call is logged and swallowed, so this method can be called from finally
            // blocks. Pending work in _trans is not committed here, so call Commit first.
            try
            {
                if (this._conn != null)
                {
                    this._conn.Close();
                    this._conn.Dispose();
                }
            }
            catch (SQLiteException se)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "Disconnect()でエラーが発生しました。");
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, se.Message);
            }
        }

        /// <summary>
        /// データベースと接続します。
        /// </summary>

        public void SqlConnection(bool useNewTable)
        {
            // Connects with the name "Default", which maps to the main database file, and passes
            // useNewTable through.
            this.SqlConnection(CONNECTION_NAME_DEFAULT, useNewTable);
        }

        /// <summary>
        /// データベースと接続します。
        /// </summary>

        public void SqlConnection(string connectionName, bool useNewTable = false)
        {

            //エラーコードを初期化(0:エラー無し)
            this._errorCode = 0;
            // Only SQLiteException is caught and turned into ErrorCode. Any other exception, for
            // example from Environment or AsEKManager, propagates to the caller.
            try
            {
                string dbFilePath = "";
                // Each named database lives in the same db folder under CommonApplicationData.
                // Only the file name differs between branches.
                if (connectionName.Equals(CONNECTION_NAME_TIMELINE))
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\astldb.db";
                }
                else if (connectionName.Equals(CONNECTION_NAME_HDD_SEMART_INFO))
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\ashddInfo.db";
                }
                else if (connectionName.Equals(CONNECTION_NAME_LOGINFO))
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asloginfo.db";
                }
                else if (connectionName.Equals(CONNECTION_NAME_ALARMLOG))
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asalarmlog.db";
                }
                else
                {
                    // Fallback for "Default", "AttachLog" and any name not matched above.
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asdb.db";
                }
                //SQLiteの接続を作成
                string connectionString = "Data Source=" + dbFilePath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                // "foreign keys=true" turns on SQLite foreign-key enforcement for this connection.
                // "DateTimeKind=Utc" makes the provider treat DateTime values as UTC.
                this._conn = new SQLiteConnection(connectionString);
                //データベースに接続
                this._conn.Open();
                // Attaching is done before BeginTransaction because SQLite refuses ATTACH inside
                // an open transaction.
                if (useNewTable)
                {
                    using (SQLiteCommand command = this._conn.CreateCommand())
                    {
                        //DB起動時にSecureString⇒Stringにすると速度低下につながるので、
                        //とりあえず、ASMでのデータベースだけstringで保持しておくようにする。
                        AsEKManager asEKM = new AsEKManager();
                        // The user database is attached under the alias db2 with a KEY clause. The
                        // key from AsEKManager.getAsEK is bound as @asEK rather than written into
                        // the SQL text.
                        command.CommandText = "ATTACH [" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asuserdb.db] AS db2 KEY @asEK;";
                        // A temporary trigger exists only for the connection that created it, so
                        // it is recreated on every open. After a row is deleted from T_MUSER, it
                        // deletes the T_MUSER2 rows with the same USER_SEQ. Both statements run in
                        // the single ExecuteNonQuery below.
                        command.CommandText += "create temporary trigger TRG_DELETE_USER AFTER DELETE on T_MUSER begin   delete from T_MUSER2 where     USER_SEQ = old.USER_SEQ;end;";
                        command.CommandText = command.CommandText.Replace('\\', System.IO.Path.DirectorySeparatorChar); // Mono on Linux: ATTACH opens the path as written
                        command.Parameters.AddWithValue("@asEK", asEKM.getAsEK());
                        command.ExecuteNonQuery();
                    }
                }

                // Checked independently of useNewTable. Calling with "AttachLog" and useNewTable
                // true therefore ends up with db2, db3 and db4 all attached.
                if (connectionName.Equals(CONNECTION_NAME_ATTACH_LOG_DB))
                {
                    using (SQLiteCommand command = this._conn.CreateCommand())
                    {
                        command.CommandText = "ATTACH [" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asloginfo.db] AS db3;
                                           ATTACH [" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asalarmlog.db] AS db4;";
                        command.CommandText = command.CommandText.Replace('\\', System.IO.Path.DirectorySeparatorChar); // Mono on Linux: ATTACH opens the path as written
                        command.ExecuteNonQuery();
                    }
                }
                // From here on, every command on this connection runs in _trans until Commit or
                // Rollback. If an earlier step throws SQLiteException, this call begins no
                // transaction.
                this._trans = this._conn.BeginTransaction();


            }
            catch (SQLiteException se)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "Open()でエラーが発生しました。" + se.ErrorCode);
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StackTrace：" + se.StackTrace);
                this._errorCode = se.ErrorCode;
            }
        }


        /// <summary>
        /// データベースと接続します。
        /// </summary>

        public void SqlConnectionForTemp(string asdbPath)
        {

            //エラーコードを初期化(0:エラー無し)
            this._errorCode = 0;
            // Same error contract as SqlConnection: ErrorCode is 0 on success, otherwise the
            // SQLite error code.
            try
            {
                // The caller supplies the full file path, so no connection-name mapping applies
                // here.
                //SQLiteの接続を作成
                var connectionString = "Data Source=" + asdbPath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                this._conn = new SQLiteConnection(connectionString);
                //データベースに接続
                this._conn.Open();

                this._trans = this._conn.BeginTransaction();
            }
            catch (SQLiteException se)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "Open()でエラーが発生しました。" + se.ErrorCode);
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StackTrace：" + se.StackTrace);
                this._errorCode = se.ErrorCode;
            }
        }

        /// <summary>
        /// Opens asdbPath as the main database and attaches the other three under the aliases
        /// SqlConnection uses: db2 (with the key), db3 and db4. Callback SQL that names those
        /// aliases therefore works against either setup.
        /// </summary>
        public void SqlConnectionForTemp(string asdbPath, string asdbPath2, string asdbPath3, string asdbPath4)
        {
            //エラーコードを初期化(0:エラー無し)
            this._errorCode = 0;
            try
            {
                //SQLiteの接続を作成
                var connectionString = "Data Source=" + asdbPath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                this._conn = new SQLiteConnection(connectionString);
                //データベースに接続
                this._conn.Open();

                using (SQLiteCommand command = this._conn.CreateCommand())
                {
                    //DB起動時にSecureString⇒Stringにすると速度低下につながるので、
                    //とりあえず、ASMでのデータベースだけstringで保持しておくようにする。
                    AsEKManager asEKM = new AsEKManager();
                    // ATTACH takes its file name as an expression, so the paths can be bound as
                    // parameters and are used exactly as the caller gives them. All three
                    // attachments run in one ExecuteNonQuery.
                    command.CommandText = "ATTACH @asdbPath2 AS db2 KEY @asEK;\r\n                                        ATTACH @asdbPath3 AS db3;\r\n                                        ATTACH @asdbPath4 AS db4";
                    command.Parameters.AddWithValue("@asdbPath2", asdbPath2);
                    command.Parameters.AddWithValue("@asEK", asEKM.getAsEK());
                    command.Parameters.AddWithValue("@asdbPath3", asdbPath3);
                    command.Parameters.AddWithValue("@asdbPath4", asdbPath4);
                    command.ExecuteNonQuery();
                }
                this._trans = this._conn.BeginTransaction();

            }
            catch (SQLiteException se)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "Open()でエラーが発生しました。" + se.ErrorCode);
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StackTrace：" + se.StackTrace);
                this._errorCode = se.ErrorCode;
            }
        }




        /// <summary>
        /// データベースと接続します。
        /// </summary>

        public void SqlConnection(string connectionName, string server)
        {

            //エラーコードを初期化(0:エラー無し)
            this._errorCode = 0;
            // Only TimeLineLocal gets its own file in this overload. Every other name, including
            // LogInfo and AlarmLog, opens the main database, and nothing is attached.
            try
            {

                string dbFilePath = "";
                if (connectionName.Equals(CONNECTION_NAME_TIMELINE))
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\astldb.db";
                }
                else
                {
                    dbFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asdb.db";
                }
                //SQLiteの接続を作成
                string connectionString = "Data Source=" + dbFilePath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                this._conn = new SQLiteConnection(connectionString);
                //データベースに接続
                this._conn.Open();

                this._trans = this._conn.BeginTransaction();

            }
            catch (SQLiteException se)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "Open()でエラーが発生しました。" + se.ErrorCode);
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StackTrace：" + se.StackTrace);
                this._errorCode = se.ErrorCode;
            }
        }

        /// <summary>
        /// SQLを発行します。
        /// </summary>
        /// <param name="command">発行SQLのList</param>
        /// <param name="retryTimes">リトライ回数</param>
        /// <param name="retryInterval">リトライ間隔(ms)</param>
        /// <returns>取得結果のSQLite用Reader</returns>
        public SQLiteDataReader ExecQuery(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            SQLiteDataReader reader = null;
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            // The command is rebound to this connection and transaction, whatever it was created
            // with.
            command.Connection = this._conn;
            // Starts a new transaction when the previous one was already committed or rolled back,
            // so reads after a Commit on the same connection still run in a transaction.
            if (this._trans.Connection == null)
            {
                this._trans = this._conn.BeginTransaction();
            }
            command.Transaction = this._trans;
            APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, GetApLogString(command));

            // The loop makes retryTimes + 1 attempts. For example, with retryTimes 2 and
            // retryInterval 1000, three BUSY failures give two 1000 ms sleeps, log "Retry 1" and
            // "Retry 2", and rethrow on the third failure.
            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    reader = command.ExecuteReader();
                    isRetry = false;
                }
                catch (SQLiteException sqle)
                {
                    // Only SQLITE_BUSY is retried, and only while attempts remain. Other SQLite
                    // errors, and BUSY on the last attempt, are logged and rethrown with their
                    // original stack.
                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecQuery Retry " + (retryCount + 1).ToString());
            }
            // The reader is still open on this connection, and the caller owns it. A negative
            // retryTimes skips the loop, so null is returned.
            return reader;
        }

        /// <summary>
        /// ロールバックします。
        /// </summary>

        public void Rollback()
        {
            // Called from the ExecTransCommand catch blocks before they rethrow. An
            // InvalidOperationException from the rollback is swallowed, but any other exception
            // propagates.
            try
            {
                if (this._trans != null)
                {
                    this._trans.Rollback();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Committedされていないトランザクションを確定します。
        /// </summary>
        public void Commit()
        {
            // Does nothing when no transaction was begun. After a commit, the same transaction
            // object cannot be used again, which is why other methods check _trans.Connection and
            // begin a new one.
            if (this._trans != null)
            {
                this._trans.Commit();
            }
        }

        /// <summary>
        /// SQLを発行します。
        /// </summary>

        public static void ExecTransCommand(ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // One wrapper is reused for every attempt. Each attempt opens a fresh connection into
            // it, and the finally block disconnects it again, so the ErrorCode checked after the
            // loop is the one from the last attempt.
            SQLiteDBConnection conn = new SQLiteDBConnection();

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    // SqlConnection does not throw on SQLite errors; it records them in ErrorCode
                    // instead. When ErrorCode is nonzero the callback is skipped and isRetry stays
                    // true. The loop then waits and tries again whatever the error was, and
                    // throws an exception once attempts run out.
                    conn.SqlConnection(useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        callback(conn);

                        //パフォーマンスチューニング対応では、COMMIT使うので、プライベートフィールドでなく内部フィールドのトランザクションを対象に変更
                        if (conn._trans.Connection == null)
                        {
                            // If the callback already committed, this begins a new, empty
                            // transaction so that the Commit below has an active transaction to
                            // finish.
                            conn._trans = conn._conn.BeginTransaction();
                        }

                        conn.Commit();
                        isRetry = false;
                    }
                }
                catch (SQLiteException sqle)
                {
                    // Rolls back before deciding whether to retry, so a failed attempt leaves no
                    // changes behind whether it is retried or rethrown.
                    conn.Rollback();

                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    // Runs on success, on retry and on rethrow, so the connection is closed before
                    // the sleep between attempts.
                    conn.Disconnect();
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecTransCommand(a) Retry " + (retryCount + 1).ToString());
            }
            // For example, with retryTimes 1 and an open that fails both times, SqlConnection runs
            // twice with one sleep between, and this exception carries the second attempt's error
            // code.
            if (conn.ErrorCode != 0)
            {
                throw new SQLiteException("SqlConnection failed. ErrorCode:" + conn.ErrorCode);
            }
        }

        /// <summary>
        /// Works on the caller's connection as is: nothing is connected or disconnected here, so
        /// the caller opens it beforehand and disposes it afterward. When conn.ErrorCode is
        /// nonzero, the callback is not run.
        /// </summary>
        public static void ExecTransCommand(SQLiteDBConnection conn, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    if (conn.ErrorCode == 0)
                    {
                        callback(conn);
                        // Commits the caller's transaction, and the connection stays open for the
                        // caller's further use.
                        conn.Commit();
                        isRetry = false;
                    }
                }
                catch (SQLiteException sqle)
                {
                    conn.Rollback();

                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecTransCommand(b) Retry " + (retryCount + 1).ToString());
            }
        }

        /// <summary>
        /// SQLを発行します。
        /// </summary>

        public static void ExecTransCommand(string connectionName, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // Same flow as the first overload, but connects by connectionName. useNewTable adds
            // the user database and the trigger.
            SQLiteDBConnection conn = new SQLiteDBConnection();

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    conn.SqlConnection(connectionName, useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        callback(conn);
                        conn.Commit();
                        isRetry = false;
                    }
                }
                catch (SQLiteException sqle)
                {
                    conn.Rollback();

                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    conn.Disconnect();
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecTransCommand(c) Retry " + (retryCount + 1).ToString());
            }
            if (conn.ErrorCode != 0)
            {
                throw new SQLiteException("SqlConnection failed. ErrorCode:" + conn.ErrorCode);
            }
        }

        /// <summary>
        /// SQLを発行します。
        /// </summary>

        public static void ExecTransCommand(string connectionName, List<ExecTransCommandCallback> callbackList, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            if (callbackList == null)
            {
                throw new ArgumentNullException("callbackList");
            }
            SQLiteDBConnection conn = new SQLiteDBConnection();
            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    conn.SqlConnection(connectionName, useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        // Callbacks run in list order on one connection and one transaction. An
                        // exception in any callback rolls back the work of the callbacks before
                        // it. An empty list just opens, commits an empty transaction and
                        // disconnects.
                        callbackList.ForEach(delegate (ExecTransCommandCallback callback)
                        {
                            callback(conn);
                        }
                        );

                        // A single commit covers the work of every callback in the list.
                        conn.Commit();
                        isRetry = false;
                    }
                }
                catch (SQLiteException sqle)
                {
                    conn.Rollback();

                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    conn.Disconnect();
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecTransCommand(c) Retry " + (retryCount + 1).ToString());
            }
            if (conn.ErrorCode != 0)
            {
                throw new SQLiteException("SqlConnection failed. ErrorCode:" + conn.ErrorCode);
            }
        }


        /// <summary>
        /// SQLを発行します。
        /// </summary>
        /// <param name="connectionName"></param>
        /// <param name="callback"></param>
        public static int ExecTransCommand(string connectionName, string server, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // Unlike the other overloads, a connect failure still present after the last attempt
            // is returned rather than thrown. A return of 0 means the callback ran and its work
            // was committed.
            SQLiteDBConnection conn = new SQLiteDBConnection();

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    // Uses SqlConnection(string, string), which only tells TimeLineLocal apart
                    // from the main database.
                    conn.SqlConnection(connectionName, server);
                    if (conn.ErrorCode == 0)
                    {
                        callback(conn);
                        conn.Commit();
                        isRetry = false;
                    }
                }
                catch (SQLiteException sqle)
                {
                    conn.Rollback();

                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    conn.Disconnect();
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecTransCommand(d) Retry " + (retryCount + 1).ToString());
            }

            //エラーコードを返します
            return conn.ErrorCode;
        }


        public int ExecCommand(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            // Stays -1 only when the loop does not run, that is when retryTimes is negative.
            int result = -1;
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            command.Connection = this._conn;
            command.Transaction = this._trans;
            APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, GetApLogString(command));

            SQLiteCommand pragmaCommand = this._conn.CreateCommand();
            pragmaCommand.CommandText = "PRAGMA foreign_keys=ON";
            pragmaCommand.ExecuteNonQuery();

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    // Holds the row count reported by ExecuteNonQuery for the statement.
                    result = command.ExecuteNonQuery();
                    isRetry = false;
                }
                catch (SQLiteException sqle)
                {
                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecCommand Retry " + (retryCount + 1).ToString());
            }
            return result;
        }

        public int ExecCommandNoLogOutput(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            int result = -1;
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            command.Connection = this._conn;
            command.Transaction = this._trans;
            string logMsg = GetApLogString(command);
            // The limit is 1024 * 100 = 102400 characters of formatted text. A longer message,
            // such as one with large parameter values, is dropped entirely rather than truncated.
            const int maxLogSize = 1024 * 100;
            if (logMsg.Length <= maxLogSize)
            {
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, logMsg);
            }

            for (int retryCount = 0; retryCount <= retryTimes; retryCount++)
            {
                bool isRetry = true;
                try
                {
                    result = command.ExecuteNonQuery();
                    isRetry = false;
                }
                catch (SQLiteException sqle)
                {
                    if (sqle.ErrorCode != (int)SQLLiteErrorCodeEnum.SQLITE_BUSY || retryCount == retryTimes)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqle.Message);
                        APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                if (isRetry == false)
                {
                    break;
                }
                Thread.Sleep(retryInterval);
                APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "ExecCommandNoLogOutput Retry " + (retryCount + 1).ToString());
            }
            return result;
        }


        /// <summary>
        /// SQLを発行します。
        /// </summary>
        /// <param name="commandText">発行SQL</param>
        /// <returns>取得結果の行数</returns>

        public int ExecCommand(string commandText)
        {
            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = this._conn;
            command.Transaction = this._trans;
            command.CommandText = commandText;
            return ExecCommand(command);
        }

        /// <summary>
        /// テーブル名指定にて、SQLを発行します。
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>

        public DataSet ExecLoadTable(string tableName, string commandText)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }

            DataSet ds = new DataSet();

            APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + "Command:" + commandText);

            // commandText is used verbatim as the select. The adapter runs it on _trans as it
            // stands, without the Connection check made by the SQLiteCommand overload.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(commandText, this._conn);
            adapter.SelectCommand.Transaction = this._trans;
            adapter.SelectCommand.CommandType = CommandType.Text;

            // The invariant culture makes sorting and string comparison in the returned DataSet
            // independent of the machine's culture.
            ds.Locale = CultureInfo.InvariantCulture;

            // FillSchema with SchemaType.Source creates a DataTable named tableName, with the
            // result's columns and keys, and Fill then loads the rows into it. For example,
            // ExecLoadTable("Users", "select * from T_MUSER") returns a DataSet whose
            // Tables["Users"] holds those rows.
            adapter.FillSchema(ds, SchemaType.Source, tableName);
            adapter.Fill(ds.Tables[tableName]);
            adapter.Dispose();

            return ds;
        }

        /// <summary>
        /// テーブル名指定にて、SQLを発行します。
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="command"></param>
        /// <returns></returns>

        public DataSet ExecLoadTable(string tableName, SQLiteCommand command)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            DataSet ds = new DataSet();

            command.Connection = this._conn;
            // Begins a new transaction if the current one was already committed or rolled back, as
            // ExecQuery does.
            if (this._trans.Connection == null)
            {
                this._trans = this._conn.BeginTransaction();
            }
            command.Transaction = this._trans;

            APLog.Print(SQL_TRACE_FILE, APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + GetApLogString(command));

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
            adapter.SelectCommand.Transaction = this._trans;
            adapter.SelectCommand.CommandType = CommandType.Text;

            ds.Locale = CultureInfo.InvariantCulture;

            adapter.FillSchema(ds, SchemaType.Source, tableName);
            adapter.Fill(ds.Tables[tableName]);
            adapter.Dispose();

            return ds;
        }

        /// <summary>
        /// ログ出力用のコマンド文字列を出します。
        /// </summary>
        /// <param name="command">sql文</param>
        public static string GetApLogString(SQLiteCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            // For a command "select * from T where ID=@id" with one parameter, the result reads
            // "Command:select * from T where ID=@id", then "CommandTimeout:" and the timeout, then
            // "@id=5", each on its own line.
            StringBuilder sb = new StringBuilder("Command:" + command.CommandText);
            sb.Append("\r\nCommandTimeout:" + command.CommandTimeout);
            if (command.Parameters != null)
            {
                // Parameters are listed in collection order as name=value. The value goes through
                // StringBuilder.Append(object), so a null value prints as nothing after "=".
                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    sb.Append("\r\n" + command.Parameters[i].ParameterName);
                    sb.Append("=");
                    sb.Append(command.Parameters[i].Value);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// データベースファイルが正常かを返します。
        /// デフォルトのTimeOutは60秒です。
        /// </summary>
        /// <param name="dbFilePath"></param>
        /// <returns></returns>

        public static bool ValidateDB(string dbFilePath)
        {
            // Opens read-only, so validation never writes to the file. The foreign-key and UTC
            // settings match those the connect methods use.
            SQLiteConnectionStringBuilder connStrBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = dbFilePath,
                Version = 3,
                ForeignKeys = true,
                DateTimeKind = DateTimeKind.Utc,
                ReadOnly = true
            };

            try
            {
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(connStrBuilder.ToString()))
                {
                    connection.Open();

                    using (SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master where type = 'table'", connection))
                    {
                        // count(*) comes back as a long, hence the cast. A file that opens but
                        // contains no tables counts as invalid.
                        if ((long)command.ExecuteScalar() == (long)0)
                        {
                            APLog.PrintEx(VALIDATE_TRACE_FILE_NAME, APLog.LogLevel.Debug, "Table is not found.");
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed open or a file that is not a SQLite database, is
                // logged at Debug level and reported as false instead of propagating.
                APLog.PrintEx(VALIDATE_TRACE_FILE_NAME, APLog.LogLevel.Debug, ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Releases the transaction and the connection, then suppresses the finalizer, because
        /// nothing is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls Dispose(false), which releases nothing; only an explicit Dispose frees the
        /// transaction and the connection.
        /// </summary>
        ~SQLiteDBConnection()
        {
            //ファイナライザから呼びだされた(明示的にDisposeは呼ばれていない)
            Dispose(false);
        }

        /// <summary>
        /// Disposes _trans before _conn and sets both to null, so repeated Dispose calls, or
        /// Dispose after Disconnect, skip what is already gone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._trans != null)
                {
                    this._trans.Dispose();
                    this._trans = null;
                }
                if (this._conn != null)
                {
                    this._conn.Dispose();
                    this._conn = null;
                }
            }
        }
    }
}
