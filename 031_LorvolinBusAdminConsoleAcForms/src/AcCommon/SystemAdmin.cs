/*
 * Groups the enumerations shared across the tool: model categories, per-category model lists,
 * device kinds, recorder model numbers, progress states and sales destinations. Some enums declare
 * extra members with the same number so that different spellings compare equal. Int fields such as
 * DevType store these numbers, so changing a value changes what stored data means.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 管理ツールの機種・仕向け・状態の列挙。機種の列挙はカメラ機種 DB の t_models.enum_name が名前で指す。
    /// </summary>
    public static class SystemAdmin
    {
        /// <summary>機種の大分類</summary>
        public enum ModelEnumType
        {
            MODEL_BK_CAMERA = 0,
            MODEL_BK_RECORDER,
            MODEL_BK_ENCODER,
            MODEL_BK_DECODER,
            MODEL_MNO_SWITCH,
            /// <summary>
            /// MODEL_ENUM_MAX follows the last category, so its value, 5, equals the number of
            /// categories before it.
            /// </summary>
            MODEL_ENUM_MAX,
        }

        /// <summary>カメラ（エンコーダ・マイクを含む）機種</summary>
        public enum ModelCamera
        {
            MODEL_CAM_UNKNOWN = 0,
            MODEL_CAM_BOX_HD,
            MODEL_CAM_DOME_4K,
            MODEL_CAM_FISHEYE,
        }

        /// <summary>レコーダー機種</summary>
        public enum ModelRecorder
        {
            MODEL_REC_UNKNOWN = 0,
            /// <summary>
            /// With UNKNOWN at 0, NX100 is 1 here, while the first entry of DeviceInfoBasic's
            /// recorder name table has index 0.
            /// </summary>
            MODEL_REC_NX100,
            MODEL_REC_NX200,
            MODEL_REC_NX300,
            MODEL_REC_NX400,
        }

        /// <summary>スイッチ機種</summary>
        public enum ModelMNO
        {
            MODEL_MNO_UNKNOWN = 0,
        }

        /// <summary>機器の種類（DeviceInfoBasic.DevType の値）。呼び出し側の綴りは同じ値の別名。</summary>
        public enum eSaDeviceKinds
        {
            None = -1,
            Recorder = 0,
            DEV_TYPE_RECORDER = Recorder,
            Camera = 1,
            Encoder = 2,
            Decorder = 3,
            PP20 = 4,
        }

        /// <summary>レコーダーの機種番号（eSaDeviceKinds.Recorder の ModelNo）</summary>
        public enum eSaDevModelNo
        {
            /// <summary>
            /// 10 is the index of the last of the eleven entries in DeviceInfoBasic's recorder name
            /// table.
            /// </summary>
            REC_DMR_XE300 = 10,
        }

        /// <summary>進捗画面・Ping 結果の機器状態</summary>
        public enum eProgressDeviceStates
        {
            Start = 0,
            End,
            /// <summary>
            /// STATE_ONLINE and STATE_OFFLINE follow Start and End as 2 and 3.
            /// </summary>
            STATE_ONLINE,
            STATE_OFFLINE,
        }

        /// <summary>仕向け。呼び出し側の綴りは同じ値の別名。</summary>
        public enum CountryDestinationTypes
        {
            None = 0,
            Japan = 1,
            Dest_Japan = Japan,
            NorthAmerica = 2,
            DEST_USA = NorthAmerica,
            EU = 3,
            Pal = EU,
            China = 4,
            Dest_China = China,
            HotelChina = 5,
            General = 6,
            Generic = General,
            /// <summary>
            /// DEBUG is set to 99, apart from the consecutive values 0 to 6.
            /// </summary>
            DEBUG = 99,
        }
    }
}
