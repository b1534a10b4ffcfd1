/*
 * Works with a SQLite file whose tables are named by the constants below, reusing SQLiteAccess for
 * connections, statements and queries. Its one method reads the info row as an id and data pair.
 */
using System;
using System.Web;

using System.Data.SQLite;

using Lorvolin.Bus.AdminConsole.CameraDbSearch;


//2014.02.24
namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// DBアクセス制御
    /// </summary>
    public class DBDataFile : SQLiteAccess
    {
        //--- 共通定義 ---//

        //==================================//
        //  MemDBのテーブル情報             //
        //==================================//
        public const string DB_INFO = "t_db_info";
        public const string DB_COMMON_OPTION = "t_common_opt";
        public const string DB_DEVICE_DATA = "t_device_data";
        public const string DB_DEVICE_ITEM = "t_device_item";
        public const string DB_DEVICE_TREE = "t_device_tree";
        public const string DB_SCHE_DATA = "t_schedule_data";

        public DBDataFile(string _strDBFile)
            : base(_strDBFile)
        {
        }

        /// <summary>
        /// Returns a two-element array of id_info then info_data; the select has no filter, so with
        /// several rows the last one read wins, and with none both elements stay null.
        /// </summary>
        public virtual string[] getDBInfo()
        {
            string [] arrInfo = new string[2];
            using (SQLiteConnection objConn = getDbConnect())
            {
                objConn.Open();
                using (SQLiteCommand cmd = objConn.CreateCommand())
                {
                    cmd.CommandText = String.Format("Select id_info, info_data from {0};",DB_INFO);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            arrInfo[0] = reader["id_info"].ToString();
                            arrInfo[1] = reader["info_data"].ToString();
                        }
                    }
                }
                objConn.Close();
            }
            return arrInfo;
        }

    }
}
