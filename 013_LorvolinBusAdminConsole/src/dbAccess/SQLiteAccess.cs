/*
 * Wraps access to one SQLite database file: creating it, running statements and filling DataTables
 * from queries. By default each Exec or SelectDB opens a fresh connection and closes it
 * afterwards. innerDBOpen switches the object into an inner mode in which those calls go to one
 * shared connection, which lets ExecFromFile run a whole script in a single transaction and then
 * commit or roll it back; innerDBClose leaves that mode. Subclasses change the behavior by
 * overriding getDbConnect and the inner methods.
 */
using System;
using System.Data;
using System.IO;

using System.Data.SQLite;
using Lorvolin.Bus.AdminConsole.CameraDbSearch;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    public class SQLiteAccess
    {
        public SQLiteAccess(string _strDBFile)
        {
            m_strDBFile = _strDBFile;
            // Starts outside inner mode, so Exec and SelectDB open their own connection until
            // innerDBOpen is called.
            m_iInner = false;
        }

        /// <summary>
        /// Gives a new, unopened connection on each call; returns null when no path was set and
        /// throws FileNotFoundException when the path names no file, so a missing database is not
        /// created here.
        /// </summary>
        protected virtual SQLiteConnection getDbConnect()
        {
            SQLiteConnection sqLiteConnection = null;
            if (false == String.IsNullOrEmpty(m_strDBFile))
            {
                if (false == File.Exists(m_strDBFile))
                {
                    throw new FileNotFoundException();
                }
                SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
                {
                    DataSource = m_strDBFile,
                    Version = 3,
                    LegacyFormat = false,
                    SyncMode = SynchronizationModes.Normal,
                    JournalMode = SQLiteJournalModeEnum.Wal
                };
                sqLiteConnection = new SQLiteConnection(builder.ToString());
            }
            return sqLiteConnection;
        }

        /// <summary>
        /// Opening then closing a connection makes SQLite create the file if it is absent; with
        /// _bEraseFlg true an existing file is deleted first and replaced by an empty one, while
        /// false leaves an existing file as it is.
        /// </summary>
        public static void CreateDatabase(string _strDBFile, bool _bEraseFlg = false)
        {
            if (File.Exists(_strDBFile)) { 
                if (_bEraseFlg)
                {
                    File.Delete(_strDBFile);
                }
            }
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
            {
                DataSource = _strDBFile,
                Version = 3,
                LegacyFormat = false,
                SyncMode = SynchronizationModes.Normal,
                JournalMode = SQLiteJournalModeEnum.Wal
            };
            SQLiteConnection objDBConn = new SQLiteConnection(builder.ToString());
            objDBConn.Open();
            objDBConn.Close();
        }

        /// <summary>
        /// DBファイルからのファイル実行
        /// </summary>
        /// <param name="_strFileName">DBファイル</param>
        /// <returns>(-1)ファイルなし、(0)正常、(1以上)エラー発生行数</returns>
        public virtual int ExecFromFile(string _strFileName)
        {
            if (!File.Exists(_strFileName))
            {
                return -1;
            }

            StreamReader objReader = new StreamReader(_strFileName);

            string strBuf = string.Empty;

            // The inner connection must be open before the transaction starts, because
            // innerBeginTransaction uses m_objDBConn, and inner mode sends each Exec below to that
            // same connection inside the transaction.
            innerDBOpen();
            innerBeginTransaction();
            int iCmdLn = 0;

            while (objReader.Peek() >= 0)
            {
                string strLine = objReader.ReadLine();
                // Lines are joined with no separator, so a statement spread over several lines
                // needs its own spaces between words.
                strBuf += strLine;
                iCmdLn++;

                // A statement runs once the buffer holds a semicolon after its first character;
                // several statements on one line go as one command, and text after the file's last
                // semicolon is never run.
                if (strBuf.IndexOf(";") > 0)
                {
                    // On failure the transaction is rolled back, the inner connection and the
                    // reader are closed, and the failing line number is returned.
                    if (this.Exec(strBuf) != 0)
                    {
                        //取得失敗
                        innerRollback();
                        innerDBClose();
                        objReader.Close();
                        return iCmdLn;
                    }

                    strBuf = string.Empty;
                }
            }

            // Reached only when every statement succeeded, so all of them are committed together.
            innerCommit();
            innerDBClose();

            objReader.Close();

            return 0;
        }

        /// <summary>
        /// In inner mode the query goes to the shared connection; otherwise a fresh one is opened
        /// and closed around it.
        /// </summary>
        public virtual void SelectDB(DataTable _objDt, string _strSelect)
        {
            if (m_iInner)
            {
                innerSelectDB(_objDt, _strSelect);
                return;
            }

            using (SQLiteConnection objConn = getDbConnect())
            {
                objConn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(_strSelect, objConn))
                {
                    using (SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(cmd))
                    {
                        // Cleared first because Fill adds rows to what the table already holds;
                        // afterwards it holds only this query's rows.
                        _objDt.Clear();   // 注意3
                        objAdapter.Fill(_objDt);
                    }
                }
                objConn.Close();
            }
        }

        public virtual int Exec(string _strExec)
        {
            if (m_iInner)
            {
                return innerExec(_strExec);
            }

            using (SQLiteConnection objConn = getDbConnect())
            {
                objConn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(_strExec, objConn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        // Returns the exception's hash code, with 0 replaced by -1, so any nonzero
                        // value means failure; the number identifies the exception object, not an
                        // SQLite error.
                        int err_code = err.GetHashCode();
                        if (err_code == 0)
                        {
                            err_code = -1;
                        }
                        return err_code;
                    }
                    finally
                    {
                        // Closes the connection on both paths, including the early return from the
                        // catch block.
                        objConn.Close();
                    }
                }
            }

            return 0;
        }

        public virtual void innerDBOpen()
        {
            // Stores the connection in m_objDBConn, which innerExec, innerSelectDB and the
            // transaction methods use; setting m_iInner afterwards routes Exec and SelectDB to it.
            m_objDBConn = getDbConnect();
            m_objDBConn.Open();
            m_iInner = true;
        }

        public virtual void innerDBClose()
        {
            // Closes the shared connection and leaves inner mode, so later calls go back to one
            // connection each.
            m_objDBConn.Close();
            m_iInner = false;
        }

        /// <summary>
        /// Same error-code scheme as Exec, but on the shared connection, which it leaves open.
        /// </summary>
        public virtual int innerExec(string _strExec)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_strExec, m_objDBConn))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    int err_code = err.GetHashCode();
                    if (err_code == 0)
                    {
                        err_code = -1;
                    }
                    return err_code;
                }
            }

            return 0;
        }

        public virtual void innerSelectDB(DataTable _objDt, string _strSelect)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_strSelect, m_objDBConn))
            {
                using (SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(cmd))
                {
                    _objDt.Clear();   // 注意3
                    objAdapter.Fill(_objDt);
                }
            }
        }

        /// <summary>
        /// トランザクションの開始
        /// </summary>
        public virtual void innerBeginTransaction()
        {
            // Needs m_objDBConn open, set by innerDBOpen or by a subclass; innerCommit and
            // innerRollback use the m_objTrans set here, so this call must come first.
            m_objTrans = this.m_objDBConn.BeginTransaction();
        }

        /// <summary>
        /// コミット
        /// </summary>
        public virtual void innerCommit()
        {
            m_objTrans.Commit();
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public virtual void innerRollback()
        {
            m_objTrans.Rollback();
        }

        //--- メンバー変数 ---//
        protected string m_strDBFile;
        protected SQLiteConnection m_objDBConn;
        // トランザクション
        protected SQLiteTransaction m_objTrans;

        // インナー
        protected bool m_iInner;
    }
}
