/*
 * Reads a settings database stored in a SQLite file given at construction, adding a version lookup
 * and table name constants to SQLiteAccess. getDBInfo gets its own connection through getDbConnect
 * on each call and closes it before returning, so no connection outlives the call. DBMemAccess
 * derives from this class and overrides both getDbConnect and getDBInfo.
 */
using System.Web;

using System.Data.SQLite;

using Lorvolin.Bus.AdminConsole.CameraDbSearch;

namespace Lorvolin.Bus.AdminConsole.dbAccess
{
    /// <summary>
    /// DBアクセス制御
    /// </summary>
    public class DBAccess : SQLiteAccess
    {
        public DBAccess(string _strDBFile)
            : base(_strDBFile)
        {
        }

        public virtual string getDBInfo()
        {
            // Stays null when no row matches, so callers get null rather than an empty string; the
            // DBMemAccess override starts from an empty string instead.
            string strDBInfo = null;

            using (SQLiteConnection objConn = getDbConnect())
            {
                objConn.Open();
                using (SQLiteCommand cmd = objConn.CreateCommand())
                {
                    // The id in the query is the constant DB_ver, 1, so only the info row with
                    // id_info 1 is read; the table name is written out rather than taken from
                    // DB_INFO.
                    cmd.CommandText = "Select * from t_db_info Where id_info = " + DBAccess.DB_ver.ToString();
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // If more than one row matched, each overwrites the last, so the value
                        // from the last row read is returned.
                        while (reader.Read())
                        {
                            strDBInfo = reader["info_data"].ToString();
                        }
                    }
                }
                objConn.Close();
            }

            return strDBInfo;
        }

        //--- 共通定義 ---//

        //==================================//
        //   ＤＢバージョン                 //
        //==================================//
        const int DB_ver = 1;

        //==================================//
        //  MemDBのテーブル情報             //
        //==================================//
        public const string DB_INFO = "t_db_info";
        /// <summary>
        /// Table names for building query text; DB_INFO names the same table that getDBInfo writes
        /// out in its query.
        /// </summary>
        public const string DB_ITEM_DATA = "t_item_data";
        public const string DB_ITEM_CGI = "t_item_cgi";
        public const string DB_MODELS = "t_models";
        public const string DB_VERSION = "t_version";
        public const string DB_CATEGORY = "t_category";
        public const string DB_ITEM_KIND = "t_item_kind";
        public const string DB_PATTERN = "t_pattern";
        public const string DB_CONDITION = "t_condition";
        public const string DB_PUT_CGI = "t_put_cgi";
        public const string DB_GET_CGI = "t_get_cgi";
        public const string DB_REC_CAMMODEL = "t_rec_cammodel";
        public const string DB_CAPACITY = "t_capacity";
        public const string DB_CAPA_BITRATE = "t_capa_bitrate";
        public const string DB_CAPA_CONV = "t_capa_conv";
        public const string DB_RESOL_CONV = "t_resol_conv";
        public const string DB_TIME_ZONE = "t_time_zone";
        public const string DB_TZ_SELECT = "t_tz_select";
    }
}
