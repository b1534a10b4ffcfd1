/*
 * Keeps a database entirely in memory through one SQLite connection opened by the constructor and
 * held for the object's life. It overrides the connection, query and exec methods to use that
 * connection directly and empties the inner open and close steps, so base routines such as
 * ExecFromFile run on the same connection and the loaded data stays in place after they finish.
 */
using System;
using System.Web;

using System.Data;
using System.Data.SQLite;

using Lorvolin.Bus.AdminConsole.CameraDbSearch;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// MemDBアクセス制御
    /// </summary>
    public class DBMemAccess : DBAccess
    {
        /// <summary>
        /// A separate copy of the version id, since DBAccess.DB_ver is private to that class.
        /// </summary>
        const int DB_ver = 1;

        /// <summary>
        /// Passing an empty path makes the base getDbConnect return null, which is why getDbConnect
        /// is overridden below.
        /// </summary>
        public DBMemAccess() : base(string.Empty)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
            {
                DataSource      = ":memory:",
                Version         = 3,
                LegacyFormat    = false,
                SyncMode        = SynchronizationModes.Normal,
                JournalMode     = SQLiteJournalModeEnum.Wal
            };
            this.m_objDBConn = new SQLiteConnection(builder.ToString());
            // The connection is opened here and never closed in this class; an in-memory SQLite
            // database lasts only while its connection is open.
            this.m_objDBConn.Open();
        }

        protected override SQLiteConnection getDbConnect()
        {
            return this.m_objDBConn;
        }

        /// <summary>
        /// Same lookup as DBAccess.getDBInfo but on the shared connection, without opening or
        /// closing it, and starting from an empty string, so no match gives "" rather than null.
        /// </summary>
        public override string getDBInfo()
        {
            string strDBInfo = string.Empty;
            using (SQLiteCommand cmd = this.m_objDBConn.CreateCommand())
            {
                cmd.CommandText = "Select * from t_db_info Where id_info = " + DBMemAccess.DB_ver.ToString();
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        strDBInfo = reader["info_data"].ToString();
                    }
                }
            }
            return strDBInfo;
        }

        public override void SelectDB(DataTable _objDt, string _strSelect)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_strSelect, this.m_objDBConn))
            {
                using (SQLiteDataAdapter objAdapter = new SQLiteDataAdapter(cmd))
                {
                    _objDt.Clear();   // 注意3
                    objAdapter.Fill(_objDt);
                }
            }
        }

        public override int Exec(string _strExec)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_strExec, this.m_objDBConn))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    // A failure returns the exception's hash code, or -1 when that is 0, so any
                    // nonzero result means failure and its value carries no error meaning.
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


        //--- inner Funcs ---//

        public override void innerDBOpen()
        {
            // Empty, so ExecFromFile does not replace m_objDBConn; m_iInner stays false, and Exec
            // and SelectDB here already use the shared connection either way.
            return;
        }

        public override void innerDBClose()
        {
            // Empty so the connection stays open after ExecFromFile and the loaded data is kept.
            return;
        }

        public override int innerExec(string _strExec)
        {
            return this.Exec(_strExec);
        }

        public override void innerSelectDB(DataTable _objDt, string _strSelect)
        {
            this.SelectDB(_objDt, _strSelect);
        }
    }
}
