/*
 * Decides at construction whether one of three SQLite database files under the common application
 * data folder is damaged, and if so restores it from the matching .bak file. The constructor picks
 * the pair of paths, runs Check, and only when Check reports damage runs Recovery, which copies
 * the backup over the file and then calls Check again on the copy. Both helpers return true for
 * failure. The outcome is left in State as one of the three public constants.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Data;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Checks a database file and restores it from its backup when it is damaged.
    /// </summary>
    public class DBDatafileRecovery
    {
       
        /// <summary>
        /// The last two members are aliases, so SNSYBOL equals ASDB and HDDInfo equals ASHDDINFODB,
        /// and the switch in the constructor handles them through the same cases.
        /// </summary>
        public enum DBFileType
        {
           ASDB = 0,
           ASTLDB,
           ASHDDINFODB,
           // Spellings of the ASDB service (033) and the HDD SMART service (003)
           SNSYBOL = ASDB,
           HDDInfo = ASHDDINFODB
        }


        public DBDatafileRecovery(DBFileType dbType)
        {
            // The switch has no default, so a value outside the enum leaves both paths empty.
            switch (dbType)
            {
                case DBFileType.ASDB:
                    _dbPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\asdb.db";
                    _recovPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\asdb.bak"; 
                    break;
                case DBFileType.ASTLDB:
                    _dbPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\astldb.db";
                    _recovPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\astldb.bak"; 
                    break;
                case DBFileType.ASHDDINFODB:
                    _dbPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\ashddInfo.db";
                    _recovPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\ashddInfo.bak"; 
                    break;
                   
            }

            {
                // When Check finds no damage, _state keeps its initial DBFileOK. Example: a
                // damaged asdb.db with a healthy asdb.bak gives Check true, then Recovery false,
                // so State becomes 1.
                if (Check())         // Check for file error
                {
                    // Recovery returns true when the restore failed, so the true branch is the
                    // error case.
                    if (Recovery())  // Call recovery DB backup
                    {
                        _state = DBFileRecoveryError;  //Error, can't recovery
                    }
                    else
                    {
                        _state = DBFileRecoveryOK;  // Recovery done
                    }
                }
            }
        }

        /// <summary>
        /// Check the state of DB
        /// </summary>
        private bool Check()
        {

            bool _error = false;
            // This is created up front so that the finally block has a connection to close even
            // when the builder or Open throws.
            SQLiteConnection sqlCon = new SQLiteConnection();

            DataTable tb = new DataTable();
            try
            {
                SQLiteConnectionStringBuilder csb = new SQLiteConnectionStringBuilder
                {
                    DataSource = _dbPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                sqlCon = new SQLiteConnection(csb.ToString());
                sqlCon.Open();

                // Reading the table list forces SQLite to read the file itself, so a damaged file
                // shows up here as an exception.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select name from sqlite_master where type='table'", sqlCon);
                da.Fill(tb);
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                int errcode = ex.ErrorCode;
                // Only these two codes mark the file as damaged. Any other SQLite error is logged
                // but still counts as a healthy file. Exceptions of other types are not caught
                // here.
                if (errcode == 11 || errcode == 26 )
                {
                    _error = true;
                        
                }
                else
                {
                    _error = false;   // Conenct for non-Error
                    
                }

                APLog.Print(
                            "DBDatafileCheck",
                             APLog.LogLevel.Error,
                             "Check() ex.Message=" + ex.Message.ToString() +
                             " ex.StackTrace=" + ex.StackTrace.ToString() +
                             " ex.Source=" + ex.Source.ToString()
                             );
            }
            finally
            {

                sqlCon.Close();
            }

            

            return _error;
        }

        private bool Recovery()
        {

            bool _rec = false;

            try
            {

                if (System.IO.File.Exists(_recovPath))
                {
                    // The file is deleted first because File.Copy without the overwrite flag fails
                    // when the target already exists.
                    System.IO.File.Delete(_dbPath);
                    System.IO.File.Copy(_recovPath, _dbPath);

                }
                else
                {
                    // With no backup the damaged file is kept, and this is reported as a failed
                    // restore.
                    return true;     //If ther is no backup file, Reove fail

                }


                // Checking the restored copy means a damaged backup is still reported as a failed
                // restore.
                _rec = Check();

            }
            catch
            {
                // Any failure while deleting, copying or re-checking counts as a failed restore.
                return true;
            }

            return _rec;

        }


        /// <summary>
        /// This keeps DBFileOK unless the constructor ran a restore.
        /// </summary>
        private int _state= DBFileOK;
        public int State { get { return _state; } }
        private string _dbPath = string.Empty;
        private string _recovPath = string.Empty;

        public const int DBFileOK = 0;
        public const int DBFileRecoveryOK = 1;
        public const int DBFileRecoveryError = 2;   
    }
}
