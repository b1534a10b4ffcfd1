namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// 機器設定データの定義：カメラ機種 DB の項目名が名前で指す列挙。
    /// </summary>
    public class DevSettingData
    {
        /// <summary>機器アカウントの初期値（種類ごと。認証情報ファイルの初期値）</summary>
        public const string USERID_DEFAULT_CAMERA = "admin";
        public const string PASSWORD_DEFAULT_CAMERA = "12345";
        public const string USERID_DEFAULT_HCM = "admin";
        public const string PASSWORD_DEFAULT_HCM = "12345";
        public const string USERID_DEFAULT_RECORDER = "ADMIN";
        public const string PASSWORD_DEFAULT_RECORDER = "12345";
        public const string USERID_DEFAULT_OTHER = "manager";
        public const string PASSWORD_DEFAULT_OTHER = "manager";

        /// <summary>CGI の種類（t_category.cate_enum が名前で指す。値はカテゴリ ID）</summary>
        public enum eCGIKinds
        {
            eCGI_None = 0,
            eCGI_set_basic = 3,
            eCGI_set_imgmode = 5,
            eCGI_set_jpeg = 6,
            eCGI_set_h264 = 7,
            eCGI_set_h264_2 = 8,
            eCGI_set_stream = 11,
            eCGI_time = 17,
            eCGI_set_audio = 27,
        }

        /// <summary>機器プロパティ（t_item_kind.dev_property が名前で指す）</summary>
        public enum DeviceProperty
        {
            None = 0,
            Compression,
            Resolution,
            FrameRate,
            Quality,
            Bitrate,
            TimeZone,
        }
    }
}
