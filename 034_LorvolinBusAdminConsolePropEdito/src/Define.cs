/*
 * Holds process-wide constants and a few settable static values, plus the integer enums the editor
 * uses for item numbers, size limits, model and release codes, and text identifiers. No method
 * here runs any logic. The types connect only through shared numbers and matching member names:
 * ModelKey strings match the prefixes of NvRecVersion names, ITEM_ID and WordIds reuse many of the
 * same names, and MaxValues pairs with MinValues by name. Several enums give one value more than
 * one name, so any numeric comparison treats those names as equal. The static fields that are not
 * constants start at 0 or false and keep whatever value was last assigned, for the whole process.
 */
using System;
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 共通定義クラス
    /// </summary>
    public partial class Define
    {
        /// <summary>
        /// With the constructor private, only code inside Define can create an instance. Every
        /// member shown is static or a nested type, so callers reach them as Define.X without an
        /// object.
        /// </summary>
        private Define()
        {
        }

        /// <summary>
        /// Shared by the whole process and starts at 0 until some code assigns it. Nothing here
        /// limits it, but MaxValues.RegCameraNv300 (32) and RegCameraNv250 (24) are the per-model
        /// camera counts it would be checked against.
        /// </summary>
        public static int RecCamNum = 0;
        /// <summary>
        /// Like RecCamNum, a writable static that starts at 0. MaxValues.FaceAlarmNv300 (2) and
        /// FaceAlarmNv250 (1) give the per-model counts that share its "Face" naming.
        /// </summary>
        public static int RecFaceNum = 0;

        /// <summary>
        /// A process-wide flag that starts false. Because it is a plain static field rather than a
        /// const, any assignment changes it for every reader that runs afterwards.
        /// </summary>
        public static bool IsEnhancedSecurity = false;

        /// <summary>
        /// These keys match the leading part of NvRecVersion member names. For example, "Nv3" + "V"
        /// + VersionKeyLatest gives "Nv3VLatest", a name Enum.Parse can resolve to 10001.
        /// </summary>
        public static string ModelKeyNV300 = "Nv3";
        public static string ModelKeyNV250 = "Nv2";
        /// <summary>
        /// Shared by both models: combined with either ModelKey it forms the name of the matching
        /// "Latest" NvRecVersion member, and it also fits the {0} slot of the LatestBin patterns.
        /// </summary>
        public static string VersionKeyLatest = "Latest";

        /// <summary>
        /// Composite format strings for string.Format with one argument in {0}. For example,
        /// string.Format(LatestBinNV300, VersionKeyLatest) yields "NV300_Latest.dat". A call that
        /// passes no argument throws a FormatException.
        /// </summary>
        public static string LatestBinNV300 = "NV300_{0}.dat";
        public static string LatestBinNV250 = "NV250_{0}.dat";

        /// <summary>
        /// Bare file names with no folder part, so the directory they are read from depends on how
        /// the caller builds the full path.
        /// </summary>
        public static string DBCreate = "PropEditorNV_Create.sql";
        public static string DBInsert = "PropEditorNV_Insert.sql";

        /// <summary>
        /// Display labels that share their suffixes with the CompressMode members: MJPEG (1) goes
        /// with "M-JPEG", H264 (2) with "H.264", and None (0) with the placeholder "--". No code
        /// here maps one to the other, so a new CompressMode value needs its own label.
        /// </summary>
        public static string CompressString_MJPEG = "M-JPEG";
        public static string CompressString_H264 = "H.264";
        public static string CompressString_None = "--";

        /// <summary>
        /// Thirty account names, all lowercase. An ordinal or default string comparison would not
        /// match "Root" against "root", so a caller that wants to catch any letter case must fold
        /// case itself. The field is not readonly, and arrays are mutable, so both the reference
        /// and its elements can be changed at run time.
        /// </summary>
        public static string[] ngUserList = new string[]
        {
            "root", "bin", "daemon", "ftp", "nobody", "sys", "adm", "tty", "disk", "lp",
            "sync", "shutdown", "halt", "operator", "mail", "news", "uucp", "kmem", "utmp", "shadow",
            "users", "nogroup", "all", "none", "hdusers", "guest", "man", "www", "sshd", "administrator"
        };

        /// <summary>
        /// The values run 0 to 4 with no gaps. Edit is the only member documented here.
        /// </summary>
        public enum ActionMode : int
        {
            /// <summary>
            /// Casting any int to ActionMode succeeds, but only 0 to 4 match a named member. For
            /// example, (ActionMode)7 is still a valid value and prints as "7".
            /// </summary>
            PSSCT = 0,
            PSICT = 1,
            ASM = 2,
            Debug = 3,
            /// <summary>単体起動（メニュー・ツールバーで新規・開く・保存を行う）</summary>
            Edit = 4,
        }

        /// <summary>
        /// Unknown is this enum's only named member.
        /// </summary>
        public enum CameraID : int
        {
            /// <summary>
            /// At 999999, this value lies far above the camera limits in MaxValues (32 and 24), so
            /// it cannot equal a camera number within those ranges.
            /// </summary>
            Unknown = 999999,
        }

        /// <summary>
        /// The numbering is 0, 1, 2 in the same order as the CompressString labels, so an array of
        /// those labels indexed by (int)mode would line up with it.
        /// </summary>
        public enum CompressMode : int
        {
            None = 0,
            MJPEG = 1,
            H264 = 2,
        }

        /// <summary>
        /// Three values, 0 to 2. The member names are kept as they stand.
        /// </summary>
        public enum FaceAlmBestShot : int
        {
            NWA_KIND_BSHOT_INV = 0,
            NWA_KIND_BSHOT_S = 1,
            NWA_KIND_BSHOT_S2 = 2,
        }

        /// <summary>
        /// A two-state value. Since NormalCam is 0, default(FaceAlmCamFlg) and a zero-filled field
        /// both read as NormalCam.
        /// </summary>
        public enum FaceAlmCamFlg : int
        {
            NormalCam = 0,
            FaceAlmCam = 1,
        }

        /// <summary>
        /// Numbers for the editor's items, mostly running 0 to 325 in declaration order. Every
        /// member has an explicit value, so reordering the lines does not renumber anything.
        /// </summary>
        public enum ITEM_ID : int
        {
            /// <summary>
            /// Because Dummy is 0, it is also default(ITEM_ID), the value an unassigned field or a
            /// new array element holds.
            /// </summary>
            Dummy = 0,
            DisplayFormat = 1,
            Date = 2,
            Time = 3,
            TimeZone = 4,
            SetTimeZone = 5,
            AutoTimeAdjustment = 6,
            SumTimeDispFormat = 7,
            SumTimeChange = 8,
            SumTimeSummerTime = 9,
            SumTimeMonth = 10,
            SumTimeDay = 11,
            SumTimeYear = 12,
            SumTimeHour = 13,
            SumTimeMinute = 14,
            SumTimeDayOfWeek = 15,
            SumTimeInTitle = 16,
            SumTimeOutTitle = 17,
            SumTimeInMonth = 18,
            SumTimeOutMonth = 19,
            SumTimeInDay = 20,
            SumTimeOutDay = 21,
            SumTimeInYear = 22,
            SumTimeOutYear = 23,
            SumTimeInHour = 24,
            SumTimeOutHour = 25,
            SumTimeInMinute = 26,
            SumTimeOutMinute = 27,
            SumTimeBulkInMonth = 28,
            SumTimeBulkOutMonth = 29,
            SumTimeBulkInWeek = 30,
            SumTimeBulkOutWeek = 31,
            SumTimeBulkInDayOfWeek = 32,
            SumTimeBulkOutDayOfWeek = 33,
            SumTimeBulkInHour = 34,
            SumTimeBulkOutHour = 35,
            SumTimeBulkInMinute = 36,
            SumTimeBulkOutMinute = 37,
            SumTimeBulkDescription = 38,
            SumTimeBulkUpdate = 39,
            Language = 40,
            CamRegTitle = 41,
            CamRegCamera = 42,
            CamRegModel = 43,
            CamRegModelFaceAlm = 44,
            CamRegModelDetectOnly = 45,
            CamRegModelUnknown = 46,
            CamRegAddress = 47,
            CamRegCompression = 48,
            CamRegUserName = 49,
            CamRegPassword = 50,
            CamRegPortNo = 51,
            CamRegModeAll = 52,
            CamRegCompressionAll = 53,
            CamRegEdit = 54,
            CamRegSave = 55,
            CamRegCancel = 56,
            ScheSchedule1 = 57,
            ScheSchedule2 = 58,
            ScheSchedule3 = 59,
            ScheSchedule4 = 60,
            ScheRecDayTitle = 61,
            ScheDayOfWeek = 62,
            ScheMon = 63,
            ScheTue = 64,
            ScheWed = 65,
            ScheThu = 66,
            ScheFri = 67,
            ScheSat = 68,
            ScheSun = 69,
            ScheTimeTable1 = 70,
            ScheTimeTable2 = 71,
            ScheOff = 72,
            ScheEventRec = 73,
            ScheEventRecTime = 74,
            SchePreRecTIme = 75,
            ScheScheduleRec = 76,
            ScheMail = 77,
            ScheAlarm = 78,
            ScheTimeFormat = 79,
            RecSettingListTitle = 80,
            RecSettingListCamera = 81,
            RecSettingListModel = 82,
            RecSettingListCompression = 83,
            RecSettingListResolution = 84,
            RecSettingListRate = 85,
            RecSettingListQuality = 86,
            RecSettingListAudio = 87,
            RecSettingListSchedule = 88,
            RecSettingListEdit = 89,
            // The recording-setting list page's names for items 80 to 89.
            RECORDING_SETTING_TITLE = 80,
            RECORDING_SETTING_CAM_DISPLAY = 81,
            RECORDING_SETTING_REC_ENABLE = 82,
            RECORDING_SETTING_CHANGE_CAM_FIELD = 83,
            RECORDING_SETTING_ASPECT = 84,
            RECORDING_SETTING_DIS_FPS = 85,
            RECORDING_SETTING_REC_FPS = 86,
            RECORDING_SETTING_RECORD = 87,
            RECORDING_SETTING_AUDIO = 88,
            RECORDING_SETTING_BUTTON_EDIT = 89,
            /// <summary>
            /// The numbering resumes at 90 after the aliases. A member added right after
            /// RECORDING_SETTING_BUTTON_EDIT without a value would take 89 + 1 = 90 and collide
            /// with RecSettingTitle, so new members need explicit numbers.
            /// </summary>
            RecSettingTitle = 90,
            RecSettingCameraTitle = 91,
            RecSettingModelTitle = 92,
            RecSettingCompressionTitle = 93,
            RecSettingBaseSetupTitle = 94,
            RecSettingResolutionTitle = 95,
            RecSettingRateTitle = 96,
            RecSettingQualityTitle = 97,
            RecSettingAudioTitle = 98,
            RecSettingScheduleSetupTitle = 99,
            RecSettingScheduleTitle = 100,
            RecSettingResolutionAll = 101,
            RecSettingRateAll = 102,
            RecSettingQualityAll = 103,
            RecSettingAudioAll = 104,
            RecSettingScheduleAll = 105,
            RecSettingSave = 106,
            RecSettingCancel = 107,
            RecSettingMicroFlg = 108,
            RecSettingFaceAlmFlg = 109,
            RecSettingUnknownFlg = 110,
            RecSettingModel = 111,
            RecSettingCompression = 112,
            RecSettingResolution = 113,
            RecSettingRate = 114,
            RecSettingQuality = 115,
            RecSettingAudio = 116,
            RecSettingSchedule = 117,
            AlarmNeedMONISpotSpotEvent = 118,
            AlarmActionTitle = 119,
            AlarmOutputDuration = 120,
            AlarmBuzzerDuration = 121,
            AlarmAutoResetTime = 122,
            AlarmMsgDisplay = 123,
            AlarmMainMonitorAction = 124,
            AlarmEventKind = 125,
            AlarmEventTermAlarm = 126,
            AlarmEventSiteAlarm = 127,
            AlarmEventCmdAlarm = 128,
            AlarmEventFaceAlarm = 129,
            AlarmEventDisp = 130,
            AlarmTermTitle = 131,
            AlarmTermAlarmMode = 132,
            AlarmTermAlarmLog = 133,
            AlarmTermTermTitle = 134,
            AlarmTermTermNoTitle = 135,
            AlarmTermCamRec = 136,
            AlarmTermPreset = 137,
            AlarmTermAlarmOut = 138,
            AlarmTermAlarmInt = 139,
            AlarmCamSiteTitle = 140,
            AlarmCamSiteAlarmMode = 141,
            AlarmCamSiteAlarmLog = 142,
            AlarmCamSiteCamTitle = 143,
            AlarmCamSiteCamNoTitle = 144,
            AlarmCamSiteCamRec = 145,
            AlarmCamSitePreset = 146,
            AlarmCamSiteAlarmOut = 147,
            AlarmCmdTitle = 148,
            AlarmCmdAlarmMode = 149,
            AlarmCmdAlarmLog = 150,
            AlarmCmdCamTitle = 151,
            AlarmCmdCamNoTitle = 152,
            AlarmCmdCamRec = 153,
            AlarmCmdPreset = 154,
            AlarmCmdAlarmOut = 155,
            AlarmIs2Ch = 156,
            AlarmToukeiMode = 157,
            AlarmFaceTitle = 158,
            AlarmFaceAlarmMode = 159,
            AlarmFaceAlarmLog = 160,
            AlarmFaceCamTitle = 161,
            AlarmFaceCamNoTitle = 162,
            AlarmFaceCamRec = 163,
            AlarmFaceAlarmOut = 164,
            AlarmFaceUseForm = 165,
            AlarmAdvCommRecMode = 166,
            AlarmAdvCommReMark = 167,
            AlarmAdvCommAlmHold = 168,
            AlarmAdvCommSiteAlarm = 169,
            MntMainCamTitle = 170,
            MntMainDisp = 171,
            MntMainPosition = 172,
            MntMainEdit = 173,
            MntMainEditCam = 174,
            MntMainEditCamTitle = 175,
            MntLiveLiveSequenceTitle = 176,
            MntLiveActionMode = 177,
            MntLiveAspectRatio = 178,
            MntLiveDuration = 179,
            MntLiveSelectCamTitle = 180,
            MntLiveCamrea = 181,
            MntLiveDisp = 182,
            MntSubDispSetting = 183,
            MntSubActionMode = 184,
            MntSubAspectRatio = 185,
            MntSubDuration = 186,
            MntSubSelectCamTitle = 187,
            MntSubSelectCam = 188,
            MntSubSelectCamDisp = 189,
            MntSubSecretView = 190,
            MntAdvAudioOutput = 191,
            MntAdvSelPanelTitle = 192,
            MntAdvSelPanel = 193,
            MntAdvOtherSetup = 194,
            MntAdvHighResol = 195,
            MntAdvAutoHide = 196,
            MntAdvStretchImages = 197,
            MntAdvWebDisp = 198,
            MntAdvDetectPowerOff = 199,
            MntAdvStopReceiving = 200,
            MntAdvHideSubMoni = 201,
            MntAdv4KMonitor = 202,
            MntAdvReEncoding = 203,
            NwBaseNetworkTitle = 204,
            NwBaseCamPcPort = 205,
            NwBasePcPort = 206,
            NwBaseIpAddress = 207,
            NwBaseSubnetMask = 208,
            NwBaseIpAddressPC = 209,
            NwBaseSubnetMaskPC = 210,
            NwBaseGatway = 211,
            NwBaseSpeed = 212,
            NwBaseDNSTitle = 213,
            NwBaseDNS = 214,
            NwBaseDNSPrimary = 215,
            NwBaseDNSSecondary = 216,
            NwBaseDNSDomain = 217,
            NwBaseOtherTitle = 218,
            NwBaseHttpPort = 219,
            NwBaseFtpPort = 220,
            NwBaseFtpAlter = 221,
            NwBaseInternetMode = 222,
            NwBaseDdnsTitle = 223,
            NwBaseDdns = 224,
            NwBaseDdnsViewnetURL = 225,
            NwBaseDdnsViewnetLink = 226,
            NwBaseDdnsViewnetInterval = 227,
            NwBaseDdnsDynDNSHostName = 228,
            NwBaseDdnsDynDNSInterval = 229,
            NwMailTitle = 230,
            NwMailSMTPSrvAddress = 231,
            NwMailSMTPSrvPort = 232,
            NwMailPOPSrvAddress = 233,
            NwMailAuthMode = 234,
            NwMailAuthUserName = 235,
            NwMailAuthPassword = 236,
            NwMailFromMailAddr = 237,
            NwMailSSL = 238,
            NwMailToMailAddrTitle = 239,
            NwMailToMailAddr1 = 240,
            NwMailToMailError1 = 241,
            NwMailToMailAlarm1 = 242,
            NwMailToMailAddr2 = 243,
            NwMailToMailError2 = 244,
            NwMailToMailAlarm2 = 245,
            NwMailToMailAddr3 = 246,
            NwMailToMailError3 = 247,
            NwMailToMailAlarm3 = 248,
            NwMailToMailAddr4 = 249,
            NwMailToMailError4 = 250,
            NwMailToMailAlarm4 = 251,
            NwPanaAlmTitle = 252,
            NwPanaAlmPort = 253,
            NwPanaAlmRetry = 254,
            NwPanaAlmToAddrTitle = 255,
            NwPanaAlmToAddr1 = 256,
            NwPanaAlmToAddr2 = 257,
            NwPanaAlmToAddr3 = 258,
            NwPanaAlmToAddr4 = 259,
            NwPanaAlmToAddr5 = 260,
            NwPanaAlmToAddr6 = 261,
            NwPanaAlmToAddr7 = 262,
            NwPanaAlmToAddr8 = 263,
            NwNtpSnmpNTPTitle = 264,
            NwNtpSnmpNTPAuto = 265,
            NwNtpSnmpNTPAddrPrimary = 266,
            NwNtpSnmpNTPAddrSecondary = 267,
            NwNtpSnmpSNMPTitle = 268,
            NwNtpSnmpSNMPCommunity = 269,
            NwNtpSnmpSNMPName = 270,
            NwNtpSnmpSNMPLocate = 271,
            NwNtpSnmpSNMPContact = 272,
            UserBaseAutoLoginList = 273,
            UserBaseTitle = 274,
            UserBaseAutoLogin = 275,
            UserBaseAutoLoginUser = 276,
            UserBaseEasyLogin = 277,
            UserBaseAutoLogout = 278,
            UserBaseNwTitle = 279,
            UserBaseNwUserAuth = 280,
            UserBaseLevelTitle = 281,
            UserBaseOpeContentTitle = 282,
            UserBaseAdminTitle = 283,
            UserBaseOperatorTitle = 284,
            UserBaseViewerTitle = 285,
            UserBaseLogoutTitle = 286,
            UserBaseLiveCtrl = 287,
            UserBaseCamCtrl = 288,
            UserBasePlaySrch = 289,
            UserBaseCopy = 290,
            UserBaseAlarmReset = 291,
            UserBaseErrorReset = 292,
            UserBaseSetup = 293,
            UserBaseCamView = 294,
            UserBaseCamNo = 295,
            UserEntryEditReg = 296,
            UserEntryTitle = 297,
            UserEntryUserName = 298,
            UserEntryPassword = 299,
            UserEntryUserLevel = 300,
            UserEntryStartMonitor = 301,
            UserEntryEditTitle = 302,
            UserEntryEditUserName = 303,
            UserEntryEditPassword = 304,
            UserEntryEditUserLevel = 305,
            UserEntryEditStartMonitor = 306,
            UserEntryEntry = 307,
            UserEntryEdit = 308,
            UserEntryDelete = 309,
            UserAdminTitle = 310,
            UserAdminUserName = 311,
            UserAdminPassword = 312,
            UserAdminPassword2 = 313,
            UserAdminLevelTitle = 314,
            UserAdminLevel = 315,
            UserAdminStartMonitor = 316,
            UserAdminUserList = 317,
            UserAdminEntry = 318,
            SysMngTitle = 319,
            SysMngErrorOut = 320,
            SysMngErrorBuzzer = 321,
            SysMngLinkError = 322,
            SysMngHDDHourMeter = 323,
            SysMngAutoDelete = 324,
            /// <summary>
            /// This is the last and highest ITEM_ID, so a table sized by item number needs 326
            /// slots (0 to 325).
            /// </summary>
            SysMngCamTimeAutoSet = 325,
        }

        /// <summary>
        /// Upper bounds that pair by name with MinValues. Dummy holds 0 so that default(MaxValues)
        /// is a named member.
        /// </summary>
        public enum MaxValues : int
        {
            Dummy = 0,
            /// <summary>
            /// Per-model limits: the NV300 entries are larger (32 cameras, 2 for face alarms) than
            /// the NV250 ones (24 and 1). The caller must choose the entry by model, since neither
            /// name carries an NvRecType value.
            /// </summary>
            RegCameraNv300 = 32,
            RegCameraNv250 = 24,
            CmdAlarm = 128,
            TermAlarm = 9,
            FaceAlarmNv300 = 2,
            FaceAlarmNv250 = 1,
            Level = 4,
            Users = 16,
            /// <summary>
            /// Paired with MinValues, UserName spans 5 to 14 and Password spans 5 to 8. A
            /// 5-character password therefore sits at the lower bound and a 9-character one exceeds
            /// the upper.
            /// </summary>
            UserName = 14,
            Password = 8,
            SummerTime = 10,
            /// <summary>
            /// Paired with MinValues.AlarmPreset, this gives the range 1 to 256. Zero falls outside
            /// it.
            /// </summary>
            AlarmPreset = 256,
        }

        /// <summary>
        /// Only three limits have a lower bound here. The others in MaxValues have no counterpart.
        /// </summary>
        public enum MinValues : int
        {
            UserName = 5,
            Password = 5,
            AlarmPreset = 1,
        }

        /// <summary>
        /// It holds the same two numbers as RecModelID, so (RecModelID)(int)type keeps the model
        /// when converting between the two enums.
        /// </summary>
        public enum NvRecType : int
        {
            NV300 = 20001,
            NV250 = 20002,
        }

        /// <summary>
        /// Two release series share this one enum and overlap numerically. A value on its own does
        /// not tell which model it belongs to, so it must be read together with an NvRecType.
        /// </summary>
        public enum NvRecVersion : int
        {
            /// <summary>
            /// NV300 releases are numbered 1 to 16 in ascending order, so a &gt;= comparison
            /// between two Nv3 members orders them by release.
            /// </summary>
            Nv3V102 = 1,
            Nv3V103 = 2,
            Nv3V110 = 3,
            Nv3V120 = 4,
            Nv3V121 = 5,
            Nv3V130 = 6,
            Nv3V140 = 7,
            Nv3V150 = 8,
            Nv3V160 = 9,
            Nv3V170 = 10,
            Nv3V180 = 11,
            Nv3V190 = 12,
            Nv3V200 = 13,
            Nv3V210 = 14,
            Nv3V220 = 15,
            Nv3V230 = 16,
            /// <summary>
            /// NV300 releases that pair with the other model's 1.30, 1.40 and 1.50 (the next NV300
            /// number), used by the Is_1x0AndOver checks.
            /// </summary>
            Nv3V131 = 7,
            /// <summary>
            /// Each alias equals the next NV300 release. Nv3V131 and Nv3V140 are both 7, so the
            /// test v &gt;= Nv3V131 gives the same result as v &gt;= Nv3V140.
            /// </summary>
            Nv3V141 = 8,
            Nv3V151 = 9,
            /// <summary>1.20 (both models) and the last 1.2x release.</summary>
            V120 = 4,
            /// <summary>
            /// VERSION12_2, N2_V1_2, Nv3V121 and Nv2V131 all equal 5. Which of these names
            /// Enum.ToString prints for 5 is not fixed.
            /// </summary>
            VERSION12_2 = 5,
            N2_V1_2 = 5,
            /// <summary>
            /// At 10001, Latest is greater than every numbered release, so v &gt;= any Nv3 release
            /// is true for it. A table indexed by version must treat it separately.
            /// </summary>
            Nv3VLatest = 10001,
            /// <summary>
            /// The NV250 series also runs 1 to 16, but its labels differ from NV300's below 1.70.
            /// For example, 2 is Nv3V103 in one series and Nv2V110 in the other.
            /// </summary>
            Nv2V100 = 1,
            Nv2V110 = 2,
            Nv2V111 = 3,
            Nv2V120 = 4,
            Nv2V131 = 5,
            Nv2V140 = 6,
            Nv2V150 = 7,
            Nv2V160 = 8,
            Nv2V161 = 9,
            /// <summary>
            /// From 10 upward the two series carry the same labels: Nv3V170 and Nv2V170 are both
            /// 10, through Nv3V230 and Nv2V230 at 16.
            /// </summary>
            Nv2V170 = 10,
            Nv2V180 = 11,
            Nv2V190 = 12,
            Nv2V200 = 13,
            Nv2V210 = 14,
            Nv2V220 = 15,
            Nv2V230 = 16,
            /// <summary>
            /// This member differs from Nv3VLatest (10001), so the two Latest values are the one
            /// place where the number alone identifies the model.
            /// </summary>
            Nv2VLatest = 10002,
        }

        /// <summary>
        /// It uses the same numbers as NvRecType, so values of the two enums can be compared after
        /// casting both to int.
        /// </summary>
        public enum RecModelID : int
        {
            NV300 = 20001,
            NV250 = 20002,
        }

        /// <summary>
        /// Text identifiers. Many names follow ITEM_ID, but not every ITEM_ID has one (CamRegTitle
        /// and MntLiveCamrea have none), and several here have no ITEM_ID counterpart. A lookup by
        /// name with Enum.Parse fails on those names.
        /// </summary>
        public enum WordIds : int
        {
            /// <summary>
            /// Zero is the default value, so an unset WordIds field reads as Dummy.
            /// </summary>
            Dummy = 0,
            FontName = 110000000,
            FontSize = 110000001,
            ToolTitle = 110000052,
            NV300 = 3100010,
            NV250 = 3100011,
            CamUnknown = 4000884,
            /// <summary>
            /// These Common_ entries have no ITEM_ID with the same name, so they can only be
            /// referenced directly.
            /// </summary>
            Common_Entry = 4000799,
            Common_Edit = 4000800,
            Common_Edit2 = 4000806,
            Common_Delete = 3000006,
            Common_Camera = 111310004,
            Common_Model = 4000777,
            Common_Address = 2251005,
            Common_Compression = 2221006,
            Common_UserName = 2251009,
            Common_Password = 2251010,
            Common_PortNo = 2251006,
            Common_Schedule = 111840013,
            Common_Save = 4000823,
            Common_Cancel = 4000796,
            DisplayFormat = 4000016,
            Date = 4000852,
            Time = 4000853,
            TimeZone = 4000021,
            SetTimeZone = 4000022,
            AutoTimeAdjustment = 4000027,
            SumTimeChange = 4000026,
            SumTimeSummerTime = 4000023,
            SumTimeMonth = 4000033,
            SumTimeDay = 4000034,
            SumTimeYear = 4000032,
            SumTimeHour = 4000035,
            SumTimeMinute = 4000036,
            SumTimeDayOfWeek = 4110009,
            SumTimeInTitle = 2212008,
            SumTimeOutTitle = 2212009,
            SumTimeBulkDescription = 4110008,
            SumTimeBulkUpdate = 4000271,
            Language = 4000031,
            /// <summary>
            /// The name here is CamRegistListTitle, while ITEM_ID uses CamRegTitle, so name-based
            /// matching between the two enums misses this pair.
            /// </summary>
            CamRegistListTitle = 2251001,
            ScheSchedule1 = 4200056,
            ScheSchedule2 = 4200057,
            ScheSchedule3 = 4001003,
            ScheSchedule4 = 4001004,
            ScheRecDayTitle = 4000139,
            ScheDayOfWeek = 4000140,
            ScheMon = 2100051,
            ScheTue = 2100052,
            ScheWed = 2100053,
            ScheThu = 2100054,
            ScheFri = 2100055,
            ScheSat = 2100056,
            ScheSun = 2100057,
            ScheTimeTable1 = 4000141,
            ScheTimeTable2 = 4000142,
            ScheOff = 4000143,
            ScheEventRec = 4000149,
            ScheEventRecTime = 4000160,
            SchePreRecTIme = 4000161,
            ScheScheduleRec = 4000148,
            ScheMail = 4000359,
            ScheAlarm = 4000360,
            RecSettingRecSetup = 4000170,
            RecSettingBaseSetup = 4000174,
            RecSettingScheduleTitle = 4000138,
            RecSettingResolution = 4000175,
            RecSettingRate = 4000176,
            RecSettingQuality = 4000177,
            RecSettingAudio = 4000178,
            AlarmActionTitle = 4000188,
            AlarmOutputDuration = 4000189,
            AlarmBuzzerDuration = 4000190,
            AlarmAutoResetTime = 4000191,
            AlarmMsgDisplay = 4000192,
            AlarmMainMonitorAction = 4000193,
            AlarmEventKind = 4200085,
            AlarmEventTermAlarm = 4000195,
            AlarmEventSiteAlarm = 4000196,
            AlarmEventCmdAlarm = 4000197,
            AlarmEventFaceAlarm = 4000198,
            AlarmEventDisp = 4200086,
            AlarmTermTitle = 4000199,
            /// <summary>
            /// Several names share this number (AlarmCamSiteAlarmMode, AlarmCmdAlarmMode,
            /// AlarmFaceAlarmMode and MntLiveActionMode), so they resolve to one identical text.
            /// Changing one of them here does not change the others.
            /// </summary>
            AlarmTermAlarmMode = 4000204,
            AlarmTermAlarmLog = 4200071,
            AlarmTermTermTitle = 4000209,
            AlarmTermTermNoTitle = 4000211,
            AlarmTermCamRec = 2231004,
            AlarmTermPreset = 4000213,
            AlarmTermAlarmOut = 4000214,
            AlarmTermAlarmInt = 4000215,
            AlarmCamSiteTitle = 4000200,
            AlarmCamSiteAlarmMode = 4000204,
            AlarmCamSiteAlarmLog = 4200071,
            AlarmCamSiteCamTitle = 4000210,
            AlarmCamSiteCamNoTitle = 2232005,
            AlarmCamSiteCamRec = 2232002,
            AlarmCamSitePreset = 4000213,
            AlarmCamSiteAlarmOut = 4000214,
            AlarmCmdTitle = 4000201,
            AlarmCmdAlarmMode = 4000204,
            AlarmCmdAlarmLog = 4200071,
            AlarmCmdCamTitle = 4001001,
            AlarmCmdCamNoTitle = 4200074,
            AlarmCmdCamRec = 2232002,
            AlarmCmdPreset = 4000213,
            AlarmCmdAlarmOut = 4000214,
            AlarmFaceTitle = 4000202,
            AlarmFaceAlarmMode = 4000204,
            AlarmFaceAlarmLog = 4200071,
            AlarmFaceCamTitle = 4000210,
            AlarmFaceCamNoTitle = 2232005,
            AlarmFaceCamRec = 6040105,
            AlarmFaceAlarmOut = 4000216,
            AlarmFaceUseForm = 4000238,
            AlarmAdvCommRecMode = 4000233,
            AlarmAdvCommReMark = 4000236,
            AlarmAdvCommAlmHold = 4000234,
            AlarmAdvCommSiteAlarm = 4000235,
            MntMainCamTitle = 4000330,
            MntMainDisp = 4000331,
            MntMainPosition = 4000332,
            MntMainEdit = 4000333,
            MntLiveLiveSequenceTitle = 4000241,
            MntLiveActionMode = 4000204,
            MntLiveAspectRatio = 6050058,
            MntLiveDuration = 4000336,
            MntLiveSelectCamTitle = 4000337,
            MntLiveDisp = 4000338,
            MntSubDispSetting = 6050032,
            MntSubSecretView = 4000339,
            MntAdvAudioOutput = 4000345,
            MntAdvSelPanelTitle = 4200036,
            MntAdvOtherSetup = 4000348,
            MntAdvHighResol = 4000350,
            MntAdvAutoHide = 4000349,
            MntAdvStretchImages = 4000355,
            MntAdvWebDisp = 4000356,
            MntAdvDetectPowerOff = 4200037,
            MntAdvStopReceiving = 4200038,
            MntAdvHideSubMoni = 4200039,
            MntAdv4KMonitor = 4200110,
            MntAdvReEncoding = 4200111,
            NwBaseNetworkTitle = 4000368,
            NwBaseCamPcPort = 4200054,
            NwBasePcPort = 4200055,
            NwBaseIpAddress = 4000370,
            NwBaseSubnetMask = 4000371,
            NwBaseGatway = 4000372,
            NwBaseSpeed = 4000373,
            NwBaseDNSTitle = 4000374,
            NwBaseDNS = 4000375,
            NwBaseDNSPrimary = 4000376,
            NwBaseDNSSecondary = 4000377,
            NwBaseDNSDomain = 4000378,
            NwBaseOtherTitle = 4000348,
            NwBaseHttpPort = 4000383,
            NwBaseFtpPort = 4000384,
            NwBaseFtpAlter = 4000435,
            NwBaseInternetMode = 4000441,
            /// <summary>
            /// This entry has no ITEM_ID. The item NwBaseInternetMode exists only once, so code
            /// that wants this text must choose between the two entries itself.
            /// </summary>
            NwBaseInternetModeNv2 = 4200187,
            NwBaseDdnsTitle = 2272011,
            NwBaseDdns = 2272001,
            NwBaseDdnsViewnetURL = 2272016,
            NwBaseDdnsViewnetLink = 2272017,
            NwBaseDdnsViewnetInterval = 2272005,
            NwBaseDdnsDynDNSHostName = 2272002,
            NwBaseDdnsDynDNSInterval = 2272005,
            NwMailTitle = 4000385,
            NwMailSMTPSrvAddress = 4000386,
            NwMailSMTPSrvPort = 4000387,
            NwMailPOPSrvAddress = 4000388,
            NwMailAuthMode = 4000389,
            NwMailAuthUserName = 4000052,
            NwMailAuthPassword = 4000053,
            NwMailFromMailAddr = 4000393,
            NwMailSSL = 4200041,
            NwMailToMailAddrTitle = 4000394,
            /// <summary>
            /// The four numbered address, error and alarm entries repeat the same three numbers.
            /// All four rows therefore get identical labels, and any numbering has to be added by
            /// the caller.
            /// </summary>
            NwMailToMailAddr1 = 4000395,
            NwMailToMailError1 = 4000396,
            NwMailToMailAlarm1 = 4000397,
            NwMailToMailAddr2 = 4000395,
            NwMailToMailError2 = 4000396,
            NwMailToMailAlarm2 = 4000397,
            NwMailToMailAddr3 = 4000395,
            NwMailToMailError3 = 4000396,
            NwMailToMailAlarm3 = 4000397,
            NwMailToMailAddr4 = 4000395,
            NwMailToMailError4 = 4000396,
            NwMailToMailAlarm4 = 4000397,
            NwPanaAlmTitle = 4000398,
            NwPanaAlmPort = 4000399,
            NwPanaAlmRetry = 4000400,
            NwPanaAlmToAddrTitle = 4000401,
            /// <summary>
            /// All eight numbered address entries share one value, and it is the same value as
            /// NwMailToMailAddr1 to 4.
            /// </summary>
            NwPanaAlmToAddr1 = 4000395,
            NwPanaAlmToAddr2 = 4000395,
            NwPanaAlmToAddr3 = 4000395,
            NwPanaAlmToAddr4 = 4000395,
            NwPanaAlmToAddr5 = 4000395,
            NwPanaAlmToAddr6 = 4000395,
            NwPanaAlmToAddr7 = 4000395,
            NwPanaAlmToAddr8 = 4000395,
            NwNtpSnmpNTPTitle = 4000402,
            NwNtpSnmpNTPAuto = 4000403,
            NwNtpSnmpNTPAddrPrimary = 4000376,
            NwNtpSnmpNTPAddrSecondary = 4000377,
            NwNtpSnmpSNMPTitle = 4000405,
            NwNtpSnmpSNMPCommunity = 4000406,
            NwNtpSnmpSNMPName = 4000407,
            NwNtpSnmpSNMPLocate = 4000408,
            NwNtpSnmpSNMPContact = 4000409,
            UserBaseTitle = 4000452,
            UserBaseAutoLogin = 4000453,
            UserBaseAutoLoginUser = 4000454,
            UserBaseEasyLogin = 4000455,
            UserBaseAutoLogout = 4000456,
            UserBaseNwTitle = 4000457,
            UserBaseNwUserAuth = 4000458,
            UserBaseLevelTitle = 4000459,
            UserBaseOpeContentTitle = 4000460,
            UserBaseAdminTitle = 4000461,
            UserBaseOperatorTitle = 4000462,
            UserBaseViewerTitle = 4000463,
            UserBaseLogoutTitle = 4000464,
            UserBaseLiveCtrl = 4000465,
            UserBaseCamCtrl = 4000466,
            UserBasePlaySrch = 4000467,
            UserBaseCopy = 4000468,
            UserBaseAlarmReset = 4000469,
            UserBaseErrorReset = 4000470,
            UserBaseSetup = 4000471,
            UserBaseCamView = 4000472,
            UserBaseCamNo = 4000474,
            UserEntryTitle = 4000475,
            UserEntryUserName = 4000856,
            UserEntryPassword = 4000857,
            UserEntryUserLevel = 4000476,
            UserEntryStartMonitor = 4000477,
            UserEntryEditTitle = 4000483,
            UserEntryEditUserName = 4000856,
            UserEntryEditPassword = 4000857,
            UserEntryEditUserLevel = 4000476,
            UserEntryEditStartMonitor = 4000477,
            UserAdminTitle = 4000484,
            UserAdminUserName = 4000485,
            UserAdminPassword = 4000857,
            UserAdminPassword2 = 4000858,
            UserAdminLevelTitle = 4000476,
            UserAdminLevel = 4000487,
            UserAdminStartMonitor = 4000477,
            SysMngTitle = 4000517,
            SysMngErrorOut = 4000519,
            SysMngErrorBuzzer = 4000518,
            SysMngLinkError = 4000520,
            SysMngHDDHourMeter = 4000521,
            SysMngAutoDelete = 4000522,
            SysMngCamTimeAutoSet = 4200075,
            /// <summary>
            /// The message-box titles and texts below have no ITEM_ID counterpart.
            /// </summary>
            MesTitle_Save = 130000110,
            MesTitle_Error = 110212002,
            MesTitle_InputErr = 140000002,
            msgErrInputInvalidValue = 140000003,
            Message_IsSave = 140000016,
            ErrMes_SetupFileDamage = 140000214,
            ErrMes_SaveErr = 140000007,
            ErrMes_FaceModeErr = 4200186,
            /// <summary>
            /// These entries fit the rules above: UserLength with the MinValues and MaxValues
            /// UserName bounds, UserOver with MaxValues.Users (16), and UserNgWord with ngUserList.
            /// </summary>
            ErrMes_UserLength = 6100352,
            ErrMes_UserDuplicate = 6100346,
            ErrMes_UserPassDiff = 3011017,
            ErrMes_UserOver = 6100348,
            ErrMes_Passcombi = 6100285,
            ErrMes_UserNgWord = 6100312,
            ErrMes_UserAdminNotRegist = 4200171,
        }

        /// <summary>
        /// Password kinds, with Dummy at 0 as the default.
        /// </summary>
        public enum ePasswordType : int
        {
            Dummy = 0,
            AlphaNumeric = 1,
            AlphaNumericSign2 = 2,
            /// <summary>
            /// Max is 3, one above the highest kind, so the range 1 &lt;= v &lt; Max covers exactly
            /// AlphaNumeric and AlphaNumericSign2.
            /// </summary>
            Max = 3,
        }
    }
}
