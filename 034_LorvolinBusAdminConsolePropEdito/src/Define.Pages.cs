/*
 * Numeric identifiers shared by the property editor's pages and controller: item ids for the list
 * and alarm pages, ids and heading word ids for the mail, notification, NTP, user and system
 * pages, setting keys, and int constants copied from CompressMode, ActionMode,
 * PropEditorNV_EventID and DialogResult. ProListBoxView, ProListBoxViewForNon and
 * PrAlarmViewForNon together cover 61 to 147 with no value in two enums. Page ids start at 1001,
 * word ids at 9100001 and setting keys at 30001. The const int copies let callers compare int ids
 * and answers without casts.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 画面・ページの定義：ページの項目 ID、見出しの文言 ID、設定キー、画面とコントローラのイベント。
    /// </summary>
    public partial class Define
    {
        /// <summary>一覧ページ（スケジュール・録画設定・カメラ登録）の項目 ID：ItemN は ITEM_ID の N</summary>
        public enum ProListBoxView
        {
            /// <summary>
            /// Values run from 90 to 135 and then from 140 to 144; a cast such as (int)Item100
            /// gives 100 directly.
            /// </summary>
            Item90 = 90,
            Item91 = 91,
            Item92 = 92,
            Item93 = 93,
            Item94 = 94,
            Item95 = 95,
            Item96 = 96,
            Item97 = 97,
            Item98 = 98,
            Item99 = 99,
            Item100 = 100,
            Item101 = 101,
            Item102 = 102,
            Item103 = 103,
            Item104 = 104,
            Item105 = 105,
            Item106 = 106,
            Item107 = 107,
            Item108 = 108,
            Item109 = 109,
            Item110 = 110,
            Item111 = 111,
            Item112 = 112,
            Item113 = 113,
            Item114 = 114,
            Item115 = 115,
            Item116 = 116,
            Item117 = 117,
            Item118 = 118,
            Item119 = 119,
            Item120 = 120,
            Item121 = 121,
            Item122 = 122,
            Item123 = 123,
            Item124 = 124,
            Item125 = 125,
            Item126 = 126,
            Item127 = 127,
            Item128 = 128,
            Item129 = 129,
            Item130 = 130,
            Item131 = 131,
            Item132 = 132,
            Item133 = 133,
            Item134 = 134,
            Item135 = 135,
            /// <summary>
            /// 136 to 139 are skipped here because PrAlarmViewForNon holds them.
            /// </summary>
            Item140 = 140,
            Item141 = 141,
            Item142 = 142,
            Item143 = 143,
            Item144 = 144,
        }

        /// <summary>一覧ページ（スケジュール・録画設定一覧）の項目 ID：ItemN は ITEM_ID の N</summary>
        public enum ProListBoxViewForNon
        {
            /// <summary>
            /// Values run from 61 to 89 without gaps and end just below ProListBoxView's first
            /// value of 90.
            /// </summary>
            Item61 = 61,
            Item62 = 62,
            Item63 = 63,
            Item64 = 64,
            Item65 = 65,
            Item66 = 66,
            Item67 = 67,
            Item68 = 68,
            Item69 = 69,
            Item70 = 70,
            Item71 = 71,
            Item72 = 72,
            Item73 = 73,
            Item74 = 74,
            Item75 = 75,
            Item76 = 76,
            Item77 = 77,
            Item78 = 78,
            Item79 = 79,
            Item80 = 80,
            Item81 = 81,
            Item82 = 82,
            Item83 = 83,
            Item84 = 84,
            Item85 = 85,
            Item86 = 86,
            Item87 = 87,
            Item88 = 88,
            Item89 = 89,
        }

        /// <summary>アラームページの項目 ID：ItemN は ITEM_ID の N</summary>
        public enum PrAlarmViewForNon
        {
            /// <summary>
            /// 136 to 139 fill the gap in ProListBoxView, and 145 to 147 follow its last value of
            /// 144.
            /// </summary>
            Item136 = 136,
            Item137 = 137,
            Item138 = 138,
            Item139 = 139,
            Item145 = 145,
            Item146 = 146,
            Item147 = 147,
        }

        /// <summary>メール・通報・NTP・ユーザ・システム管理ページの項目 ID（ITEM_ID と重ならない番号）</summary>
        public enum PageItemID
        {
            /// <summary>
            /// Mail page ids take 1001 to 1022.
            /// </summary>
            IdMailInfo = 1001,
            IdMailIniUseRec1 = 1002,
            IdMailAddress = 1003,
            IdMailUserName = 1004,
            IdMailIntSendPort = 1005,
            IdMailSmtpSsv = 1006,
            IdMailPop3Ssv = 1007,
            IdMailAuthPass = 1008,
            IdMailSslType = 1009,
            IdMailDestinationGroup = 1010,
            /// <summary>
            /// Each destination group has three consecutive ids (name, use, image), so group n's
            /// name id is 1011 + 3 × (n − 1): group 3 gives 1017, and its image id is 1019.
            /// </summary>
            IdMailDestinationGroupName1 = 1011,
            IdMailDestinationGroupUse1 = 1012,
            IdMailDestinationGroupImage1 = 1013,
            IdMailDestinationGroupName2 = 1014,
            IdMailDestinationGroupUse2 = 1015,
            IdMailDestinationGroupImage2 = 1016,
            IdMailDestinationGroupName3 = 1017,
            IdMailDestinationGroupUse3 = 1018,
            IdMailDestinationGroupImage3 = 1019,
            IdMailDestinationGroupName4 = 1020,
            IdMailDestinationGroupUse4 = 1021,
            IdMailDestinationGroupImage4 = 1022,
            /// <summary>
            /// Alarm notification ids take 1023 to 1034.
            /// </summary>
            IdAlmNotifyInfo = 1023,
            IdAlmNotifyNwType = 1024,
            IdAlmNotifyType = 1025,
            IdAlmNotifyGroup = 1026,
            /// <summary>
            /// Group n is 1026 + n, so group 8 is 1034.
            /// </summary>
            IdAlmNotifyGroup1 = 1027,
            IdAlmNotifyGroup2 = 1028,
            IdAlmNotifyGroup3 = 1029,
            IdAlmNotifyGroup4 = 1030,
            IdAlmNotifyGroup5 = 1031,
            IdAlmNotifyGroup6 = 1032,
            IdAlmNotifyGroup7 = 1033,
            IdAlmNotifyGroup8 = 1034,
            /// <summary>
            /// NTP ids take 1035 to 1043.
            /// </summary>
            IdNtpInfo = 1035,
            IdNtpActMode = 1036,
            IdNtpPriNtpSrvIp = 1037,
            IdNtpSecNtpSrvIp = 1038,
            IdNtpAutoCorrectInfo = 1039,
            IdNtpCorrectTimeLimt = 1040,
            IdNtpCorrectTimeInterval = 1041,
            IdNtpSrvDelayCorrectInterval = 1042,
            IdNtpSrvDelayCorrect = 1043,
            /// <summary>
            /// User ids take 1044 to 1089, the largest block.
            /// </summary>
            IdUserNumInfo = 1044,
            IdUserNum = 1045,
            IdUserNit = 1046,
            IdUserNeId = 1047,
            IdUserFactoryDflGroup = 1048,
            IdUserFactoryDflBright = 1049,
            IdUserFactoryDflStart = 1050,
            IdUserFactoryDflAootm = 1051,
            IdUserMgmtEnableAdm = 1052,
            IdUserMgmtEnableCntr = 1053,
            IdUserMgmtEnableDsp = 1054,
            IdUserMgmtEnableExt1 = 1055,
            IdUserMgmtEnableExt2 = 1056,
            /// <summary>
            /// Unit n is 1057 + n, so unit 8 is 1065, and the single unit sits just before them at
            /// 1057.
            /// </summary>
            IdLiveUpdateTimerUnitSingle = 1057,
            IdLiveUpdateTimerUnit1 = 1058,
            IdLiveUpdateTimerUnit2 = 1059,
            IdLiveUpdateTimerUnit3 = 1060,
            IdLiveUpdateTimerUnit4 = 1061,
            IdLiveUpdateTimerUnit5 = 1062,
            IdLiveUpdateTimerUnit6 = 1063,
            IdLiveUpdateTimerUnit7 = 1064,
            IdLiveUpdateTimerUnit8 = 1065,
            IdUserCntMonitorGroup = 1066,
            IdUserListInfo = 1067,
            IdUserListNumMiniUser = 1068,
            IdUserListNumUser = 1069,
            IdUserListLevelGroupSel = 1070,
            IdUserListCameraGroupSel = 1071,
            IdUserListEntryInfo = 1072,
            IdUserListUse = 1073,
            IdUserAdminSetupNit = 1074,
            IdUserListNameMiniUser = 1075,
            IdUserListNeId = 1076,
            IdUserListLevelGroup = 1077,
            IdUserListLevelCameraGroup = 1078,
            IdUserListCodeMgmt = 1079,
            IdUserListCameraGroupInfo = 1080,
            IdUserListNote = 1081,
            IdUserAdminSetupInfo = 1082,
            /// <summary>
            /// IdUserAdminSetupNeId and IdUserAdminSetupNeid differ only in the case of one letter;
            /// C# treats them as two members, 1083 and 1084.
            /// </summary>
            IdUserAdminSetupNeId = 1083,
            IdUserAdminSetupNeid = 1084,
            IdUserAdminSetupLevelInfo = 1085,
            IdUserAdminSetupLevelGroup = 1086,
            IdUserAdminSetupLevefCameraGroup = 1087,
            IdUserAdminSetupCntMonitorGroup = 1088,
            IdUserAdminSetupCodeMgmt = 1089,
            /// <summary>
            /// System cooperation ids take 1090 to 1096.
            /// </summary>
            IdSysCooperateInfo = 1090,
            IdSysLocalId = 1091,
            IdSysDefOutId = 1092,
            IdSysDefOutPortCode = 1093,
            IdSysAllOutPortCode = 1094,
            IdSysGrOutPortCode = 1095,
            /// <summary>
            /// 1096 is the highest page id, still far below the word ids.
            /// </summary>
            IdSysVseState = 1096,
        }

        /// <summary>メール・通報・NTP・ユーザ・システム管理ページの見出しの文言 ID（words_prop_editor.csv）</summary>
        public enum CLCommonWord
        {
            /// <summary>
            /// Word ids run from 9100001 to 9100068 in one unbroken sequence. There are fewer of
            /// them than page ids, and no fixed offset turns a page id into a word id.
            /// </summary>
            SMailName = 9100001,
            SMailIniUseRec = 9100002,
            SMailAddress = 9100003,
            SMailUserName = 9100004,
            SMailIntSendPort = 9100005,
            SMailSmtpService = 9100006,
            SMailPop3Service = 9100007,
            SMailAuthPass = 9100008,
            SMailSslType = 9100009,
            SMailDestinationGroup = 9100010,
            SMailDmailName = 9100011,
            SMailUse = 9100012,
            SMailAttachImage = 9100013,
            SAlmNotifyName = 9100014,
            SAlmNotifyNwType = 9100015,
            SAlmNotifyType = 9100016,
            SAlmNotifyGroup = 9100017,
            SNtpName = 9100018,
            SNtpServiceStatus = 9100019,
            SNtpPriNtpSrvIp = 9100020,
            SNtpSecNtpSrvIp = 9100021,
            SNtpAutoCorrectInfo = 9100022,
            SNtpCorrectTimeLimt = 9100023,
            SNtpLimitInterval = 9100024,
            SNtpSrvDelayCorrectInterval = 9100025,
            SNtpSrvDelayCorrect = 9100026,
            SUserNum = 9100027,
            SUserNumUer = 9100028,
            SUserNeId = 9100029,
            SUserCmdGroup = 9100030,
            SUserMoBright = 9100031,
            SUserStartupTime = 9100032,
            SUserOnemTime = 9100033,
            SUserAdminState = 9100034,
            SUserManageState = 9100035,
            SUserMonitorState = 9100036,
            SUserOnemTimeEx = 9100037,
            SUserMgmtStateExt1 = 9100038,
            SUserMgmtStateExt2 = 9100039,
            SUserLiveUpdatetimeMini = 9100040,
            /// <summary>
            /// Group n's word is 9100040 + n, so group 7 is 9100047.
            /// </summary>
            SUserLiveUpdatetimeGroup1 = 9100041,
            SUserLiveUpdatetimeGroup2 = 9100042,
            SUserLiveUpdatetimeGroup3 = 9100043,
            SUserLiveUpdatetimeGroup4 = 9100044,
            SUserLiveUpdatetimeGroup5 = 9100045,
            SUserLiveUpdatetimeGroup6 = 9100046,
            SUserLiveUpdatetimeGroup7 = 9100047,
            SUserLiveUpdatetimeMiniUser = 9100048,
            SUserListSp = 9100049,
            SUserList = 9100050,
            SUserListNameMini = 9100051,
            SUserListNeId = 9100052,
            SUserListLevelGroup = 9100053,
            SUserViewsGroup = 9100054,
            SUserListEntry = 9100055,
            SUserCodeManage = 9100056,
            SUserListCameraGroup = 9100057,
            SUserListNote = 9100058,
            SUserAdmin = 9100059,
            SUserNit = 9100060,
            SUserNeIdNew = 9100061,
            /// <summary>
            /// System cooperation words take 9100062 to 9100068.
            /// </summary>
            SSysCooperateName = 9100062,
            SSysLocalId = 9100063,
            SSysDefOutId = 9100064,
            SSysDefOutPortCode = 9100065,
            SSysAllOutPortCode = 9100066,
            SSysGrOutPortCode = 9100067,
            SSysVseState = 9100068,
        }

        /// <summary>メール・通報・NTP・ユーザページの設定キー（RecProperties のキー。NV の表にないキーは RET_NO_KEY）</summary>
        public static class PropertyKind
        {
            /// <summary>
            /// Keys run from 30001 to 30057 with no gaps.
            /// </summary>
            public const int PropMAIL_USE_REC_CAM_NAME = 30001;
            public const int PropMAIL_ADDRESS = 30002;
            public const int PropMAIL_USER_NAME = 30003;
            public const int PropMAIL_INT_SEND_PORT = 30004;
            public const int PropMAIL_SMTP_SERVICE = 30005;
            public const int PropMAIL_POP3_SERVICE = 30006;
            public const int PropMAIL_AUTH_PASS = 30007;
            public const int PropMAIL_SSL_TYPE = 30008;
            public const int PropMAIL_PROPERTY_GROUP = 30009;
            public const int PropMAIL_USE_GROUP = 30010;
            public const int PropMAIL_FILE_FLAG_GROUP = 30011;
            public const int PropNOTIFY_NW_TYPE = 30012;
            public const int PropNOTIFY_TYPE = 30013;
            public const int PropNOTIFY_GROUP = 30014;
            public const int PropNTP_ACT_MODE = 30015;
            public const int PropNTP_PRI_NTP_SRV_IP = 30016;
            public const int PropNTP_SEC_NTP_SRV_IP = 30017;
            public const int PropNTP_CORRECT_TIME_LIMT = 30018;
            public const int PropNTP_CORRECT_TIME_INTERVAL = 30019;
            public const int PropNTP_SRV_DELAY_CORRECT_INTERVAL = 30020;
            public const int PropNTP_SRV_DELAY_CORRECT = 30021;
            public const int PropUSER_NUM = 30022;
            public const int PropUSER_NUM_NAME = 30023;
            public const int PropENTRY_USER = 30024;
            public const int PropUSER_LIST_NAME = 30025;
            public const int PropUSER_NEWID = 30026;
            public const int PropUSER_LEVEL1_DEF_GROUP = 30027;
            public const int PropUSER_LEVEL1_DEF_BRITE = 30028;
            public const int PropUSER_LEVEL1_DEF_START = 30029;
            /// <summary>
            /// Group n's key is 30029 + n, so group 7 is 30036.
            /// </summary>
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP1 = 30030;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP2 = 30031;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP3 = 30032;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP4 = 30033;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP5 = 30034;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP6 = 30035;
            public const int PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP7 = 30036;
            public const int PropUSER_LEVEL2_MAX_MONITOR = 30037;
            public const int PropUSER_LEVEL2_DEF_GROUP = 30038;
            public const int PropUSER_LEVEL2_CAMERA_GROUP = 30039;
            public const int PropUSER_LIST_NEID = 30040;
            public const int PropUSER_NUM_ID = 30041;
            public const int PropUSER_ADMIN_DEF_GROUP = 30042;
            public const int PropUSER_ADMIN_CAMERA_GROUP = 30043;
            /// <summary>
            /// System keys take 30044 to 30049.
            /// </summary>
            public const int PropLOCAL_ID = 30044;
            public const int PropDEF_OUT_ID = 30045;
            public const int PropDEF_OUT_PORT_CODE = 30046;
            public const int PropALL_OUT_PORT_CODE = 30047;
            public const int PropGR_OUT_PORT_CODE = 30048;
            public const int PropVSE_STATE = 30049;
            /// <summary>
            /// Each of these keys is followed by its _NV3 counterpart, so the _NV3 key is always
            /// the plain key plus 1, for example 30050 and 30051.
            /// </summary>
            public const int PropADVREC_COMMON_REC_RESOLVE = 30050;
            public const int PropADVREC_COMMON_REC_RESOLVE_NV3 = 30051;
            public const int PropADVREC_COMMON_REC_RATE = 30052;
            public const int PropADVREC_COMMON_REC_RATE_NV3 = 30053;
            public const int PropADVREC_COMMON_REC_QUALITY = 30054;
            public const int PropADVREC_COMMON_REC_QUALITY_NV3 = 30055;
            public const int PropADVREC_COMMON_REC_AUDIO = 30056;
            public const int PropADVREC_COMMON_REC_AUDIO_NV3 = 30057;
        }

        /// <summary>圧縮形式（ビット：対応カメラの Compression は和）</summary>
        public enum Compress : int
        {
            /// <summary>
            /// Members take CompressMode's values, so a cast between the two enums keeps the
            /// number.
            /// </summary>
            MJPEG = CompressMode.MJPEG,
            H264 = CompressMode.H264,
        }

        /// <summary>
        /// The same values as int constants, which can be used directly as case labels in a switch
        /// on an int compression value.
        /// </summary>
        public const int CompressMode_MJPEG = (int)CompressMode.MJPEG;
        public const int CompressMode_H264 = (int)CompressMode.H264;

        /// <summary>メイン画面の動作モード：単体起動（メニュー・ツールバーあり）</summary>
        public const int ActMode_Main = (int)ActionMode.Edit;

        /// <summary>メイン画面からコントローラへのイベント（PropEditorNVMainModel.EventIds の値）</summary>
        public const int EVENT_PROP_SAVE_CONFIRM = (int)PropEditorNV_EventID.PropEditorNVMainView_Closing;
        /// <summary>
        /// Each event constant is the int of one PropEditorNV_EventID member, so an event id held
        /// as an int compares without a cast. Closing maps to the save-confirm event and
        /// ClosingSave to the save-completed event.
        /// </summary>
        public const int EVENT_PROP_SAVE = (int)PropEditorNV_EventID.PropEditorNVMainView_ToolBarSave;
        public const int EVENT_PROP_SAVE_COMPLETED = (int)PropEditorNV_EventID.PropEditorNVMainView_ClosingSave;
        public const int EVENT_PROP_NEW_FILE = (int)PropEditorNV_EventID.PropEditorNVMainView_ToolBarNew;
        public const int EVENT_PROP_OPEN = (int)PropEditorNV_EventID.PropEditorNVMainView_ToolBarOpen;

        /// <summary>保存確認の答え（ResultInt）</summary>
        public const int RET_YES = (int)DialogResult.Yes;
        /// <summary>
        /// These equal the int values of DialogResult, so a dialog answer cast to int compares
        /// directly.
        /// </summary>
        public const int RET_NO = (int)DialogResult.No;
        public const int RET_CANCEL = (int)DialogResult.Cancel;

        /// <summary>ユーザーのレベル</summary>
        public static class UserLevel
        {
            /// <summary>
            /// Admin is level 1.
            /// </summary>
            public const int Admin = 1;
        }

        /// <summary>ユーザーの権限（和で組み合わせる）</summary>
        public static class UserAuthority
        {
            /// <summary>
            /// Controller and Editor are separate bits, so their sum 3 grants both, and (authority
            /// &amp; Editor) != 0 tests one of them: 3 &amp; 2 gives 2.
            /// </summary>
            public const int Controller = 1;
            public const int Editor = 2;
        }

        /// <summary>ページのコントロールからのイベント</summary>
        public static class CTRL_ID
        {
            /// <summary>
            /// The int of the open-edit event from the recording setting list view.
            /// </summary>
            public const int RECORDING_SETTING_ROW = (int)PropEditorNV_EventID.PageRecordingSettingListView_OpenEdit;
        }
    }
}
