/*
 * Copies every user table of the connected SQLite database into one DataSet. Both public methods
 * run the same loader and differ only in the connection they are given.
 */
using System.Data;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// リカバリー情報：データベースの全テーブルの内容（取得できなければ null）
    /// </summary>
    public class SqlRecoveryInfo : System.ComponentModel.Component
    {
        /// <summary>取得したテーブル群</summary>
        public DataSet RecoveryInfo { get; private set; }

        /// <summary>ASDB（asdb.db）の全テーブルを取得する</summary>
        public void GetASDBRecoveryInfo(SQLiteDBConnection connection)
        {
            RecoveryInfo = LoadAllTables(connection);
        }

        /// <summary>ASTLDB（接続先のデータベース）の全テーブルを取得する</summary>
        public void GetASTLDBRecoveryInfo(SQLiteDBConnection connection)
        {
            RecoveryInfo = LoadAllTables(connection);
        }

        private static DataSet LoadAllTables(SQLiteDBConnection connection)
        {
            // sqlite_master describes the connection's main database. Names starting with sqlite_
            // are SQLite's own tables and are skipped.
            DataSet names = connection.ExecLoadTable("TABLES", "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'");
            if (names == null) return null;
            DataSet result = new DataSet("RecoveryInfo");
            foreach (DataRow row in names.Tables[0].Rows)
            {
                string table = (string)row[0];
                // A table name can't be a parameter; it comes from sqlite_master and is quoted.
                DataSet data = connection.ExecLoadTable(table, "SELECT * FROM \"" + table.Replace("\"", "\"\"") + "\"");
                // If any one table fails to load, the tables already merged are discarded and
                // RecoveryInfo becomes null.
                if (data == null) return null;
                // Each loaded table is added to the result by name.
                result.Merge(data);
            }
            return result;
        }
    }
}
