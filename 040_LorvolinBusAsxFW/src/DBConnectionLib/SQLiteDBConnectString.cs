/*
 * Maps a logical connection name to a SQLite database file under the common application-data
 * folder. It then holds the full connection string as a read-only SecureString.
 */
using System;
using System.IO;
using System.Security;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// SQLite接続文字列 (接続名 → データベースファイル)
    /// </summary>
    public class SQLiteDBConnectString
    {
        private readonly SecureString _connectionString = new SecureString();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionName">接続名 (TimeLineLocal, HDDSMARTInfoService, LogInfo, AlarmLog, それ以外は asdb)</param>
        public SQLiteDBConnectString(string connectionName)
        {
            string fileName;
            // Only four names are recognised. Any other name, null included, falls to the default,
            // so a mistyped name quietly opens asdb.db.
            switch (connectionName)
            {
                case "TimeLineLocal": fileName = "astldb.db"; break;
                case "HDDSMARTInfoService": fileName = "ashddInfo.db"; break;
                case "LogInfo": fileName = "asloginfo.db"; break;
                case "AlarmLog": fileName = "asalarmlog.db"; break;
                default: fileName = "asdb.db"; break;
            }
            // The path is rooted in CommonApplicationData, so every user of the machine opens the
            // same files. An example path is <CommonApplicationData>\Lorvolin\ASM300\db\astldb.db.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db", fileName);
            // Besides the file path, the string asks for SQLite version 3, turns on foreign keys,
            // and reads DateTime values back as UTC.
            foreach (char c in "Data Source=" + path + ";Version=3;foreign keys=true;DateTimeKind=Utc")
            {
                _connectionString.AppendChar(c);
            }
            // Made read-only so that callers sharing the instance through ConnectionString cannot
            // change it.
            _connectionString.MakeReadOnly();
        }

        /// <summary>
        /// 接続文字列
        /// </summary>
        public SecureString ConnectionString
        {
            // Returns the same instance each time, not a copy.
            get { return _connectionString; }
        }
    }

    /// <summary>
    /// SQLite エラーコード
    /// </summary>
    public enum SQLLiteErrorCodeEnum
    {
        /// <summary>データベースがロックされている</summary>
        SQLITE_BUSY = 5,
    }
}
