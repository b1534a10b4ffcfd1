namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// 機器設定データの定義：カメラ機種 DB の項目名が名前で指す列挙。
    /// </summary>
    public class DevSettingData
    {
        /// <summary>CGI の種類（t_category.cgi_kind が名前で指す）</summary>
        public enum eCGIKinds
        {
            eCGI_None = 0,
            eCGI_SetProduct,
            eCGI_SetImage,
            eCGI_SetNetwork,
            eCGI_SetTime,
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
