/*
 * Names of the camera model database tables and the values of the model attribute column, kept as
 * constants.
 */
namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// カメラ機種 DB のテーブル名と機種属性（t_models.attrib）の値。
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// As const fields, these values are compiled into every assembly that references them, so
        /// changing one requires rebuilding those assemblies.
        /// </summary>
        public const string DB_TABLE_MODELS = "t_models";
        public const string DB_TABLE_VERSION = "t_version";
        public const string DB_TABLE_PATTERN = "t_pattern";
        public const string DB_TABLE_ITEM_DATA = "t_item_data";
        public const string DB_TABLE_ITEM_KIND = "t_item_kind";
        public const string DB_TABLE_CATEGORY = "t_category";
        public const string DB_TABLE_CAPACITY = "t_capacity";
        public const string DB_TABLE_CAPA_BITRATE = "t_capa_bitrate";
        public const string DB_TABLE_CAPA_CONV = "t_capa_conv";
        public const string DB_TABLE_RESOL_CONV = "t_resol_conv";
        public const string DB_TABLE_TIMEZONE = "t_time_zone";
        public const string DB_TABLE_TZ_SELECT = "t_tz_select";

        // 機種属性：認証だけ / 設定までできる。DB 上非対応・版の不一致のときは *_TO_* に読み替える。
        public const int MDL_ATTRIB_SUPPORTED_AUTH = 1;
        public const int MDL_ATTRIB_SUPPORTED_SETUP = 2;
        public const int MDL_ATTRIB_UNSUPPORTED_AUTH = 3;
        public const int MDL_ATTRIB_UNSUPPORTED_SETUP = 4;
        /// <summary>
        /// Each *_TO_* value is its plain counterpart plus 10. SUPPORTED_AUTH 1 becomes
        /// SUPPORTED_TO_AUTH 11, and UNSUPPORTED_SETUP 4 becomes UNSUPPORTED_TO_SETUP 14.
        /// </summary>
        public const int MDL_ATTRIB_SUPPORTED_TO_AUTH = 11;
        public const int MDL_ATTRIB_SUPPORTED_TO_SETUP = 12;
        public const int MDL_ATTRIB_UNSUPPORTED_TO_AUTH = 13;
        public const int MDL_ATTRIB_UNSUPPORTED_TO_SETUP = 14;
    }
}
