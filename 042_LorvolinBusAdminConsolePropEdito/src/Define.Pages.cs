/*
 * Adds to the partial Define class the page item IDs, word IDs and RecProperties keys for the
 * editor's pages, and declares the network-page tables PropKind, MsgN86 and ItemID beside it. The
 * numbers are of three kinds. Some equal a number that another constant or a SetRecProperties
 * mapping already uses. Others are 2xxx, 15xx, 16xx or 18xx numbers that each class counts up
 * within its own block. The rest are word IDs in the separate 640xxxx, 641xxxx and 642xxxx blocks.
 * Every value is a literal, so declaration order never changes a value, and IDs stay distinct only
 * while each new number stays within its own class's block.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// ページの項目ID・文言ID・RecProperties のキー。SetRecProperties / CheckRecProperties_* と
    /// ページのビューが読む番号、名前に番号のあるキー（DEFnnnn）はその番号。それ以外の番号は
    /// このビルドで振った番号（SetRecProperties に対応がなく保存されない・文言ファイルにない）。
    /// </summary>
    public partial class Define
    {
        /// <summary>録画詳細ページの項目ID（サブストリーム録画は PageEventSubStreamRecView と SetRecProperties の 231～246）</summary>
        public static class ReccdtlLabelID
        {
            /// <summary>
            /// The IDs come in two runs: 2001 to 2023, counted up in declaration order, and 231 to
            /// 246. In the second run values are not in declaration order, for example TIT_MAIN_CAM
            /// is 240 but is declared between 236 and 237. This has no effect, because each value
            /// is written out.
            /// </summary>
            public const int CMB_CAMERA = 2001;
            public const int CMB_CAMSET = 2002;
            public const int CMB_COMPRESSION = 2003;
            public const int TIT_RESTRICT = 2004;
            public const int CMB_RESTRICTSPEED = 2005;
            public const int CMB_RESTRICTBITRATE = 2006;
            public const int BTN_FIX = 2007;
            public const int TIT_EV = 2008;
            public const int TIT_CAM = 2009;
            public const int TIT_SETCAM = 2010;
            public const int TIT_COMPRESSION = 2011;
            public const int CMB_MEMBCKUP = 2012;
            public const int BTNENABLE_MEMBCKUP = 2013;
            public const int TIT_SC = 2014;
            public const int TIT_SC_CAM = 2015;
            public const int TIT_SC_SETCAM = 2016;
            public const int TIT_SC_COMPRESSION = 2017;
            public const int CMB_SCRECINTERVAL = 2018;
            public const int BTNENABLE_SCRECINTERVAL = 2019;
            public const int TIT_CALENDAR = 2020;
            public const int CMB_CALRECINTERVAL = 2021;
            public const int CMB_CALRECINTERVAL3 = 2022;
            public const int CMB_CALRECINTERVAL1 = 2023;
            /// <summary>
            /// TIT_SUB through TXT_MSG2 take each number from 231 to 246 exactly once, 16 names for
            /// 16 numbers, so no free number is left inside that run.
            /// </summary>
            public const int TIT_SUB = 231;
            public const int CMB_SUBSTREAMREC = 232;
            public const int CHK_SUBSTREAMSET = 233;
            public const int BTN_SUBREC_ADVANCED = 234;
            public const int TXT_MSG1 = 235;
            public const int TIT_MAIN = 236;
            public const int TIT_MAIN_CAM = 240;
            public const int TIT_MAIN_COMPRESSION = 237;
            public const int TIT_RATE = 238;
            public const int TIT_BITRATE = 239;
            public const int CMB_MAIN_FIX = 241;
            /// <summary>
            /// These item IDs rise by one from 242 to 245 in the order RATE, BITRATE, FPS, FPSKBPS.
            /// The DEF keys with the same suffixes are 980, 982, 981 and 983, so no fixed offset
            /// converts one set into the other.
            /// </summary>
            public const int CMB_MAINSTREAMREC_RATE = 242;
            public const int CMB_MAINSTREAMREC_BITRATE = 243;
            public const int CMB_MAINSTREAMREC_FPS = 244;
            public const int CMB_MAINSTREAMREC_FPSKBPS = 245;
            public const int TXT_MSG2 = 246;
        }

        /// <summary>イベント詳細ページの項目ID（PageDrcItemID と SetRecProperties の 212～230 に合わせる）</summary>
        public static class PageData_No_PageEventAdvanced
        {
            /// <summary>
            /// Each ID below 2000 here equals a PageDrcItemID member: 212 RecAction, 213 Remark,
            /// 214 AlmMaskTime, 215 PortNo, 217 OtherSetupTitle, 220 EmgRecTitle, 221 EmgRecording,
            /// 222 EveRecExtend, 223 EmgRecTime and 225 SubStmRecEnable. Changing a value on one
            /// side only breaks that match.
            /// </summary>
            public const int EVEDEF_CAM = 212;
            public const int EVEDEF_EVEDEF = 217;
            public const int EVEDEF_PREALARM = 214;
            public const int EVEDEF_ETCIRA = 215;
            public const int EVEDEF_EMERGENCY_SWITCHING = 221;
            public const int EVEDEF_MANUAL_DB_BACKUP_PRIORITY = 223;
            public const int USE_SUBSTREAM_SET_PROP = 225;
            /// <summary>
            /// The IDs from 2101 to 2105 are the only ones in this class above 2000. They count up
            /// in declaration order and step over the shared numbers declared between them.
            /// </summary>
            public const int VMS_REC = 2101;
            public const int EVEDEF_EXPLANATION = 213;
            public const int MATCHING_LABEL = 2102;
            public const int MATCHING_ENABLE = 2103;
            public const int MATCHING_ALARM_ENABLE = 2104;
            public const int EMG_REC = 220;
            public const int EMG_STOP_TIMER = 2105;
            public const int EXTEE_ALARM_FINISH_EVE = 222;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class MonitorLabelID
        {
            /// <summary>
            /// Runs from 2201 to 2245 with no gap, one number per declaration in order. The next
            /// number, 2246, is still below 2301, where PageData_No_PageEventSetup begins.
            /// </summary>
            public const int TIT_MONITORS = 2201;
            public const int CMB_MONITOR1 = 2202;
            public const int CMB_TIME = 2203;
            public const int TXT_CAM = 2204;
            public const int TIT_CAM = 2205;
            public const int CII_CAMDISP = 2206;
            public const int TIT_LIVE_SEQUENCE = 2207;
            public const int CMB_DISPLAYNO = 2208;
            public const int CMB_CAMFIXSET = 2209;
            public const int CMB_ORDER = 2210;
            public const int TXT_CAM_SEQ = 2211;
            public const int TIT_CAM_SEQ = 2212;
            public const int CCII_SEQ = 2213;
            public const int TIT_OTHERS = 2214;
            public const int BTN_CAMSELPNL = 2215;
            public const int IMG_PANEL24 = 2216;
            public const int IMG_PANEL32 = 2217;
            public const int IMG_PANEL64 = 2218;
            public const int TIT_SEQUENCE = 2219;
            public const int CMB_ENABLENO = 2220;
            public const int CMB_ENABLEONOFF = 2221;
            public const int CMB_UPDATE_SKIP = 2222;
            public const int TXT_INTERVAL = 2223;
            public const int TXT_SEC = 2224;
            public const int IMG_CORRIDOR_PANEL = 2225;
            public const int IMG_T_PANEL = 2226;
            public const int CMB_SHORTTIMEPRAY = 2227;
            public const int IMG_MNT_OTH_PANORAMA_PAA4 = 2228;
            public const int CHK_ASPECT_RATIO = 2229;
            public const int TIT_SUBMONITORS = 2230;
            public const int CMB_SHOWST_DISPLAY = 2231;
            public const int TIT_STREAMMON_NORMAL = 2232;
            public const int CMB_STNORMAIL_SELECT = 2233;
            public const int CMB_NS_FIXSET = 2234;
            public const int CMB_STNONSEL_ORDER = 2235;
            public const int TIT_DISSPMODELNAME = 2236;
            public const int TIT_CAM_SUB = 2237;
            public const int CCII_SUB = 2238;
            public const int CMB_DISPSHOWMODELNAME = 2239;
            public const int CMB_SUBMON_DISP_MAX = 2240;
            public const int TIT_BROWSERMONITORS = 2241;
            public const int CMB_BROWSE_SELECT_DISPLAY = 2242;
            public const int TIT_RELOADEINTERVAL = 2243;
            public const int TIT_DESC_01 = 2244;
            public const int TIT_BROWSERLIST = 2245;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageEventSetup
        {
            /// <summary>
            /// Runs from 2301 to 2314 in declaration order with no gap. SEQ_ALARM to SEQ_DEFAULT
            /// (2303 to 2308) sit exactly 795 above the UserSettingInfo keys ALARM_SEQUENCE to
            /// MAKEBACKUP_DEFAULT_SEQUENCE (1508 to 1513), in the same order. For example, 2303 −
            /// 795 = 1508.
            /// </summary>
            public const int EVEDEF_FRONT = 2301;
            public const int EVEDEF_REPET = 2302;
            public const int SEQ_ALARM = 2303;
            public const int SEQ_ACSEN = 2304;
            public const int SEQ_MOTION = 2305;
            public const int SEQ_CHANGE = 2306;
            public const int SEQ_AIPRIVACYGUARD = 2307;
            public const int SEQ_DEFAULT = 2308;
            public const int RIFLAG = 2309;
            public const int SRIREC_ALARM = 2310;
            public const int SRIREC_ACSEN = 2311;
            public const int SRIREC_MOTION = 2312;
            public const int SRIREC_FACEALARM = 2313;
            public const int EVEDEF_MOVE_TIM = 2314;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageRecordingSettingList
        {
            /// <summary>
            /// Items 2401 to 2412 run in the same order as APAWordCode 6410001 to 6410012, so an
            /// item and its word share their last two digits, as FRAMERATE_MODE 2409 and 6410009
            /// do. RESOLUTION_STR to POSTEVENT_FRAMERATE_STR (2405 to 2411) are also 904 above the
            /// UserSettingInfo MAIN_MODEL_* keys 1501 to 1507, again in the same order.
            /// </summary>
            public const int CAM_NAME = 2401;
            public const int CHANNEL_NO = 2402;
            public const int CAMERA_NAME = 2403;
            public const int COMPRESS_TYPE = 2404;
            public const int RESOLUTION_STR = 2405;
            public const int FRAMERATE_STR = 2406;
            public const int QUALITY_STR = 2407;
            public const int AUDIO_STR = 2408;
            public const int FRAMERATE_MODE = 2409;
            public const int PREEVENT_FRAMERATE_STR = 2410;
            public const int POSTEVENT_FRAMERATE_STR = 2411;
            public const int REC_SETTING_LABEL = 2412;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageEventTrmAlm
        {
            /// <summary>
            /// This class and the two after it share a layout by last two digits. 01 is the title,
            /// 02 *_PRIORITY, 03 *_COUNTER, 04 the individual list title, 06 *_CAMERA_HEAD, 07
            /// *_CAMERACH_HEAD and 08 *_COUNTER_HEAD. Position 05 and 09 vary between the three
            /// classes: here 05 is TA_NO_HEAD and 09 is TA_PRIORITY_HEAD.
            /// </summary>
            public const int TITLE_TERM_ALARM = 2501;
            public const int TA_PRIORITY = 2502;
            public const int TA_COUNTER = 2503;
            public const int TITLE_INDIV_SETUPLIST = 2504;
            public const int TA_NO_HEAD = 2505;
            public const int TA_CAMERA_HEAD = 2506;
            public const int TA_CAMERACH_HEAD = 2507;
            public const int TA_COUNTER_HEAD = 2508;
            public const int TA_PRIORITY_HEAD = 2509;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageEventSiteAlm
        {
            /// <summary>
            /// Position 05 here is VI_CHANNEL_HEAD, and position 09 is VI_AICROSS_VISIBLE instead
            /// of a priority head. The UserSettingInfo VI_* keys 1522 to 1527 end likewise with
            /// VI_AICROSSBARENABLE.
            /// </summary>
            public const int TITLE = 2601;
            public const int VI_PRIORITY = 2602;
            public const int VI_COUNTER = 2603;
            public const int VI_INDIV_SETUPLIST = 2604;
            public const int VI_CHANNEL_HEAD = 2605;
            public const int VI_CAMERA_HEAD = 2606;
            public const int VI_CAMERACH_HEAD = 2607;
            public const int VI_COUNTER_HEAD = 2608;
            public const int VI_AICROSS_VISIBLE = 2609;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageEventCmdAlm
        {
            /// <summary>
            /// Stops at 2708, one short of the other two alarm classes. The UserSettingInfo CA_*
            /// keys also stop at 1532 with no per-camera priority key, whereas the TRG_* keys end
            /// with TRG_PRIORITY (1521).
            /// </summary>
            public const int TITLE = 2701;
            public const int CA_PRIORITY = 2702;
            public const int CA_COUNTER = 2703;
            public const int CA_INDIV_SETUPLIST = 2704;
            public const int CA_NO_HEAD = 2705;
            public const int CA_CAMERA_HEAD = 2706;
            public const int CA_CAMERACH_HEAD = 2707;
            public const int CA_COUNTER_HEAD = 2708;
        }

        /// <summary>ページの項目ID（SetRecProperties に対応する番号のない項目）</summary>
        public static class PageData_No_PageEventExtensionAlarm
        {
            /// <summary>
            /// Runs from 2801 to 2804. The UserSettingInfo keys with the EXTEE prefix mix the
            /// shared numbers 1031 and 1026 with the block number 1536. The APAWordCode EXTEE words
            /// close their block at 6410054 to 6410057.
            /// </summary>
            public const int EXTEE_ALARM_FINISH_EVE_TITLE = 2801;
            public const int EXTEE_ALARM_FILSH_EVE_HL_NAME = 2802;
            public const int EXTEE_ALARM_FINISH_EVENT_NAME = 2803;
            public const int EXTEE_ALARM_FINISH_EVENT_TIME = 2804;
        }

        /// <summary>イベント設定の RecProperties のキー</summary>
        public static class UserSettingInfo
        {
            /// <summary>
            /// The 15xx keys count up from 1500 in declaration order and step over the constants
            /// that carry a shared number. LRCAM_ENABLE is 1500 and CA_COUNTER 1532, and after the
            /// five shared keys CONDITION_ENABLE resumes at 1533. The last block key is 1536, so
            /// 1537 is the next unused number in this block.
            /// </summary>
            public const int LRCAM_ENABLE = 1500;
            public const int MAIN_MODEL_RESOLUTION = 1501;
            public const int MAIN_MODEL_FRAMERATE = 1502;
            public const int MAIN_MODEL_QUALITY = 1503;
            public const int MAIN_MODEL_AUDIO = 1504;
            public const int MAIN_MODEL_FRAMERATEMODE = 1505;
            public const int MAIN_MODEL_PREFRAMERATE = 1506;
            public const int MAIN_MODEL_POSTFRAMERATE = 1507;
            public const int ALARM_SEQUENCE = 1508;
            public const int ACS_SEQUENCE = 1509;
            public const int MOTION_SEQUENCE = 1510;
            public const int CHANGE_SEQUENCE = 1511;
            public const int AIPRIVACYGUARD_SEQUENCE = 1512;
            public const int MAKEBACKUP_DEFAULT_SEQUENCE = 1513;
            public const int EVEDEF_ENABLE = 1514;
            public const int RIFLAG_BK = 1515;
            public const int TRG_ALL_PRIORITY = 1516;
            public const int TRG_ALL_COUNTER = 1517;
            public const int TRG_CAM = 1518;
            public const int TRG_CAM_CH = 1519;
            public const int TRG_COUNTER = 1520;
            public const int TRG_PRIORITY = 1521;
            public const int VI_ALL_PRIORITY = 1522;
            public const int VI_ALL_COUNTER = 1523;
            public const int VI_CAM = 1524;
            public const int VI_CAM_CH = 1525;
            public const int VI_COUNTER = 1526;
            public const int VI_AICROSSBARENABLE = 1527;
            public const int CA_ALL_PRIORITY = 1528;
            public const int CA_ALL_COUNTER = 1529;
            public const int CA_CAM = 1530;
            public const int CA_CAM_CH = 1531;
            public const int CA_COUNTER = 1532;
            /// <summary>
            /// These five take the numbers that the PageDrcItemID summary maps event-detail items
            /// to: 212→563, 214→564, 215→565, 221→1012 and 223→936. The item side of each pair is
            /// also the value of EVEDEF_CAM, EVEDEF_PREALARM, EVEDEF_ETCIRA,
            /// EVEDEF_EMERGENCY_SWITCHING or EVEDEF_MANUAL_DB_BACKUP_PRIORITY.
            /// </summary>
            public const int BK_START_CAM = 563;
            public const int PREALARM_TIME = 564;
            public const int ETCIRA_TIME = 565;
            public const int EMG_CHANGE_MODE = 1012;
            public const int MAKEBACKUP_MANUAL_PRIORITY = 936;
            public const int CONDITION_ENABLE = 1533;
            public const int CONDITION_ALARM_ENABLE = 1534;
            public const int EMERGENCY_CCTVB_STOP_TIME = 1535;
            /// <summary>
            /// 1031 is the number that the PageDrcItemID summary gives item 222, which is the value
            /// of PageData_No_PageEventAdvanced.EXTEE_ALARM_FINISH_EVE. 1026 next to it is also a
            /// shared number, unlike the block number 1536 that follows.
            /// </summary>
            public const int EEXTEE_ALARM_FINISH_ENABLE = 1031;
            public const int EXTEE_ALARM_FINISH_EVENT_NAME = 1026;
            public const int EXTEE_ALARM_FINISH_EVENT_PREREC_TIME = 1536;
        }

        /// <summary>ユーザ・管理者設定の RecProperties のキー</summary>
        public static class PROP_AdminOption
        {
            /// <summary>
            /// Runs from 1600 to 1636 in declaration order. RecStartMonitor (669) takes no slot in
            /// the block, so Guidemenu at 1628 is followed by SysMngPasswordCheck at 1629.
            /// </summary>
            public const int DiUser = 1600;
            public const int LiveRetUser = 1601;
            public const int UserLatch = 1602;
            public const int UserLinkName = 1603;
            public const int UserDfAlarm = 1604;
            public const int UserMemoryLevel = 1605;
            public const int UserOutCmd = 1606;
            public const int UserFocusHost = 1607;
            public const int UserFocusHost2 = 1608;
            public const int GuideMenuLatch = 1609;
            public const int AudioSelLatch = 1610;
            public const int AllCamLatch = 1611;
            public const int Daynightlatch = 1612;
            public const int ExinLatch = 1613;
            public const int IntervalLatch = 1614;
            public const int UserMultiKind = 1615;
            public const int UserAudioMon = 1616;
            public const int GmenuLanguage = 1617;
            public const int ScreenLanguage = 1618;
            public const int GuideView = 1619;
            public const int CameraLanguageSwitch = 1620;
            public const int CameraLanguageSetting = 1621;
            public const int GdLatch = 1622;
            public const int GdCpSwitch = 1623;
            public const int GdGdSw = 1624;
            public const int UiCpSwitch = 1625;
            public const int UiGdSw = 1626;
            public const int UiLatch = 1627;
            public const int Guidemenu = 1628;
            public const int RecStartMonitor = 669;
            public const int SysMngPasswordCheck = 1629;
            public const int SystemInfo = 1630;
            public const int SafeShutdownTime = 1631;
            public const int HddPowerSavingTimer = 1632;
            public const int ScheduleSystemInfo = 1633;
            public const int CpLanguageSwitch = 1634;
            public const int TimesynchroBase = 1635;
            public const int PoeSupErrDetect = 1636;
        }

        /// <summary>スタティックルートの RecProperties のキー（1004～1007）</summary>
        public static class PROP_RecordOption
        {
            /// <summary>
            /// All four are shared numbers, unlike the 15xx and 16xx block keys above.
            /// </summary>
            public const int StaticrootNum = 1004;
            public const int StaticrootDesIp = 1005;
            public const int StaticrootSubIp = 1006;
            public const int StaticrootNextIp = 1007;
        }

        /// <summary>添字</summary>
        public static class PropIndexCode
        {
            public const int Index_0 = 0;
        }

        /// <summary>文言ID（words_prop_editor.csv）</summary>
        public static class BusPropEditorNXWord
        {
            /// <summary>
            /// Word IDs count up by one from 6400001 in declaration order. APAWordCode and MsgN86
            /// use their own blocks, 641xxxx and 642xxxx, so the three sets cannot meet unless one
            /// grows past 9999 entries.
            /// </summary>
            public const int IDS_BUSPropNX_STATICROUTE_NUM = 6400001;
            public const int IDS_BUSPropNX_SYSTEM_PORT_IP_SUBNETMASK = 6400002;
            public const int IDS_BUSPropNX_DESIP_ADDRESS = 6400003;
            public const int IDS_BUSPropNX_DESIP_SUBNETMASK = 6400004;
            public const int IDS_BUSPropNX_NEXTHOP_ADDRESS = 6400005;
            public const int IDS_BUSPropNX_METRIC = 6400006;
            public const int IDS_BUSPropNX_USER_IO = 6400007;
            public const int IDS_BUSPropNX_USER = 6400008;
            public const int IDS_BUSPropNX_USER_DF = 6400009;
            public const int IDS_BUSPropNX_MEMORY_MANAGEMENT_LEVEL = 6400010;
            public const int IDS_BUSPropNX_USER_OUTCMD = 6400011;
            public const int IDS_BUSPropNX_HOST = 6400012;
            public const int IDS_BUSPropNX_RELAY = 6400013;
            public const int IDS_BUSPropNX_RELAY2 = 6400014;
            public const int IDS_BUSPropNX_USER_IN = 6400015;
            public const int IDS_BUSPropNX_USER_OUT = 6400016;
            public const int IDS_BUSPropNX_PATLAN = 6400017;
            public const int IDS_BUSPropNX_USER_EMERGENCY = 6400018;
            public const int IDS_BUSPropNX_USER_INSERT = 6400019;
            public const int IDS_BUSPropNX_USER_HOST = 6400020;
            public const int IDS_BUSPropNX_BUZZER_RELEASE = 6400021;
            public const int IDS_BUSPropNX_IOITEM_GMENULATCH = 6400022;
            public const int IDS_BUSPropNX_IOITEM_AUDIOSELATCH = 6400023;
            public const int IDS_BUSPropNX_IOITEM_ALLCAMLATCH = 6400024;
            public const int IDS_BUSPropNX_IOITEM_DAYNIGHTLATCH = 6400025;
            public const int IDS_BUSPropNX_IOITEM_EXINLATCH = 6400026;
            public const int IDS_BUSPropNX_IO_INTERVAL_LATCH = 6400027;
            public const int IDS_BUSPropNX_USER_MULTISEL = 6400028;
            public const int IDS_BUSPropNX_CONFIG_AUDIO = 6400029;
            public const int IDS_BUSPropNX_AUDIO_VOICE = 6400030;
            public const int IDS_BUSPropNX_USERENT_PASSWORD = 6400031;
            public const int IDS_BUSPropNX_USER_PASSWORDKEEP = 6400032;
            public const int IDS_BUSPropNX_USER_GUIDEKEEP = 6400033;
            public const int IDS_BUSPropNX_GMENU_LANGUAGE = 6400034;
            public const int IDS_BUSPropNX_SCREEN_LANGUAGE = 6400035;
            public const int IDS_BUSPropNX_USER_DEFAULTUSER = 6400036;
            public const int IDS_BUSPropNX_USERENT_SWITCHLANG = 6400037;
            public const int IDS_BUSPropNX_USER_CAMERAINFORMATION = 6400038;
            public const int IDS_BUSPropNX_USER_USERADMINASSIGN = 6400039;
            public const int IDS_BUSPropNX_USERADMINASSIGN_ADMIN = 6400040;
            public const int IDS_BUSPropNX_USERADMINASSIGN_USER = 6400041;
            public const int IDS_BUSPropNX_USERENT_NO = 6400042;
            public const int IDS_BUSPropNX_USERENT_CAMERANO = 6400043;
            public const int IDS_BUSPropNX_USER_CAMERANAME = 6400044;
            public const int IDS_BUSPropNX_USER_ADMINSETUP = 6400045;
            public const int IDS_BUSPropNX_ADMINSETUP_ADMIN = 6400046;
            public const int IDS_BUSPropNX_ADMINSETUP_GUARD = 6400047;
            public const int IDS_BUSPropNX_USER_USSETUP = 6400048;
            public const int IDS_BUSPropNX_USSETUP_USER = 6400049;
            public const int IDS_BUSPropNX_USSETUP_LATCH = 6400050;
            public const int IDS_BUSPropNX_PANEL = 6400051;
            public const int IDS_BUSPropNX_SYSTEMMANAGE = 6400052;
            public const int IDS_BUSPropNX_SYSTEMSETUP = 6400053;
            public const int IDS_BUSPropNX_PANEL_SHUTDOWN = 6400054;
            public const int IDS_BUSPropNX_PANEL_LOWENERGYMODE = 6400055;
            public const int IDS_BUSPropNX_WEEKSCHEDULE = 6400056;
            public const int IDS_BUSPropNX_PANEL_LANGUAGE2 = 6400057;
            public const int IDS_BUSPropNX_PANEL_CHECK_NTP = 6400058;
            /// <summary>
            /// IDS_BUSPoeError has a shorter prefix than the rest but keeps the sequence at
            /// 6400059, so 6400060 is the next unused word in this block.
            /// </summary>
            public const int IDS_BUSPoeError = 6400059;
        }

        /// <summary>文言ID（words_prop_editor.csv）</summary>
        public static class APAWordCode
        {
            /// <summary>
            /// Runs from 6410001 to 6410057 with no gap, value order matching declaration order.
            /// </summary>
            public const int RECPROP_V4_CAMNAME = 6410001;
            public const int CHANNEL = 6410002;
            public const int CAMERA_TYPE = 6410003;
            public const int COMPORESS = 6410004;
            public const int RECPROP_V4_RESOLUTION = 6410005;
            public const int RECPROP_V4_FRAMERATE = 6410006;
            public const int QUALITY = 6410007;
            public const int RECPROP_V4_AUDIO = 6410008;
            public const int FRAMERATE_MODE = 6410009;
            public const int RECPROP_V4_PREALARM_FRAMERATE = 6410010;
            public const int RECPROP_V4_POST_ALARM_FRAMERATE = 6410011;
            public const int REC_SETTING_LABEL = 6410012;
            public const int RECPROP_V4_FORCESEQ = 6410013;
            public const int RECPROP_V4_SEQ_ALARM = 6410014;
            public const int RECPROP_V4_SEQ_ACSEN = 6410015;
            public const int RECPROP_V4_SEQ_MOTION = 6410016;
            public const int RECPROP_V4_SEQ_CHANGE = 6410017;
            public const int RECPROP_V4_SEQ_AIPRIVACYGUARD = 6410018;
            public const int RECPROP_V4_SEQ_DEFAULT = 6410019;
            public const int RECPROP_V4_RIFLAG = 6410020;
            public const int RECPROP_V4_SRIREC_ALARM = 6410021;
            public const int RECPROP_V4_SRIREC_ACSEN = 6410022;
            public const int RECPROP_V4_SRIREC_MOTION = 6410023;
            public const int RECPROP_V4_SRIREC_FACEALARM = 6410024;
            public const int RECPROP_V4_EVEDEF_TRANSITION = 6410025;
            public const int RECPROP_V4_TERM_ALARM = 6410026;
            public const int RECPROP_V4_TROG_PRIORITY = 6410027;
            public const int RECPROP_V4_VALID_TIME = 6410028;
            public const int RECPROP_V4_INDIV_SETUPLIST = 6410029;
            public const int RECPROP_COLUMN_TERM_ALARM_NO = 6410030;
            public const int RECPROP_COLUMN_CAMERA = 6410031;
            public const int RECPROP_COULMN_CAMERACH = 6410032;
            public const int RECPROP_COLUMN_VALID_TIME = 6410033;
            public const int RECPROP_COLUMN_PRIORITY = 6410034;
            public const int RECPROP_V4_ETC_ALARM = 6410035;
            public const int RECPROP_V4_ETC_INDIV_SETUPLIST = 6410036;
            public const int RECPROP_V4_CMD_ALARM = 6410037;
            public const int RECPROP_V4_CMD_INDIV_SETUPLIST = 6410038;
            public const int RECPROP_COLUMN_CMD_ALARM_NO = 6410039;
            public const int RECPROP_V4_EVEDEF_CAM = 6410040;
            public const int RECPROP_V4_EVEDEF_EVEDEF = 6410041;
            public const int RECPROP_V4_EVEDEF_PREALARM = 6410042;
            public const int RECPROP_V4_EVEDEF_ETCIRA = 6410043;
            public const int RECPROP_V4_EMERGENCY_SWITCHING = 6410044;
            public const int RECPROP_V4_EVEDEF_EMG = 6410045;
            public const int RECPROP_V4_SCHMAN_DBBACKUP_PRIORITY = 6410046;
            public const int RECPROP_V4_EVEDEF_EXPLANATION = 6410047;
            public const int RECPROP_V4_EVEDEF_EXPLANATION_NOTE = 6410048;
            public const int AIMATCHING_OPTION_TITLE = 6410049;
            public const int AIMATCHING_OPTION_NO_EXCLUDE = 6410050;
            public const int AIMATCHING_OPTION_DETECT_EXCLUDE = 6410051;
            public const int EMG_RELATED_TITLE = 6410052;
            public const int EMG_STOP_TIMER = 6410053;
            public const int EXTEE_ALARM_FINISH_EVE = 6410054;
            public const int RECPROP_V4_EXTEE_ALARM_NAME = 6410055;
            public const int EXTEE_ALARM_COL_NAME = 6410056;
            public const int EXTEE_ALARM_COL_TIME = 6410057;
        }

        /// <summary>RecProperties のキー（名前の番号）</summary>
        public const int DEF1016_SPECIFIC_CAMERA_ADVANCED_SETTING = 1016;
        /// <summary>
        /// Each DEFnnnn name carries its own value, so DEF0980_MAINSTREAMREC_RATE is 980 and name
        /// and value have to change together. Declaration order is not value order: 980, 982, 981
        /// and 983 are declared one after another.
        /// </summary>
        public const int DEF0980_MAINSTREAMREC_RATE = 980;
        public const int DEF0982_MAINSTREAMREC_BITRATE = 982;
        public const int DEF0981_MAINSTREAMREC_FPS = 981;
        public const int DEF0983_MAINSTREAMREC_FPSKBPS = 983;
        /// <summary>
        /// The keys fill 943 to 953 with no gap. The 567 to 573 and 955 to 958 groups have holes at
        /// 570, 572, 956 and 957 that belong to no constant here.
        /// </summary>
        public const int DEF0943_MONITOR_DISPLAY_MONITOR1 = 943;
        public const int DEF0567_MAIN_TIMEDISP = 567;
        public const int DEF0568_MAIN_CAMTITLE = 568;
        public const int DEF0944_MONITOR_DISPLAY_SEQVIEW = 944;
        public const int DEF0946_SEQUENCE_CAM_FIXEDSET = 946;
        public const int DEF0945_SEQUENCE_ORDER = 945;
        public const int DEF0947_SEQUENCE_CAM_TITLE = 947;
        public const int DEF0952_NETWORKPNL_CAM_SELECT = 952;
        public const int DEF0948_PLAYBACK_SEQ_START = 948;
        public const int DEF0949_PLAYBACK_SEQ_ENABLE = 949;
        public const int DEF0950_PLAYBACK_SEQ_UPDATE = 950;
        public const int DEF0951_MAIN_SEQUENCE_TIME = 951;
        public const int DEF0984_SHORTTIMEPRAY = 984;
        public const int DEF1013_VERTICALHORIZONTAL_RATIO = 1013;
        public const int DEF0953_SUBMON_DISPLAY = 953;
        public const int DEF0569_SUBSTREAM_CONTROL = 569;
        public const int DEF0571_SUB_MON_CAM_LIST = 571;
        public const int DEF0573_SUBMON_DISP_CAMNUM = 573;
        public const int DEF0955_WEBBRW_DISPLAY = 955;
        public const int DEF0958_WEBBRW_URL = 958;
        /// <summary>圧縮方式のビット（CompressMode の組み合わせ）</summary>
        public const int CAM_COMPRESSION_16 = 16;
        /// <summary>
        /// 16, 32 and 64 are single bits, and each combined value adds 64 to a higher bit: 256 + 64
        /// = 320, 512 + 64 = 576 and 1024 + 64 = 1088. So 1088 AND 64 and 1088 AND 1024 are both
        /// nonzero, while 1088 AND 512 is 0.
        /// </summary>
        public const int CAM_COMPRESSION_32 = 32;
        public const int CAM_COMPRESSION_64 = 64;
        public const int CAM_COMPRESSION_256_64 = 320;
        public const int CAM_COMPRESSION_512_64 = 576;
        public const int CAM_COMPRESSION_1024_64 = 1088;
        /// <summary>
        /// The value is carried in the name, as with the DEFnnnn keys, but it lies outside the
        /// 640xxxx to 642xxxx word blocks used above.
        /// </summary>
        public const int WORD_USAGE_CONDITIONS_6040301 = 6040301;
    }

    /// <summary>ネットワーク設定の RecProperties のキー（DDNS 604・612～618、メール 619～629 は SetRecProperties の番号）</summary>
    public static class PropKind
    {
        /// <summary>
        /// Block 18xx numbers and shared numbers are mixed. The 18xx run does not follow
        /// declaration order one for one: after RTP_PORT (1818) the three DDNS keys take 604, 614
        /// and 618, and the next 18xx key is 1821. Because FROM_ADDRESS takes 626, no key here is
        /// 1825 between TO_ADDRESS (1824) and SUBJECT (1826).
        /// </summary>
        public const int ID_NXR_CAM_MODEL = 1800;
        public const int ID_NXR_CAM_CH = 1801;
        public const int ID_NXR_HDMI_RES = 1802;
        public const int ID_NXR_VIDEO_FORMAT = 1803;
        public const int ID_NXR_DETECT_POWER_OFF = 1804;
        public const int ID_NXR_DIRECT_2SCRN_MODE = 1805;
        public const int ID_NXR_IP_ADDRESS = 1806;
        public const int ID_NXR_IP_ADDRESS_MASK = 1807;
        public const int ID_NXR_DEFAULT_GATEWAY = 1808;
        public const int ID_NXR_OBJECT_NET_SPEED_PP = 1809;
        public const int ID_NXR_BANDWIDTH_MODE = 1810;
        /// <summary>
        /// FTP_PORT to SNTP_PORT (1811 to 1813) are 1114 below ItemID's 2925 to 2927. The DHCP keys
        /// 1814 to 1816 are 1115 below ItemID's 2929 to 2931, because ItemID's DHCP_TITLE (2928)
        /// has no key here.
        /// </summary>
        public const int ID_NXR_FTP_PORT = 1811;
        public const int ID_NXR_SMTP_PORT = 1812;
        public const int ID_NXR_SNTP_PORT = 1813;
        public const int ID_NXR_DHCP_SETTING_1 = 1814;
        public const int ID_NXR_DHCP_SETTING_2 = 1815;
        public const int ID_NXR_DHCP_IP_SETTING = 1816;
        public const int ID_NXR_SIP_SV = 1817;
        public const int ID_NXR_RTP_PORT = 1818;
        /// <summary>
        /// 604 is the number the DB_DefineDDNS summary gives 0x0172, which is 370 in decimal and
        /// therefore ItemID.DDNS_MODE. 614 and 618 fall within the 612 to 618 DDNS range named in
        /// the class summary.
        /// </summary>
        public const int ID_NXR_DDNS_MODE = 604;
        public const int ID_NXR_DDNS_URL = 614;
        public const int ID_NXR_DDNS_NAME = 618;
        public const int ID_NXR_DDNS_PORTFORWARD = 1821;
        public const int ID_NXR_OBJECT_RTSP_PORT = 1822;
        public const int ID_NXR_DDNS_PORTFORWARD_RTSP = 1823;
        public const int ID_NXR_TO_ADDRESS = 1824;
        public const int ID_NXR_FROM_ADDRESS = 626;
        public const int ID_NXR_SUBJECT = 1826;
        /// <summary>
        /// The shared mail keys are not in value order: 621, 622, 619, 623, 620, 627, 628, 629.
        /// Moving declarations does no harm, but each key must keep its literal. 624 and 625,
        /// inside the 619 to 629 range, belong to no constant here.
        /// </summary>
        public const int ID_NXR_CONNECTION_MODE = 621;
        public const int ID_NXR_MAIL_SERVER = 622;
        public const int ID_NXR_MAIL_SERVER_PORT = 619;
        public const int ID_NXR_MAIL_POP_SERVER = 623;
        public const int ID_NXR_MAIL_POP_AUTH = 620;
        /// <summary>
        /// Only the first hover group has keys, 627 to 629. The three further hover groups in
        /// ItemID (389 to 397) have no key in this class.
        /// </summary>
        public const int ID_NXR_MAIL_HOVER_ADDRESS = 627;
        public const int ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE = 628;
        public const int ID_NXR_MAIL_HOVER_NO_MOVE_MOVIE = 629;
        public const int ID_NXR_ALARM_URL = 1835;
        public const int ID_NXR_ALARM_RESEND_COUNT = 1836;
        public const int ID_NXR_FLICKER = 1837;
        /// <summary>
        /// NTP_SERVER to NTP_SERVER_PORT (1838 to 1840) are 1112 below ItemID's 2950 to 2952. The
        /// camera period and option keys (1841 to 1844) are 1113 below 2954 to 2957, because
        /// ItemID's SERVER_PERIOD (2953) has no key here.
        /// </summary>
        public const int ID_NXR_NTP_SERVER = 1838;
        public const int ID_NXR_NTP_SERVER_URL = 1839;
        public const int ID_NXR_NTP_SERVER_PORT = 1840;
        public const int ID_NXR_NTP_CAMERA_TIMESETTING_PERIOD = 1841;
        public const int ID_NXR_NTP_CAMERA_TIMEMIN_PERIOD = 1842;
        public const int ID_NXR_NTP_OPTION_1 = 1843;
        public const int ID_NXR_NTP_OPTION_2 = 1844;
        public const int ID_NXR_SNMP_MODE = 1845;
        public const int ID_NXR_SNMP_USER_NAME_TEXT = 1846;
        public const int ID_NXR_SNMP_USER_NAME = 1847;
        public const int ID_NXR_SNMP_AUTH_PROTOCOL = 1848;
        public const int ID_NXR_SNMP_ENC_PROTOCOL = 1849;
        public const int ID_NXR_SNMP_ENC_KEY_TEXT = 1850;
        public const int ID_NXR_SNMP_ENC_KEY = 1851;
        public const int ID_NXR_SNMP_SUBNET_ONLY = 1852;
        public const int ID_NXR_OBJECT_DEVICE_PORT_FWD = 1853;
        public const int ID_NXR_OBJECT_DEVICE_PORT = 1854;
    }

    /// <summary>ネットワーク設定ページの文言ID</summary>
    public static class MsgN86
    {
        /// <summary>
        /// Runs from 6420001 to 6420060 with no gap, value order matching declaration order.
        /// </summary>
        public const int label_GROUPING_recorder_name = 6420001;
        public const int label_ADVANCED_hdmi_resolution = 6420002;
        public const int label_ADVANCED_video_format = 6420003;
        public const int label_ADVANCED_device_name = 6420004;
        public const int label_ADVANCED_ups_setting = 6420005;
        public const int label_ADVANCED_direct_2scrn = 6420006;
        public const int label_BASE_Recoder_setting = 6420007;
        public const int label_BASE_host_name = 6420008;
        public const int label_BASE_domain_name = 6420009;
        public const int label_BASE_port_no = 6420010;
        public const int label_BASE_ip_address_ch1 = 6420011;
        public const int label_BASE_ip_address_mask_ch1 = 6420012;
        public const int label_BASE_default_gateway = 6420013;
        public const int label_BASE_cctrvms_connect_ch1 = 6420014;
        public const int label_BASE_network_setting_bw_adjust = 6420015;
        public const int label_BASE_bandwidth_mode = 6420016;
        public const int label_BASE_port_number_ftp = 6420017;
        public const int label_BASE_port_number_mail = 6420018;
        public const int label_BASE_port_number_sntp = 6420019;
        public const int label_BASE_title_dhcp = 6420020;
        public const int label_BASE_ip_address_setting = 6420021;
        public const int label_BASE_system_setting_sipsv = 6420022;
        public const int label_BASE_port_forwarding = 6420023;
        public const int label_BASE_rtsp = 6420024;
        public const int label_BASE_static_routing = 6420025;
        public const int label_DDNS_DDNS_Setting = 6420026;
        public const int label_DDNS_DDNS_MODE = 6420027;
        public const int label_DDNS_NVR_SERVER_URL = 6420028;
        public const int label_DDNS_NVR_SERVER_NAME = 6420029;
        public const int label_BASE_client_port_number = 6420030;
        public const int label_MAIL_notice_mail_setting = 6420031;
        public const int label_MAIL_notice_mail_address = 6420032;
        public const int label_MAIL_from_mail_address = 6420033;
        public const int label_MAIL_notice_title = 6420034;
        public const int label_MAIL_connect_mode = 6420035;
        public const int label_MAIL_smtp_server = 6420036;
        public const int label_MAIL_port_number = 6420037;
        public const int label_MAIL_pop_server = 6420038;
        public const int label_MAIL_pop_auth_mode = 6420039;
        public const int label_ALARM_notice_setting = 6420040;
        public const int label_ALARM_notice_url = 6420041;
        public const int label_ALARM_max_resend_count = 6420042;
        public const int label_ALARM_metadata = 6420043;
        public const int label_NTP_ntp_setting = 6420044;
        public const int label_NTP_NXR_server = 6420045;
        public const int label_NTP_NXR_server_cycle = 6420046;
        public const int label_NTP_NXR_device_timeset_cycle = 6420047;
        public const int label_NTP_NXR_server_timemin_cycle = 6420048;
        public const int LABEL_NTP_NXR_SNMP_SETTING = 6420049;
        public const int LABEL_NTP_NXR_SNMP_VERSION = 6420050;
        public const int LABEL_NTP_NXR_SNMP_SENSOR_TITLE = 6420051;
        public const int LABEL_NTP_NXR_SNMP_USER_NAME = 6420052;
        public const int LABEL_NTP_NXR_ACS_LEVEL_READ = 6420053;
        public const int LABEL_NTP_NXR_ACS_LEVEL_READWRITE = 6420054;
        public const int LABEL_NTP_NXR_VAL_AUTH_PROTO = 6420055;
        public const int LABEL_NTP_NXR_VAL_VAL_ENC_PROTO = 6420056;
        public const int LABEL_NTP_NXR_SNMP_SUBNET_ONLY = 6420057;
        public const int label_BASE_port_ip_address = 6420058;
        public const int label_BASE_port_number = 6420059;
        public const int label_BASE_port_reboot = 6420060;
    }

    /// <summary>ネットワーク設定ページの項目ID（DDNS は DB_DefineDDNS の 0x0171～、メールは AcCommon.ItemID の 376～397 に合わせる）</summary>
    public static class ItemID
    {
        /// <summary>
        /// The block IDs run from 2901 to 2970 in declaration order and step over the DDNS and mail
        /// items, which keep shared numbers between 369 and 397. For example, NET_SETTING is 2938,
        /// the DDNS items keep 369 to 374, and DDNS_PORT_FORWARDING resumes the block at 2939.
        /// </summary>
        public const int TITLE_RECORDER = 2901;
        public const int TITLE_GROUPNAME = 2902;
        public const int TITLE_GROUPING_CAMERA_MODEL = 2903;
        public const int TITLE_GROUPING_CAMERA = 2904;
        public const int HDMI_RESOLUTION = 2905;
        public const int VIDEO_FORMAT = 2906;
        public const int DEVICE_NAME = 2907;
        public const int DETECT_POWEROFF = 2908;
        public const int DIRECT_2SCRN = 2909;
        public const int TITLE_RECORDER_SETTING = 2910;
        public const int HOST_NAME = 2911;
        public const int DOMAIN_NAME = 2912;
        public const int PORT_NUM = 2913;
        public const int IPADDRESS_1 = 2914;
        public const int IPADDRESS_1_MASK = 2915;
        public const int IPADDRESS_2 = 2916;
        public const int IPADDRESS_2_MASK = 2917;
        public const int DEFAULT_GATEWAY = 2918;
        public const int SPEED_PPCONNECT_CH1 = 2919;
        public const int SPEED_PPCONNECT_CH2 = 2920;
        public const int IPADDRESS_4 = 2921;
        public const int IPADDRESS_4_MASK = 2922;
        public const int NW_SETTING_BW = 2923;
        public const int BANDWIDTH_MODE = 2924;
        public const int FTP_PORT = 2925;
        public const int SMTP_PORT = 2926;
        public const int SNTP_PORT = 2927;
        public const int DHCP_TITLE = 2928;
        public const int DHCP_SETTING_1 = 2929;
        public const int DHCP_SETTING_2 = 2930;
        public const int DHCP_IP_ADDRESS_SETTING = 2931;
        public const int SYSTEM_SETTING_SIPSV = 2932;
        public const int PATH_FORWARDING = 2933;
        public const int FORWARDING_PORT_NUMBER = 2934;
        public const int TITLE_RTSP = 2935;
        public const int STATIC_ROUTING_TITLE = 2936;
        public const int STATIC_ROUTING_ITEM_TITLE = 2937;
        public const int NET_SETTING = 2938;
        /// <summary>
        /// 369, 370, 371 and 374 are 0x0171, 0x0172, 0x0173 and 0x0176 of DB_DefineDDNS. 372, 373
        /// and 375 belong to no constant in this class.
        /// </summary>
        public const int TITLE_DDNS_CONFIG = 369;
        public const int DDNS_MODE = 370;
        public const int DDNS_SERVER_URL = 371;
        public const int DDNS_DEVICE_NAME = 374;   // DynDNS ドメイン（0x0176、SetRecProperties で 618）
        public const int DDNS_PORT_FORWARDING = 2939;
        public const int RTSP_PORT = 2940;
        public const int DDNS_PORT_FORWARDING_RTSP = 2941;
        /// <summary>
        /// Within the mail range 376 to 397, only 381 and 382 belong to no constant in this class.
        /// </summary>
        public const int TITLE_MAIL = 376;
        public const int TO_ADDRESS = 2942;
        public const int FROM_ADDRESS = 383;
        public const int SUBJECT = 2943;
        public const int CONNECTION_MODE = 384;
        public const int MAIL_SERVER = 377;
        public const int MAIL_SERVER_PORT = 378;
        public const int MAIL_POP_SERVER = 379;
        public const int POP_AUTHENTICATION = 380;
        public const int TITLE_MAIL_HOVER = 385;
        /// <summary>
        /// The hover items come in four groups of three. Group n's address is 386 + 3 × (n − 1), so
        /// group 3's address is 392 and its two other items are 393 and 394.
        /// </summary>
        public const int MAIL_HOVER_ADDRESS = 386;
        public const int MAIL_HOVER_ABNORMAL_MOVIE = 387;
        public const int MAIL_HOVER_NO_MOVE_MOVIE = 388;
        public const int MAIL_HOVER_ADDRESS_2 = 389;
        public const int MAIL_HOVER_ABNORMAL_MOVIE_2 = 390;
        public const int MAIL_HOVER_NO_MOVE_MOVIE_2 = 391;
        public const int MAIL_HOVER_ADDRESS_3 = 392;
        public const int MAIL_HOVER_ABNORMAL_MOVIE_3 = 393;
        public const int MAIL_HOVER_NO_MOVE_MOVIE_3 = 394;
        public const int MAIL_HOVER_ADDRESS_4 = 395;
        public const int MAIL_HOVER_ABNORMAL_MOVIE_4 = 396;
        public const int MAIL_HOVER_NO_MOVE_MOVIE_4 = 397;
        /// <summary>
        /// From here the 29xx run resumes at 2944 and ends with DEVICE_RELOAD at 2970, so 2971 is
        /// the next unused number in this block.
        /// </summary>
        public const int TITLE_CONFIG = 2944;
        public const int URL = 2945;
        public const int RESEND_COUNT = 2946;
        public const int METADATA = 2947;
        public const int METADATA_URL = 2948;
        public const int TITLE_NTP = 2949;
        public const int NTP_SERVER = 2950;
        public const int NTP_SERVER_URL = 2951;
        public const int NTP_SERVER_PORT = 2952;
        public const int SERVER_PERIOD = 2953;
        public const int CAMERA_TIMESETTING_PERIOD = 2954;
        public const int CAMERA_TIMEMIN_PERIOD = 2955;
        public const int NTP_OPTION_1 = 2956;
        public const int NTP_OPTION_2 = 2957;
        public const int SNMP_SETTING_TITLE = 2958;
        public const int SNMP_VERSION_TITLE = 2959;
        public const int SNMP_SENSOR_TITLE = 2960;
        public const int SNMP_USER_NAME = 2961;
        public const int SNMP_ACCESS_LEVEL = 2962;
        public const int SNMP_AUTH_PROTOCOL = 2963;
        public const int SNMP_ENC_PROTOCOL = 2964;
        public const int SNMP_ENC_KEY = 2965;
        public const int SNMP_SUBNET = 2966;
        public const int DEVICE_ADDRESS = 2967;
        public const int DEVICE_GROUP_NAME = 2968;
        public const int DEVICE_PORT_NUMBER = 2969;
        public const int DEVICE_RELOAD = 2970;
    }
}
