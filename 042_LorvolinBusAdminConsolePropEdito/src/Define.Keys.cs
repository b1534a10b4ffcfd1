/*
 * Declares integer keys and item IDs for the property editor, grouped by page. The partial Define
 * holds nested classes of RecProperties keys, while top-level classes and enums hold the DDNS
 * items, the event-detail items and the extended-page properties. Every value is written out
 * except in PROPERTY_LIST_NX, whose members count up from 1100. That enum is therefore the only
 * place where inserting or reordering members changes values.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// RecProperties のキー（設定項目の番号）。番号は SetRecProperties と CheckRecProperties_* が
    /// 使う番号に合わせる。
    /// </summary>
    public partial class Define
    {
        /// <summary>機種不明のカメラ（CameraID.Unknown）</summary>
        public const int CAMERA_TYPE_UNKNOWN_CAMERA = (int)CameraID.Unknown;

        /// <summary>録画スケジュール（スケジュール番号、時間帯の添字つき）</summary>
        public static class NvPage300_Schedule_Title_Param
        {
            public const int REC_DATE = 580;
            public const int REC_POST_TIME = 581;
            public const int REC_PRE_TIME = 582;
            public const int REC_START_HOUR = 583;
            public const int REC_START_MIN = 584;
            public const int REC_END_HOUR = 585;
            public const int REC_END_MIN = 586;
            public const int SCHEDULE = 587;
            public const int EVENT = 588;
            public const int RECORD_MAIL = 589;
            public const int RECORD_ALARM = 590;
        }

        /// <summary>カメラ（チャンネルの添字つき）</summary>
        public static class NvPage340_Camera_Title_Param
        {
            /// <summary>IPCamera Model Name（機種 ID）</summary>
            public const int CAMERA_MODEL_SETTING = 488;
            /// <summary>IPCamera IP Address</summary>
            public const int IP_ADDRESS = 489;
            public const int CAMERA_MIC_AUDIO = 525;
            public const int AI_PAIR = 526;
            public const int AI_PAIR_CH = 527;
        }

        /// <summary>ユーザ登録（管理者は添字 0）</summary>
        public static class NvPage600_Regist_And_Category_Param
        {
            public const int USER_NAME = 670;
            public const int USER_REGIST = 672;
            public const int VIDEO_USER = 673;
            /// <summary>
            /// The admin keys 665 to 669 are numbered below the user keys 670 to 673, and 671
            /// belongs to no constant in this class.
            /// </summary>
            public const int ADMIN_NAME = 665;
            public const int ADMIN_PASS = 666;
            public const int ADMIN_REGIST = 667;
            public const int ADMIN_CATEGORY = 668;
            public const int ADMIN_USER_NO = 669;
        }

        /// <summary>顔認証</summary>
        public static class NvPage900_0_Face_Param
        {
            public const int FACE_CHECK = 555;
        }

        /// <summary>シーン</summary>
        public static class NvPage900_18_Scene_Param
        {
            public const int SCENE_FACE_CHECK = 933;
        }

        /// <summary>録画設定</summary>
        public static class NvPage900_22_RecordingSetting_Param
        {
            /// <summary>サブストリーム録画（ServerSetting_DecodingCamNum）</summary>
            public const int SUB_REC_FLAG = 937;
        }
    }

    /// <summary>DDNS ページの項目ID（SetRecProperties の番号：0x0172 → 604 DDNS）</summary>
    public static class DB_DefineDDNS
    {
        /// <summary>
        /// In decimal 0x0171 to 0x0177 are 369 to 375. That makes Nw_ddns (0x0172) equal to
        /// ItemID.DDNS_MODE (370), Nw_ddns_dyndns_domain (0x0176) equal to ItemID.DDNS_DEVICE_NAME
        /// (374), and 0x0171 and 0x0173 equal to TITLE_DDNS_CONFIG and DDNS_SERVER_URL.
        /// </summary>
        public const int Nw_ddns_setup = 0x0171;
        public const int Nw_ddns = 0x0172;
        public const int Nw_ddns_viewnet_url = 0x0173;
        public const int Nw_ddns_viewnet_referer = 0x0174;
        public const int Nw_ddns_viewnet_interval = 0x0175;
        public const int Nw_ddns_dyndns_domain = 0x0176;
        public const int Nw_ddns_dyndns_interval = 0x0177;
    }

    /// <summary>
    /// イベント詳細ページの項目ID（SetRecProperties の番号：212→563、214→564、215→565、
    /// 221→1012 緊急録画、222→1031 ONVIF イベント録画延長、223→936、224→937 サブストリーム録画、
    /// 229→938、230→939）
    /// </summary>
    public enum PageDrcItemID
    {
        /// <summary>
        /// Values skip 219 and 226 to 228. Because each value is explicit, the gaps and the
        /// declaration order change nothing. PageData_No_PageEventAdvanced reuses the same numbers,
        /// for example EVEDEF_CAM and RecAction are both 212.
        /// </summary>
        RecAction = 212,
        Remark = 213,
        AlmMaskTime = 214,
        PortNo = 215,
        Remark2 = 216,
        OtherSetupTitle = 217,
        TempEnabb = 218,
        EmgRecTitle = 220,
        EmgRecording = 221,
        EveRecExtend = 222,
        EmgRecTime = 223,
        SubStmRec = 224,
        SubStmRecEnable = 225,
        FixPreRate = 229,
        FixBitRate = 230,
    }

    /// <summary>拡張ページ（業務・セキュリティ・接続・暗号化）のプロパティ番号</summary>
    public static class PropertyListNX
    {
        public enum PROPERTY_LIST_NX
        {
            /// <summary>
            /// Each later member is one more than the one before it, so PL_REC_ID is 1101 and
            /// PL_CAM_ENCRYPT_ALGORITHM is 1117. Inserting a member before PL_CAM_NO would move
            /// PL_CAM_NO from 1111 to 1112 and shift every member after it as well.
            /// </summary>
            PL_REC_ID_LIST = 1100,
            PL_REC_ID,
            PL_LIVE_LOCATION,
            PL_REC_IMAGE,
            PL_DATA_SIZE_TRANS,
            PL_TRANS_IMAGE,
            PL_HIGH_IMAGE_MODE,
            PL_PSM_AUTH_METHOD,
            PL_CERTIFICATE_ID,
            PL_MANAGE_TSL_CERT,
            PL_FD_PRIORITY,
            PL_CAM_NO,
            PL_IP_ADDR,
            PL_SECURITY_MODE,
            PL_PORT_NO,
            PL_RECORD_PASSWORD,
            PL_ENCRYPT_ALGORITHM,
            PL_CAM_ENCRYPT_ALGORITHM,
        }
    }
}
