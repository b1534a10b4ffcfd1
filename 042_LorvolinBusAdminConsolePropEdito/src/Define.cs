/*
 * Gathers the editor's shared definitions in a class that outside code can't instantiate. It holds
 * writable static counters that start at 0, model keys and file-name patterns. It also holds
 * nested enums and string tables for models, firmware releases, screen items, dictionary word
 * numbers, option and codec bit masks, interface ids and value limits. No method is declared, so
 * nothing here sets a call order, but the public static fields are global state: they read 0 until
 * some code assigns them, and any code may overwrite them. NvRecVersion, WordIds and MaxValues
 * give several names one number, so they compare by value and a number can't be turned back into
 * one definite name. OptionID with OptionWord and CompressMode with CompressWord are linked only
 * by matching member names.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    public partial class Define
    {
        /* このクラスはインスタンス生成しない */
        private Define() {}

        // NX400以外の場合、0に修正
        public static int RecCamNum = 0;        // 録画カメラチャンネル数
        /// <summary>
        /// RecFaceNum, like RecCamNum above it, is a public static int without readonly, so it is
        /// shared state: it reads 0 until some code assigns it, and every later reader sees the
        /// last value written. MaxValues holds per-model numbers under matching names
        /// (RecFaceNum_Nx4 is 0; RecFaceNum_Nx3, _Nx2 and _Nx1 are 2). Nothing here copies those
        /// numbers across, so whichever code sets this field decides which one applies.
        /// </summary>
        public static int RecFaceNum = 0;       // 録画解像度チャンネル数

        // モデルID設定相違用
        public static string ModelKeyNX400 = "Nx4";
        /// <summary>
        /// The model keys are ordinary static strings, not const, so they can be reassigned at run
        /// time. Comparing against them with == or string.Equals is ordinal and case-sensitive, so
        /// "nx4" would not match ModelKeyNX400.
        /// </summary>
        public static string ModelKeyNX300 = "Nx3";
        public static string ModelKeyNX200 = "Nx2";
        public static string ModelKeyNX100 = "Nx1";

        // 最新バージョンダウンロード用
        public static string VersionKeyLatest = "Latest";
        /// <summary>
        /// Each LatestBin pattern carries one composite-format placeholder, {0}, for string.Format:
        /// string.Format(LatestBinNX400, "abc") yields "NX400_abc.dat". Used without string.Format,
        /// the braces stay in the name, and string.Format with no argument for {0} throws a
        /// FormatException.
        /// </summary>
        public static string LatestBinNX400 = "NX400_{0}.dat";
        public static string LatestBinNX300 = "NX300_{0}.dat";
        public static string LatestBinNX200 = "NX200_{0}.dat";
        public static string LatestBinNX100 = "NX100_{0}.dat";

        /// <summary>
        /// ScheduleNum, TermAlarmNum and StaticrootNum start at 0 and are shared, writable state
        /// like the channel counts above. MaxValues has per-model limits with related names: every
        /// Schedule member is 16, TermAlarm is 32, TermAlarmNx2 and Nx3 are 9, TermAlarmNx1 is 2,
        /// and every StaticrootNum_Nx member is 20. A loop bounded by one of these fields runs zero
        /// times until the field is set.
        /// </summary>
        public static int ScheduleNum = 0;
        public static int TermAlarmNum = 0;
        public static int StaticrootNum = 0;

        /// <summary>
        /// DBCreate and DBInsert are bare file names with no directory, so any full path is built
        /// by the calling code. Both are writable static strings rather than const.
        /// </summary>
        public static string DBCreate = "PropEditorNX_Create.sql";
        public static string DBInsert = "PropEditorNX_Insert.sql";

        /// <summary>
        /// RecModelID gives NX400, NX300 and NX200 the same numbers as the matching NvRecType
        /// members, so (NvRecType)RecModelID.NX300 lands on NvRecType.NX300 (20012). A cast of
        /// 20014 to RecModelID has no name here, and its ToString prints the digits.
        /// </summary>
        public enum RecModelID
        {
            NX400 = 20011,
            NX300 = 20012,
            NX200 = 20013,
        }

        /// <summary>
        /// C# lets enum members share a value, and every model here counts its releases from 1
        /// upward. The bare number therefore says nothing about which model it belongs to, and a
        /// stored NvRecVersion only has meaning next to the model it came from. Equal numbers are
        /// equal values: Nx4V100 == Nx1V100 is true, and ToString on 1 may print any of the names
        /// that share it.
        /// </summary>
        public enum NvRecVersion
        {
            /// <summary>
            /// Nx4 runs from 1 to 15 in steps of one, then jumps to Nx4VLatest. Each number is the
            /// release's position in the list, so inserting a release between two existing ones
            /// would renumber every release after it, and stored or compared values would then
            /// point at a different release.
            /// </summary>
            Nx4V100 = 1,
            Nx4V110 = 2,
            Nx4V200 = 3,
            Nx4V210 = 4,
            Nx4V220 = 5,
            Nx4V230 = 6,
            Nx4V240 = 7,
            Nx4V250 = 8,
            Nx4V300 = 9,
            Nx4V310 = 10,
            Nx4V320 = 11,
            Nx4V400 = 12,
            Nx4V410 = 13,
            Nx4V420 = 14,
            Nx4V430 = 15,
            /// <summary>
            /// Each model's Latest value lies between 10001 and 10004, far above the highest
            /// numbered release (15). An ordered test such as version &gt;= Nx4V300 is therefore
            /// true for Nx4VLatest too. The four Latest values differ from each other, unlike the
            /// numbered releases, so they alone identify the model.
            /// </summary>
            Nx4VLatest = 10001,

            /// <summary>
            /// Release labels don't map to the same number across models. Nx3 has no V110, so
            /// Nx3V200 is 2 while Nx4V200 and Nx2V200 are 3, and comparing an Nx3 version with an
            /// Nx4 member tests a different release than the names suggest. Nx3 runs from 1 to 13.
            /// </summary>
            Nx3V100 = 1,
            Nx3V200 = 2,
            Nx3V220 = 3,
            Nx3V230 = 4,
            Nx3V240 = 5,
            Nx3V250 = 6,
            Nx3V300 = 7,
            Nx3V310 = 8,
            Nx3V320 = 9,
            Nx3V400 = 10,
            Nx3V410 = 11,
            Nx3V420 = 12,
            Nx3V430 = 13,
            Nx3VLatest = 10002,

            /// <summary>
            /// Nx2 has no V210, so Nx2V220 is 4 while Nx4V220 is 5. Nx2 runs from 1 to 14.
            /// </summary>
            Nx2V100 = 1,
            Nx2V110 = 2,
            Nx2V200 = 3,
            Nx2V220 = 4,
            Nx2V230 = 5,
            Nx2V240 = 6,
            Nx2V250 = 7,
            Nx2V300 = 8,
            Nx2V310 = 9,
            Nx2V320 = 10,
            Nx2V400 = 11,
            Nx2V410 = 12,
            Nx2V420 = 13,
            Nx2V430 = 14,
            Nx2VLatest = 10003,

            /// <summary>
            /// Nx1 skips from V110 (2) to V300 (3), so Nx1V300 has the same number as Nx4V200 and
            /// Nx2V200. Nx1 releases run from 1 to 9.
            /// </summary>
            Nx1V100 = 1,
            Nx1V110 = 2,
            Nx1V300 = 3,
            Nx1V310 = 4,
            Nx1V320 = 5,
            Nx1V400 = 6,
            Nx1V410 = 7,
            Nx1V420 = 8,
            Nx1V430 = 9,
            Nx1VLatest = 10004,

            /// <summary>
            /// Model-neutral version numbers for the capability checks, which compare RecVersion
            /// per model: VerNN is the NN-th release of whichever model RecType names.
            /// </summary>
            Ver01 = 1,
            Ver02 = 2,
            Ver03 = 3,
            Ver04 = 4,
            Ver05 = 5,
            Ver06 = 6,
            Ver07 = 7,
            Ver08 = 8,
            Ver09 = 9,
            Ver10 = 10,
            Ver11 = 11,
            Ver12 = 12,
            Ver13 = 13,
            Ver14 = 14,
            /// <summary>
            /// Ver15 equals the last numbered Nx4 release. For a model with fewer releases, a VerNN
            /// above its count is reached only by its Latest value in an ordered test: Nx1's last
            /// numbered release is 9, so an Nx1 version is &gt;= Ver10 only when it is Nx1VLatest
            /// (10004).
            /// </summary>
            Ver15 = 15,
        }

        /// <summary>
        /// Screen item identifiers. Only Dummy has an explicit value, and every other member takes
        /// the previous value plus one, so the numbers depend purely on order. Inserting, removing
        /// or reordering a member shifts every member after it and changes any number already
        /// stored; appending after the last member changes none.
        /// </summary>
        public enum ITEM_ID
        {
            /// <summary>
            /// Dummy fixes the start at 0, so DisplayFormat is 1, Date 2, Time 3 and so on.
            /// default(ITEM_ID) and an unassigned ITEM_ID field are Dummy.
            /// </summary>
            Dummy = 0,

            // 時間合わせ
            DisplayFormat,
            /// <summary>
            /// Names repeated in WordIds don't share numbers with it: ITEM_ID.Date is 2 while
            /// WordIds.Date is 6000250. A cast between the two enums therefore gives an unrelated
            /// or unnamed value. A lookup by member name, such as Enum.Parse, finds the
            /// counterpart, but only where the names match exactly.
            /// </summary>
            Date,
            Time,
            TimeZone,
            SetTimeZone,
            AutoTimeAdjustment,
            ActivationTime,
            ActivationTime12h,
            ActivationTime24h,

            // サマータイム追加
            SumTimeDispFormat,
            SumTimeChange,
            SumTimeSummerTime,
            SumTimeStartDate,
            SumTimeWeekSelect,
            SumTimeDaysSelect,
            SumTimeMonth,
            SumTimeDay,
            SumTimeYear,
            SumTimeHour,
            SumTimeMinute,
            SumTimeDayOfWeek,
            SumTimeInTitle,
            SumTimeOutTitle,
            SumTimeDaysInMonth,
            SumTimeDaysOutMonth,
            SumTimeDaysInDay,
            SumTimeDaysOutDay,
            SumTimeDaysInYear,
            SumTimeDaysOutYear,
            SumTimeDaysInHour,
            SumTimeDaysInHour12h,
            SumTimeDaysInHour24h,
            SumTimeDaysOutHour,
            SumTimeDaysOutHour12h,
            SumTimeDaysOutHour24h,
            SumTimeDaysInMinute,
            SumTimeDaysOutMinute,
            SumTimeWeekInMonth,
            SumTimeWeekOutMonth,
            SumTimeWeekInWeek,
            SumTimeWeekOutWeek,
            SumTimeWeekInDayOfWeek,
            SumTimeWeekOutDayOfWeek,
            SumTimeWeekInHour,
            SumTimeWeekInHour12h,
            SumTimeWeekInHour24h,
            SumTimeWeekOutHour,
            SumTimeWeekOutHour12h,
            SumTimeWeekOutHour24h,
            SumTimeWeekInMinute,
            SumTimeWeekOutMinute,
            SumTimeBulkDescription,
            SumTimeBulkUpdate,

            /// <summary>
            /// Language is 54 and CamRegTitle below is 55. Adding one member anywhere above would
            /// make them 55 and 56.
            /// </summary>
            Language,

            // カメラ登録画面.
            CamRegTitle,
            CamRegCamera,
            CamRegModel,
            CamRegModelUnknown,
            CamRegModelSetUnknownMic,
            CamRegModelDetectOnly,
            CamRegOption,
            CamRegAddress,
            CamRegCompression,
            CamRegAuthentication,
            CamRegUserName,
            CamRegPassword,
            CamRegPortNo,
            CamRegModeAll,
            CamRegCompressionAll,
            CamRegEdit,
            CamRegSave,
            CamRegCancel,
            CamRegAIPGRec,

            // カメラ登録【拡張指定】画面
            CamRegAdvCamera,
            CamRegAdvModel,
            CamRegAdvCompression,
            CamRegAdvConnect,
            CamRegAdvEnable,
            CamAdvSetOtherSetup,
            CamAdvSetSt2Disable,
            CamAdvSetMark1,

             // AIプライバシーガード録画画面
            CamAIPGRecTitle,
            CamAIPGRecExplanation,
            CamAIPGRecCamera,
            CamAIPGRecModel,
            CamAIPGRecComp,
            CamAIPGRecCamTitle,
            CamAIPGRecRecCam,
            CamAIPGRecEnable,

            // スケジュール選択画面
            SelScheScheduleTitle,
            SelScheSchedule,
            SelScheSetting,

            // スケジュール設定画面
            ScheSchedule,
            ScheRecDayTitle,
            ScheDayOfWeek,
            ScheMon,
            ScheTue,
            ScheWed,
            ScheThu,
            ScheFri,
            ScheSat,
            ScheSun,
            ScheTimeTable1,
            ScheTimeTable2,
            ScheOff,
            ScheEventRec,
            ScheEventRecTime,
            SchePreRecTIme,
            ScheScheduleRec,
            ScheScheduleEnable,
            ScheEventEnable,
            ScheMail,
            ScheAlarm,
            ScheSave,
            ScheCancel,
            ScheTimeFormat,

            // 記録設定リスト
            RecSettingListTitle,
            RecSettingListCamera,
            RecSettingListModel,
            RecSettingListCompression,
            RecSettingListResolution,
            RecSettingListRate,
            RecSettingListQuality,
            RecSettingListAudio,
            RecSettingListSchedule,
            RecSettingListEdit,
            RecSettingTitle,
            RecSettingCameraTitle,
            RecSettingModelTitle,
            RecSettingCompressionTitle,
            RecSettingBaseSetupTitle,
            RecSettingResolutionTitle,
            RecSettingRateTitle,
            RecSettingQualityTitle,
            RecSettingAudioTitle,
            RecSettingScheduleTitle,
            RecSettingFrameRateSetupTitle,
            RecSettingEventRecTitle,
            RecSettingEmergencyRecTitle,
            RecSettingGroupListMultiCam,
            RecSettingResolutionAll,
            RecSettingRateAll,
            RecSettingQualityAll,
            RecSettingAudioAll,
            RecSettingScheduleAll,
            RecSettingEventRecAll,
            RecSettingEmergencyRecAll,
            RecSettingSave,
            RecSettingCancel,
            RecSettingMicroFlg,
            RecSettingUnknownFlg,
            RecSettingAIPairFlg,
            RecSettingIsX8570Flag,
            RecSettingModel,
            RecSettingCompression,
            RecSettingResolution,
            RecSettingRate,
            RecSettingQuality,
            RecSettingAudio,
            RecSettingSchedule,
            RecSettingEventRec,
            RecSettingEmergencyRec,

            // アラーム詳細設定画面
            AlarmNeedMONISpotSpotEvent,// 【M】端子以上必要
            AlarmActionTitle,
            AlarmOutputDuration,
            AlarmBuzzerDuration,
            AlarmAutoResetTime,
            AlarmMsgDisplay,
            AlarmMainMonitorAction,
            AlarmEventKind,
            AlarmEventTermAlarm,
            AlarmEventSiteAlarm,
            AlarmEventCmdAlarm,
            AlarmEventFaceAlarm,
            AlarmEventDisp,
            AlarmEventAIDispCam,
            AlarmTermTitle,
            AlarmTermAlarmMode,
            AlarmTermAlarmLog,
            AlarmTermTermTitle,
            AlarmTermTermNoTitle,
            AlarmTermCamRec,
            AlarmTermPreset,
            AlarmTermAlarmOut,
            AlarmTermAlarmInt,
            AlarmCamSiteTitle,
            AlarmCamSiteAlarmMode,
            AlarmCamSiteAlarmLog,
            AlarmCamSiteCamTitle,
            AlarmCamSiteCamNoTitle,
            AlarmCamSiteCamRec,
            AlarmCamSitePreset,
            AlarmCamSiteAlarmOut,
            AlarmCamSiteAIPairFlg,
            AlarmCmdTitle,
            AlarmCmdAlarmMode,
            AlarmCmdAlarmLog,
            AlarmCmdCamTitle,
            AlarmCmdCamNoTitle,
            AlarmCmdCamRec,
            AlarmCmdPreset,
            AlarmCmdAlarmOut,
            AlarmIs2Ch,
            AlarmFaceTitle,
            AlarmFaceAlarmMode,
            AlarmFaceAlarmLog,
            AlarmFaceCamTitle,
            AlarmFaceCamNoTitle,
            AlarmFaceCamRec,
            AlarmFaceAlarmOut,
            AlarmFaceUseForm,
            AlarmAdvCommRecMode,
            AlarmAdvCommReMark,
            AlarmAdvCommAlmHold,
            AlarmAdvCommSiteAlarm,

            // 外部アラーム設定画面
            ExtAlarmExtAlarmTitle,
            ExtAlarmMessageNo,
            ExtAlarmName,
            ExtAlarmMessageID,
            /// <summary>
            /// These AlarmAdvComm members follow the ExtAlarm members in the same count. The
            /// section headings are comments only and start no new range of numbers.
            /// </summary>
            AlarmAdvCommEmergencyRec,
            AlarmAdvCommEmRecording,
            AlarmAdvCommEveRecExtend,
            AlarmAdvCommEmergencyRecTime,
            AlarmAdvCommSubStream,
            AlarmAdvCommSubStreamPropriety,
            AlarmAdvCommSubStreamIsVisible,
            AlarmAdvCommReMark2,
            AlarmAdvCommOtherSetup,
            AlarmAdvCommFixPreRate,
            AlarmAdvCommFixBitRate,
            AlarmSubStrTitle,
            AlarmSubStrRec,
            AlarmSubStrRecEnable,
            AlarmSubStrPropriety,
            AlarmSubStrMark1,
            AlarmSubStrRecSetting,
            AlarmSubStrCompTitle,
            AlarmSubStrFrameRateTitle,
            AlarmSubStrBitRateTitle,
            AlarmSubStrH264Title,
            AlarmSubStrH265Title,
            AlarmSubStrH264FrameRate,
            AlarmSubStrH264BitRate,
            AlarmSubStrH265FrameRate,
            AlarmSubStrH265BitRate,
            AlarmSubStrMark2,

            // 外部記録スケジュール
            AlarmOutSideRecTitle,
            AlarmOutSideRecCamTitle,
            AlarmOutSideRecModel,
            AlarmOutSideRecCompression,
            AlarmOutSideRecScheduleTitle,
            AlarmOutSideRecSchedule,
            AlarmOutSideRecOutSchedule,
            AlarmOutSideRecAIPairFlg,

            //-------------------- SDメモリ二重記録 -----------------------
            SDMemBackupCamera,
            SDMemBackupCameraSetup,
            SDMemBackupModel,
            SDMemBackupCompression,
            SDMemBackupSDMemBackup,
            SDMemBackupEnable,

            SmartCoding,
            SmartCodingCamCh,
            SmartCodingCameraSetup,
            SmartCodingModel,
            SmartCodingCompression,
            SmartCodingEnable,

            // 特別な日設定
            SpecialDayNo,
            SpecialDayMonth,
            SpecialDayDay,
            SpecialDayDayOfWeek,

            //　監視メイン
            MntMainCamTitle,
            MntMainDisp,
            MntMainPosition,
            MntMainEdit,
            MntMainEditCam,
            MntMainEditCamTitle,

            //　監視ライブ
            MntLiveLiveSequenceTitle,
            MntLiveActionMode,
            MntLiveAspectRatio,
            MntLiveDuration,
            MntLiveSelectCamTitle,
            MntLiveCamrea,
            MntLiveDisp,

            // その他
            MntOthSelPanelTitle,
            MntOthSelPanel,
            MntOthOtherSettingTitle,
            MntOthHidePanel,
            MntOthStretchPanel,
            MntOthFixHDMI,
            MntOthFixHDMI_4K,
            MntOthFixHDMI_1080P,
            MntOthSelPanel24_Visible,
            MntOthSelPanel32_Visible,
            MntOthSelPanel64_Visible,
            MntOthCorridorPanel_Visible,
            MntOthTLinePanel_Visible,
            MntOthShortTimePray,
            MntOthPanel_NX100,

            //　監視サブ
            MntOthMaintainAspect,
            MntSubCamTitle,
            MntSubDisp,

            MntSubDispSetting,
            MntSubActionMode,
            MntSubAspectRatio,
            MntSubDuration,
            MntSubSelectCamTitle,
            MntSubSelectCam,
            MntSubSelectCamDisp,
            MntSubSecretView,
            MntSubCamDispChecked,

            //　Webブラウザ
            MntWebDispGroupTitle,
            MntWebDispGroup,
            MntWebGroupTitleTitle,
            MntWebGroup,
            MntWebGroupTitle,

            //　グループ
            MntGrpGroupTitle,
            MntGrpCamera,
            MntGrpModel,
            MntGrpGroup,

            //　詳細
            MntAdvAudioOutput,
            MntAdvVideoFormat,
            MntAdvOtherSetup,
            MntAdvDetectPowerOff,
            MntAdvSpot2nd,

            // 基本設定
            NwBaseNetworkTitle,
            NwBaseCamPcPort,
            NwBasePcPort,
            NwBaseMntPort,
            NwBaseIpAddress,
            NwBaseSubnetMask,
            NwBaseIpAddressPC,
            NwBaseSubnetMaskPC,
            NwBaseGatway,
            NwBaseSpeed,
            NwBaseSpeedPC,
            NwBaseIpAddressMaint,
            NwBaseSubnetMaskMaint,
            NwBaseDNSTitle,
            NwBaseDNS,
            NwBaseDNSPrimary,
            NwBaseDNSSecondary,
            NwBaseDNSDomain,
            NwBaseIPV6SetupTitle,
            NwBaseIPV6Function,
            NwBaseIPV6IpAddress,
            NwBaseIPV6Gatway,
            NwBaseIPV6Primary,
            NwBaseIPV6Secondary,
            NwBaseOtherTitle,
            NwBaseHttpPort,
            NwBaseFtpPort,
            NwBaseFtpAlter,
            NwBaseInternetMode,
            NwBasePortForwarding,
            NwBasePortSet,
            NwBaseEasyIPTime,
            NwBaseSupportPCPort,
            NwBasePortForwardingSub,
            NwBasePortForwardingSubPort,
            NwBasePortForwardingSubPortNo,
            NwBasePortForwardingSubCamera,
            NwBasePortForwardingSubCancell,
            NwBaseStaticRoute,
            NwBaseStaticSet,
            NwBaseStaticRouteIpAdr,
            NwBaseStaticRouteSubnet,
            NwBaseStaticRouteGateway,
            NwBaseStaticRouteSubOk,
            NwBaseDdnsTitle,
            NwBaseDdns,
            NwBaseDdnsViewnetURL,
            NwBaseDdnsViewnetLink,
            NwBaseDdnsViewnetInterval,
            NwBaseDdnsDynDNSHostName,
            NwBaseDdnsDynDNSInterval,

            // Eメール
            NwMailTitle,
            NwMailSMTPSrvAddress,
            NwMailSMTPSrvPort,
            NwMailPOPSrvAddress,
            NwMailAuthMode,
            NwMailAuthUserName,
            NwMailAuthPassword,
            NwMailFromMailAddr,
            NwMailSSL,
            NwMailToMailAddrTitle,
            NwMailToMailAddr1,
            NwMailToMailError1,
            NwMailToMailAlarm1,
            NwMailToMailAddr2,
            NwMailToMailError2,
            NwMailToMailAlarm2,
            NwMailToMailAddr3,
            NwMailToMailError3,
            NwMailToMailAlarm3,
            NwMailToMailAddr4,
            NwMailToMailError4,
            NwMailToMailAlarm4,

            // 独自アラーム機能
            NwMelbetecAlmTitle,
            NwMelbetecAlmPort,
            NwMelbetecAlmRetry,
            NwMelbetecAlmToAddrTitle,
            NwMelbetecAlmToAddr1,
            NwMelbetecAlmToAddr2,
            NwMelbetecAlmToAddr3,
            NwMelbetecAlmToAddr4,
            NwMelbetecAlmToAddr5,
            NwMelbetecAlmToAddr6,
            NwMelbetecAlmToAddr7,
            NwMelbetecAlmToAddr8,

            // NTP／SNMP設定
            NwNtpSnmpNTPTitle,
            NwNtpSnmpNTPAuto,
            NwNtpSnmpNTPAddrPrimary,
            NwNtpSnmpNTPAddrSecondary,
            NwNtpSnmpSNMPTitle,
            NwNtpSnmpSNMPCommunity,
            NwNtpSnmpSNMPName,
            NwNtpSnmpSNMPLocate,
            NwNtpSnmpSNMPContact,
            NwNtpSnmpSNMPVersion,
            NwNtpSnmpSNMPv1v2Title,
            NwNtpSnmpSNMPv3Title,
            NwNtpSnmpSNMPv3User,
            NwNtpSnmpSNMPv3Auth,
            NwNtpSnmpSNMPv3Encryption,
            NwNtpSnmpSNMPv3PassTitle,
            NwNtpSnmpSNMPv3Pass,
            NwNtpSnmpSubNetOnly,

             //　自動ログイン
            UserBaseAutoLoginList,
            UserBaseTitle,
            UserBaseAutoLogin,
            UserBaseAutoLoginUser,
            UserBaseEasyLogin,
            UserBaseAutoLogout,
            UserBaseNwTitle,
            UserBaseNwUserAuth,
            UserBaseNwHostAuth,
            UserBaseLevelTitle,
            UserBaseOpeContentTitle,
            UserBaseAdminTitle,
            UserBaseOperatorTitle,
            UserBaseViewerTitle,
            UserBaseLogoutTitle,
            UserBaseLiveCtrl,
            UserBaseCamCtrl,
            UserBasePlaySrch,
            UserBaseCopy,
            UserBaseAlarmReset,
            UserBaseErrorReset,
            UserBaseSetup,
            UserBaseCamView,
            UserBaseCamNo,

            // アカウント登録
            UserEntryEditReg,
            UserEntryTitle,
            UserEntryUserName,
            UserEntryPassword,
            UserEntryUserLevel,
            UserEntryStartMonitor,
            UserEntryCamPartitionMode,
            UserEntryCamPartitionOpenSetWin,
            UserEntryCamPartitionSetting,
            UserEntryCamPartitionPageData,
            UserEntryEditTitle,
            UserEntryEditUserName,
            UserEntryEditPassword,
            UserEntryEditUserLevel,
            UserEntryRecKind,
            UserEntryEditStartMonitor,
            UserEntryEntry,
            UserEntryEdit,
            UserEntryDelete,
            UserEntryPassCheckIsType3,
            UserEntryCamPartCamPartition,
            UserEntryCamPartSetting,
            UserEntryCamPartOK,
            UserEntryCamPartCancel,

            //管理者登録
            UserAdminTitle,
            UserAdminUserName,
            UserAdminPassword,
            UserAdminPassword2,
            UserAdminLevelTitle,
            UserAdminLevel,
            UserAdminRecKind,
            UserAdminStartMonitor,
            UserAdminUserList,
            UserAdminEntry,
            UserAdminPassCheckIsType3,

            // ホスト登録
            UserEntryHostEditReg,
            UserEntryHostTitle,
            UserEntryHostIp,
            UserEntryHostUserLevel,
            UserEntryHostStartMonitor,
            UserEntryHostEditTitle,
            UserEntryHostEditIp,
            UserEntryHostEditUserLevel,
            UserEntryHostEditStartMonitor,
            UserEntryHostEditStartMonitorValue,
            UserEntryHostEntry,
            UserEntryHostEdit,
            UserEntryHostDelete,
            UserEntryHostAuth,

            // システム管理者
            SysMngTitle,
            SysMngErrorOut,
            SysMngErrorBuzzer,
            SysMngSafeShutdownTime,
            SysMngHDDPowerSavingMode,
            SysMngLinkError,
            SysMngHDDHourMeter,
            SysMngAutoDelete,
            SysMngCamTimeAutoSet,
            SysMngPoeSupErrDetect,

            // セキュリティ
            ExtSecSecuritybetween,
            ExtSecConnection,
            ExtSecHttpsPort,
            ExtSecTSL11,
            ExtSecTSL12,
            ExtSecTSL13,

            //デバイス登録
            ExtConCamera,
            ExtConModel,
            ExtConAddress,
            ExtConConnect,
            ExtConPortNo,
            ExtConEnable,
            ExtConAIPairFlg,

            //暗号化チャンネル設定
            ExtEncEncryptPass,
            ExtEncPassword,
            ExtEncRetypePass,
            ExtEncCamera,
            ExtEncModel,
            ExtEncAddress,
            ExtEncCompression,
            ExtEncEncrypt,
            ExtEncEnable,
            ExtEncSetAacLc,

            // 台数ビジネス・スタンドアローン動体
            ExtBusiTitle,
            ExtBusiFaceTitle,
            ExtBusiCamera1,
            ExtBusiCamera2,
            ExtBusiFaceAlm,
            ExtBusiFaceOut,
            ExtBusiFaceUsage,
            ExtBusiAlmLog,
            ExtBusiStatisticsTitle,
            ExtBusiStatisticsProcess,
            ExtBusiStatisticsUsage,
            ExtBusiIsFaceMode,
            ExtBusiEnable,

            // 共通設定
            ExtBusiCommonTitle,
            /// <summary>
            /// As the last member, ExtBusiHighImageMode has the largest ITEM_ID value. A member
            /// appended after it gets that value plus one and leaves all others unchanged.
            /// </summary>
            ExtBusiHighImageMode

        }

        /// <summary>
        /// Each named option from DP to UNKNOWN owns one distinct bit, so options can be combined
        /// with | and tested with &amp;, as in (opts &amp; OptionID.CH2) != 0. The enum has no
        /// [Flags] attribute, so ToString on a combination such as DP | CH1 (0x0101) prints "257"
        /// rather than the names.
        /// </summary>
        public enum OptionID
        {
            /// <summary>
            /// None is 0, so (opts &amp; OptionID.None) is always 0 and never detects anything.
            /// Only opts == OptionID.None tells that no option is set.
            /// </summary>
            None = 0x0000,
            DP = 0x0001,
            P = 0x0002,
            FE = 0x0004,
            PTZ4 = 0x0008,
            PTZ1 = 0x0010,
            FEDP = 0x0020,
            FEP = 0x0040,
            FE4PTZ = 0x0080,
            CH1 = 0x0100,
            CH2 = 0x0200,
            CH3 = 0x0400,
            CH4 = 0x0800,
            EMPTY = 0x1000,
            R48 = 0x2000,
            IPS30 = 0x4000,
            /// <summary>
            /// The bits jump from 0x4000 (IPS30) to 0x010000, leaving 0x8000 without a member. OLD,
            /// ST1ONLY and UNKNOWN take 0x10000, 0x20000 and 0x40000.
            /// </summary>
            OLD = 0x010000,
            ST1ONLY = 0x020000,
            UNKNOWN = 0x040000,
            /// <summary>
            /// Full is the OR of every single-bit member: 0x0001 through 0x4000 make 0x7FFF, and
            /// the three high bits make 0x70000, giving 0x77FFF. opts &amp; Full therefore keeps
            /// only bits that some member names.
            /// </summary>
            Full = 0x77FFF,


        }
        /// <summary>
        /// Display strings paired by name with OptionID, such as DP with DP and FE4PTZ with FE4PTZ.
        /// The struct holds only const fields and needs no instance: members are read as
        /// Define.OptionWord.DP, and const values are compiled into the code that reads them.
        /// </summary>
        public struct OptionWord
        {
            public const string NONE = "none";
            public const string DP = "(DP)";
            public const string P = "(P)";
            public const string FE = "(FE)";
            public const string PTZ4 = "(4PTZ)";
            public const string PTZ1 = "(1PTZ)";
            public const string FEDP = "(FE+DP)";
            public const string FEP = "(FE+P)";
            public const string FE4PTZ = "(FE+4PTZ)";
            /// <summary>
            /// CH1 to CH4 are bare hyphen-digit suffixes, while the other option words above and
            /// below are wrapped in parentheses.
            /// </summary>
            public const string CH1 = "-1";
            public const string CH2 = "-2";
            public const string CH3 = "-3";
            public const string CH4 = "-4";
            public const string EMPTY = "empty";
            public const string EMPTY_DISP = "";
            public const string R48 = "(R48)";
            public const string IPS30 = "(30IPS)";
            public const string OLD = "(Old)";
            public const string ST1ONLY = "(St1Only)";
            public const string UNKNOWN = "(Unknown)";
            
        }

        /// <summary>
        /// Security kinds are bits 0x1, 0x2, 0x4 and 0x10, so they can be combined:
        /// NWA_KIND_SSL_SELF | NWA_KIND_DATA_ENC is 6. Bit 0x8 has no member, and NWA_KIND_NONE (0)
        /// can only be matched by equality, not by &amp;.
        /// </summary>
        public enum Security
        {
            NWA_KIND_NONE = 0x00000000,
            NWA_KIND_SSL_SYM = 0x00000001,
            NWA_KIND_SSL_SELF = 0x00000002,
            NWA_KIND_DATA_ENC = 0x00000004,
            NWA_KIND_DATA_ENC_AAC = 0x00000010,
        }

        /// <summary>
        /// 443 is the well-known HTTPS port. The enum is int-based, so (int)PortNo.SecuritySslPort
        /// gives the plain number wherever a port integer is needed.
        /// </summary>
        public enum PortNo : int
        {
            SecuritySslPort = 443,
        }

        /// <summary>
        /// Unlike ITEM_ID, every member has an explicit number, so inserting or moving lines here
        /// never changes any value. Many names share a number (for example CamUnknown's neighbour
        /// CamAIPrivacyGardRec and CamAIPGRecTitle are both 6030245, and all eight
        /// NwMelbetecAlmToAddr entries are 6060037), so the same word is reused under a name for
        /// each screen. Converting such a number back to a name with Enum.ToString may give any of
        /// the names that share it.
        /// </summary>
        public enum WordIds
        {
            /// <summary>
            /// Every other WordIds number is in the millions, so 0 never equals another member.
            /// default(WordIds) is Dummy.
            /// </summary>
            Dummy = 0,
            // メインフォーム
            FontName = 6200020,
            FontSize = 6200021,
            ToolTitle = 6200101,

            // 機種名
            NX400 = 3100012,
            NX200 = 3100013,
            NX300 = 3100014,
            NX100 = 3100015,

            // 共通辞書
            CamUnknown = 4000884,
            CamAIPrivacyGardRec = 6030245,

            /// <summary>
            /// Common words reappear under screen names later on: Common_Camera (6000170) as
            /// AlarmCamSiteCamNoTitle, Common_No (6000171) as ExtAlarmMessageNo, and Common_Save
            /// (6000221) as MesTitle_Save. Each name has its own literal, so changing one number
            /// here leaves the other names unchanged.
            /// </summary>
            Common_Entry = 6000197,
            Common_Edit = 6000198,
            Common_Edit2 = 6000204,
            Common_Delete = 6000191,
            Common_Setting = 6000205,

            Common_Camera = 6000170,
            Common_Model = 6000175,
            Common_Address = 6030059,
            Common_Compression = 6000179,
            Common_Authentication = 6000184,
            Common_UserName = 6030014,
            Common_Password = 6030015,
            Common_PortNo = 6030016,
            Common_Schedule = 6040201,
            Common_Option = 6030139,

            Common_Save = 6000221,
            Common_Set = 6010002,
            Common_OK = 6000193,
            Common_Cancel = 6000194,
            Common_Close = 6000201,
            Common_No = 6000171,

            /// <summary>
            /// Common_Month and Common_Day (6020022 and 6020023) are the same numbers as
            /// SpecialDaysMonth and SpecialDaysDay further down.
            /// </summary>
            Common_Year = 6020021,
            Common_Month = 6020022,
            Common_Day = 6020023,
            Common_Hour = 6020024,
            Common_Minute = 6020025,
            Common_DayOfWeek = 6020032,
            Common_Cam = 6000321,

            Common_Digest = 6030155,
            Common_DigestorBasic = 6030156,
            Common_Basic = 6030157,

            // 時間合わせ
            DisplayFormat = 6020005,
            Date = 6000250,
            Time = 6000251,
            TimeZone = 6020010,
            SetTimeZone = 6020011,
            SumTimeSummerTime = 6020012,
            SumTimeStartDate = 6020033,
            SumTimeSpecificationDayOfWeek = 6020034,
            SumTimeSpecificationDate = 6020035,
            SumTimeInTitle = 6020017,
            SumTimeOutTitle = 6020018,
            AutoTimeAdjustment = 6020016,
            ActivationTime = 6020038,

            Language = 6020020,

            // カメラ登録画面
            CamRegistListTitle = 6200100,

            // カメラ登録【拡張指定】画面
            CamRegAdvConnect = 6030124,
            CamAdvSetOtherSetup = 6030166,
            CamAdvSetSt2Disable = 6030239,
            CamAdvSetMark1 = 6030240,
            CamAdvSetMark2 = 6030241,
            CamAdvSetMark3 = 6030242,
            CamAdvSetMark4 = 6030243,

            // AIプライバシーガード録画
            CamAIPGRecTitle = 6030245,
            CamAIPGRecExplanation = 6030251,
            /// <summary>
            /// CamAIPGRecRecCam uses 6040079, the same number as AlarmTermCamRec,
            /// AlarmCamSiteCamRec and AlarmCmdCamRec, so all four names fetch one entry.
            /// </summary>
            CamAIPGRecCamTitle = 6030040,
            CamAIPGRecRecCam = 6040079,
            CamAIPGRecDuplicated = 6100173,

            // スケジュール設定
            ScheScheSetting = 6040005,
            ScheRecDayTitle = 6040006,
            ScheDayOfWeek = 6040007,
            ScheMon = 6000153,
            ScheTue = 6000154,
            ScheWed = 6000155,
            ScheThu = 6000156,
            ScheFri = 6000157,
            ScheSat = 6000158,
            ScheSun = 6000159,
            ScheTimeTable1 = 6040008,
            ScheTimeTable2 = 6040009,
            ScheOff = 6040010,
            ScheEventRec = 6040026,
            ScheEventRecTime = 6040027,
            SchePreRecTIme = 6040028,
            ScheScheduleRec = 6040015,
            ScheMail = 6040018,
            ScheAlarm = 6040019,

            // 記録設定
            RecSettingRecSetup = 6040000,
            RecSettingBaseSetup = 6040041,
            RecSettingFrameRateSetup = 6040251,
            RecSettingScheduleTitle = 6040036,
            RecSettingResolution = 6040042,
            RecSettingRate = 6040043,
            RecSettingQuality = 6040044,
            RecSettingAudio = 6040045,
            RecSettingEventRec = 6040252,
            RecSettingEmergencyRec = 6040253,

            // アラーム詳細設定画面
            AlarmActionTitle = 6040055,
            AlarmOutputDuration = 6040056,
            AlarmBuzzerDuration = 6040057,
            AlarmAutoResetTime = 6040058,
            AlarmMsgDisplay = 6040059,
            AlarmMainMonitorAction = 6040060,
            AlarmEventKind = 6040203,
            AlarmEventTermAlarm = 6040062,
            AlarmEventSiteAlarm = 6040063,
            AlarmEventCmdAlarm = 6040064,
            AlarmEventFaceAlarm = 6040065,
            AlarmEventDisp = 6040204,
            AlarmEventAIDispCam = 6040391,
            AlarmTermTitle = 6040066,
            /// <summary>
            /// AlarmTermAlarmMode, AlarmCamSiteAlarmMode and AlarmCmdAlarmMode are all 6040071, and
            /// the three AlarmLog names are all 6040193. Preset (6040080) and AlarmOut (6040081)
            /// repeat across the three screens the same way.
            /// </summary>
            AlarmTermAlarmMode = 6040071,
            AlarmTermAlarmLog = 6040193,
            AlarmTermTermTitle = 6040076,
            AlarmTermTermNoTitle = 6040078,
            AlarmTermCamRec = 6040079,
            AlarmTermPreset = 6040080,
            AlarmTermAlarmOut = 6040081,
            AlarmTermAlarmInt = 6040082,
            AlarmCamSiteTitle = 6040067,
            AlarmCamSiteAlarmMode = 6040071,
            AlarmCamSiteAlarmLog = 6040193,
            AlarmCamSiteCamTitle = 6040077,
            AlarmCamSiteCamNoTitle = 6000170,
            AlarmCamSiteCamRec = 6040079,
            AlarmCamSitePreset = 6040080,
            AlarmCamSiteAlarmOut = 6040081,
            AlarmCmdTitle = 6040068,
            AlarmCmdAlarmMode = 6040071,
            AlarmCmdAlarmLog = 6040193,
            AlarmCmdCamTitle = 6040196,
            AlarmCmdCamNoTitle = 6040197,
            AlarmCmdCamRec = 6040079,
            AlarmCmdPreset = 6040080,
            AlarmCmdAlarmOut = 6040081,
            AlarmAdvCommRecMode = 6040100,
            AlarmAdvCommReMark = 6040103,
            AlarmAdvCommAlmHold = 6040101,
            AlarmAdvCommSiteAlarm = 6040102,
            AlarmAdvCommEmergencyRecTime = 6040257,
            AlarmAdvCommSubStream = 6040260,
            AlarmAdvCommReMark2 = 6040261,
            AlarmAdvCommReMark3 = 6040262,

            // 外部アラーム設定画面
            ExtAlarmExtAlarmTitle = 6040388,
            /// <summary>
            /// ExtAlarmMessageNo is 6000171, the same number as Common_No.
            /// </summary>
            ExtAlarmMessageNo = 6000171,
            ExtAlarmName = 6040131,
            ExtAlarmMessageID = 6040389,
            ExtAlarmErrRange = 6100343,
            ExtAlarmErrIDDuplicat = 6100345,

            AlarmAdvCommReMark4 = 6040301,
            AlarmAdvCommReMark5 = 6040324,
            AlarmAdvFrameRateTitle = 6040021,
            AlarmAdvBitRateTitle = 6040323,
            AlarmAdvH264Title = 6000508,
            AlarmAdvH265Title = 6000512,
            AlarmAdvCommOtherSetup = 6040273,
            AlarmAdvCommFixPreRate = 6040274,
            AlarmAdvCommFixBitRate = 6040275,
            AlarmAdvCommEmergencyRec = 6040381,
            AlarmAdvCommRecTime = 6040382,
            AlarmAdvCommEmRecording = 6040383,
            AlarmAdvCommEveRecExtend = 6040393,

            // 外部記録スケジュール
            ExternalRecBaseSetup = 6040041,
            ExternalRecSetup = 6040258,

            //SDメモリ二重記録
            SDMemoryRecCamSetup = 6040226,
            SDMemoryRecSDMemoryRec = 6040259,

            SmartCoding = 6040308,
            SmartCodingCamSetup = 6040226,

            // 特別な日設定
            SpecialDaysMonth = 6020022,
            SpecialDaysDay = 6020023,
            SpecialDaysDayOfWeek = 6040306,

            //　監視メイン
            MntMainCamTitle = 6050009,
            MntMainDisp = 6050006,
            MntMainPosition = 6050007,
            MntMainEdit = 6050008,

            // 監視ライブ
            MntLiveLiveSequenceTitle = 6050059,
            MntLiveActionMode = 6050033,
            MntLiveAspectRatio = 6050058,
            MntLiveDuration = 6050011,
            MntLiveSelectCamTitle = 6050012,
            MntLiveDisp = 6050013,

            // その他
            MntOthSelPanelTitle = 6050039,
            MntOthOtherSettingTitle = 6050023,
            MntOthHidePanel = 6050024,
            MntOthStretchPanel = 6050030,
            MntOthFixHDMI = 6050072,
            MntOthFixHDMI_4K = 6000524,
            MntOthFixHDMI_1080P = 6000525,
            MntOthShortTimePray = 6050074,

            // 監視サブ
            MntOthMaintainAspect = 6050088,
            MntSubDispSetting = 6050032,
            MntSubSecretView = 6050014,

            //　Webブラウザ
            MntWebDispGroupTitle = 6050062,
            MntWebDispGroup = 6050063,
            MntWebGroupTitleTitle = 6050064,
            MntWebGroup = 6050065,
            MntWebGroupTitle = 6050066,

            //　グループ
            MntGrpGroupTitle = 6050067,

            //　詳細
            MntAdvAudioOutput = 6050020,
            MntAdvVideoFormat = 6050071,
            /// <summary>
            /// MntAdvOtherSetup is 6050023, the same number as MntOthOtherSettingTitle above.
            /// </summary>
            MntAdvOtherSetup = 6050023,
            MntAdvDetectPowerOff = 6050040,
            MntAdvSpot2nd = 6050075,

            // 基本設定
            NwBaseNetworkTitle = 6060010,
            NwBaseCamPcPort = 6000289,
            NwBasePcPort = 6000290,
            NwBaseMaintePort = 6000515,
            NwBaseIpAddress = 6060012,
            NwBaseSubnetMask = 6060013,
            NwBaseGatway = 6060014,
            NwBaseSpeed = 6060015,
            NwBaseDNSTitle = 6060016,
            NwBaseDNS = 6060017,
            NwBaseDNSPrimary = 6060018,
            NwBaseDNSSecondary = 6060019,
            NwBaseDNSDomain = 6060020,
            NwBaseIPV6Setup = 6060100,
            NwBaseIPV6Function = 6060101,
            NwBaseIPV6Primary = 6060102,
            NwBaseIPV6Secondary = 6060103,
            NwBaseOtherTitle = 6060021,
            NwBaseHttpPort = 6060025,
            NwBaseFtpPort = 6060026,
            NwBaseFtpAlter = 6060077,
            NwBaseInternetMode = 6060105,
            NwBaseEasyIPTime = 6060097,
            NwBasePortForwarding = 6060091,
            NwBasePortForwardingPortSet = 6060092,
            NwBasePortForwardingPortNo = 6060093,
            NwBaseStaticRoute = 6060106,
            NwBaseStaticRouteIpAdr = 6060107,
            NwBaseStaticRouteGateway = 6060108,
            NwBaseDdnsTitle = 6060059,
            NwBaseDdns = 6060060,
            NwBaseDdnsViewnetURL = 6060064,
            NwBaseDdnsViewnetLink = 6060065,
            NwBaseDdnsViewnetInterval = 6060066,
            NwBaseDdnsDynDNSHostName = 6060069,
            /// <summary>
            /// NwBaseDdnsDynDNSInterval is 6060066, the same number as NwBaseDdnsViewnetInterval,
            /// so both DDNS choices read one word for their interval.
            /// </summary>
            NwBaseDdnsDynDNSInterval = 6060066,

            // Eメール
            NwMailTitle = 6060027,
            NwMailSMTPSrvAddress = 6060028,
            NwMailSMTPSrvPort = 6060029,
            NwMailPOPSrvAddress = 6060030,
            NwMailAuthMode = 6060031,
            /// <summary>
            /// NwMailAuthUserName and NwMailAuthPassword are 6000254 and 6000255, the same numbers
            /// as UserEntryUserName and UserEntryPassword.
            /// </summary>
            NwMailAuthUserName = 6000254,
            NwMailAuthPassword = 6000255,
            NwMailFromMailAddr = 6060035,
            NwMailSecurity = 6060094,
            NwMailSSL = 6060084,
            NwMailToMailAddrTitle = 6060036,
            /// <summary>
            /// The four mail recipients repeat one triple: every NwMailToMailAddrN is 6060037,
            /// every ErrorN is 6060038 and every AlarmN is 6060039. The digit tells the entries
            /// apart only by name; all four fetch the same three words.
            /// </summary>
            NwMailToMailAddr1 = 6060037,
            NwMailToMailError1 = 6060038,
            NwMailToMailAlarm1 = 6060039,
            NwMailToMailAddr2 = 6060037,
            NwMailToMailError2 = 6060038,
            NwMailToMailAlarm2 = 6060039,
            NwMailToMailAddr3 = 6060037,
            NwMailToMailError3 = 6060038,
            NwMailToMailAlarm3 = 6060039,
            NwMailToMailAddr4 = 6060037,
            NwMailToMailError4 = 6060038,
            NwMailToMailAlarm4 = 6060039,

            // 独自アラーム機能
            NwMelbetecAlmTitle = 6060040,
            NwMelbetecAlmPort = 6060041,
            NwMelbetecAlmRetry = 6060042,
            NwMelbetecAlmToAddrTitle = 6060043,
            NwMelbetecAlmToAddr1 = 6060037,
            NwMelbetecAlmToAddr2 = 6060037,
            NwMelbetecAlmToAddr3 = 6060037,
            NwMelbetecAlmToAddr4 = 6060037,
            NwMelbetecAlmToAddr5 = 6060037,
            NwMelbetecAlmToAddr6 = 6060037,
            NwMelbetecAlmToAddr7 = 6060037,
            NwMelbetecAlmToAddr8 = 6060037,

            // NTP／SNMP設定
            NwNtpSnmpNTPTitle = 6060044,
            NwNtpSnmpNTPAuto = 6060045,
            /// <summary>
            /// NwNtpSnmpNTPAddrPrimary and NwNtpSnmpNTPAddrSecondary reuse 6060018 and 6060019, the
            /// numbers of NwBaseDNSPrimary and NwBaseDNSSecondary.
            /// </summary>
            NwNtpSnmpNTPAddrPrimary = 6060018,
            NwNtpSnmpNTPAddrSecondary = 6060019,
            NwNtpSnmpSNMPTitle = 6060047,
            NwNtpSnmpSNMPCommunity = 6060048,
            NwNtpSnmpSNMPName = 6060049,
            NwNtpSnmpSNMPLocate = 6060050,
            NwNtpSnmpSNMPContact = 6060051,
            NwNtpSnmpSNMPVersion = 6060110,
            NwNtpSnmpSNMPv1v2 = 6060111,
            NwNtpSnmpSubNetOnly = 6060123,
            NwNtpSnmpSNMPv3 = 6060112,
            NwNtpSnmpSNMPv1v2v3 = 6060113,
            NwNtpSnmpUserName = 6060114,
            NwNtpSnmpPassMax16 = 6060115,
            NwNtpSnmpPassMax20 = 6060116,
            NwNtpSnmpAuth = 6060117,
            NwNtpSnmpAuthMd5 = 6060118,
            NwNtpSnmpAuthSha1 = 6060119,
            NwNtpSnmpEncryption = 6060120,
            NwNtpSnmpEncryptionDes = 6060121,
            NwNtpSnmpEncryptionAes = 6060122,

            // ユーザ認証
            UserBaseTitle = 6070010,
            UserBaseAutoLogin = 6070011,
            UserBaseAutoLoginUser = 6070012,
            UserBaseEasyLogin = 6070013,
            UserBaseAutoLogout = 6070014,
            UserBaseNwTitle = 6070015,
            UserBaseNwUserAuth = 6070016,
            UserBaseNwHostAuth = 6070065,
            UserBaseLevelTitle = 6070017,
            UserBaseOpeContentTitle = 6070018,
            UserBaseAdminTitle = 6070019,
            UserBaseOperatorTitle = 6070020,
            UserBaseViewerTitle = 6070021,
            UserBaseLogoutTitle = 6070022,
            UserBaseLiveCtrl = 6070023,
            UserBaseCamCtrl = 6070024,
            UserBasePlaySrch = 6070025,
            UserBaseCopy = 6070026,
            UserBaseAlarmReset = 6070027,
            UserBaseErrorReset = 6070028,
            UserBaseSetup = 6070029,
            UserBaseCamView = 6070030,
            UserBaseCamNo = 6070032,

            // アカウント登録
            UserEntryTitle = 6070033,
            /// <summary>
            /// UserEntryUserName and UserEntryEditUserName are both 6000254, UserEntryPassword and
            /// UserEntryEditPassword are 6000255, and both user-level names are 6070034, so the
            /// entry and edit names share words.
            /// </summary>
            UserEntryUserName = 6000254,
            UserEntryPassword = 6000255,
            UserEntryUserLevel = 6070034,
            UserEntryStartMonitor = 6070035,
            UserEntryEditTitle = 6070041,
            UserEntryEditUserName = 6000254,
            UserEntryEditPassword = 6000255,
            UserEntryEditUserLevel = 6070034,
            UserEntryEditStartMonitor = 6070035,
            UserEntryCamPartition = 6070121,

            // 管理者登録
            UserAdminTitle = 6070042,
            UserAdminUserName = 6070043,
            /// <summary>
            /// UserAdminPassword is 6000255 like the other password names, while UserAdminPassword2
            /// uses the next number, 6000256.
            /// </summary>
            UserAdminPassword = 6000255,
            UserAdminPassword2 = 6000256,
            UserAdminLevelTitle = 6070034,
            UserAdminLevel = 6070044,
            UserAdminStartMonitor = 6070035,

            // ホスト登録
            UserHostTitle = 6070066,
            UserHostIPAddr = 6070067,
            /// <summary>
            /// UserHostLebel and UserHostStartMonitor reuse 6070034 and 6070035, the numbers of
            /// UserEntryUserLevel and UserEntryStartMonitor. UserAdminLevelTitle is 6070034 too.
            /// </summary>
            UserHostLebel = 6070034,
            UserHostStartMonitor = 6070035,
            UserHostEditTitle = 6070069,

            // システム管理者
            SysMngTitle = 6080026,
            SysMngErrorOut = 6080028,
            SysMngErrorBuzzer = 6080027,
            SysMngSafeShutdownTime = 6080168,
            SysMngHDDPowerSavingMode = 6080184,
            SysMngHDDHourMeter = 6080030,
            SysMngAutoDelete = 6080031,
            SysMngCamTimeAutoSet = 6080111,
            SysMngPoeSupErrDetect = 6080235,

            // 拡張機能／通信の設定
            ExtSecSecuritybetween = 6040281,
            /// <summary>
            /// ExtSecConnection and ExtConConnect below are both 6040302.
            /// </summary>
            ExtSecConnection = 6040302,
            ExtSecHttpsPort = 6040285,
            ExtSecTLS11 = 6000391,
            ExtSecTLS12 = 6000392,
            ExtSecTLS13 = 6000393,

            /// <summary>
            /// ExtConAddress, ExtEncAddress and Common_Address all hold 6030059.
            /// </summary>
            ExtConAddress = 6030059,
            ExtConConnect = 6040302,

            // カメラ用暗号設定
            ExtEncEncryptPass = 6040295,
            ExtEncPassword = 6040296,
            ExtEncRetypePass = 6000523,
            ExtEncAddress = 6030059,
            ExtEncEncrypt = 6040289,
            ExtEncAacLc = 6200105,

            // 台数ビジネス・スタンドアロン動体
            ExtBusiTitle = 6040169,
            ExtBusiFaceTitle = 6040105,
            ExtBusiCam1 = 6000350,
            ExtBusiCam2 = 6000351,
            ExtBusiFaceOutPut = 6040083,
            ExtBusiUsagePattern = 6040212,
            ExtBusiStatistics = 6040168,
            ExtBusiStatisticsProcess = 6040170,
            ExtBusiCommonTitle = 6040386,
            ExtBusiHighImageMode = 6040387,
            
            // メッセージ
            MesTitle_Save = 6000221,
            MesTitle_Error = 6000231,
            MesTitle_InputErr = 6200104,
            MesTitle_Confirmation = 6000230,

            msgErrInputInvalidValue = 6200200,
            /// <summary>
            /// msgErrInputPassTypeErr and ErrMes_Trio further down are both 6100298.
            /// </summary>
            msgErrInputPassTypeErr = 6100298,
            // コメント
            Message_IsSave = 6200201,
            Message_Loading = 6100170,
            Message_SubStreamChange = 6200205,

            // メッセージ
            ErrMes_SetupFileDamage = 6200202,
            ErrMes_SaveErr = 6200203,

            ErrMes_FaceModeErr = 6200204,
            ErrMes_FaceOnCh1Err = 6100219,
            ErrMes_FaceOnCh2Err = 6100221,
            ErrMes_UserLength = 6100282,
            ErrMes_PassLength = 6100284,
            ErrMes_UserOff = 6100292,
			ErrMes_UserDuplicate = 6100346,
			ErrMes_UserPassDiff = 3011017,
            ErrMes_UserOver = 6100349,
            ErrMes_Passcombi = 6100290,
            ErrMes_Trio = 6100298,
            ErrMes_UserNgWord = 6100312,
			ErrMes_UserIncludeName = 6100367,
			ErrMes_UserAdminNotRegist = 4200171,
			ErrMes_UserAdminIncludeName = 6100363,
			ErrMes_HostInput = 6100310,
            ErrMes_HostDuplicate = 6100360,
            ErrMes_HostOver = 6100365,
            ErrMes_HostOneEntry = 6100366,
            ErrMes_HostDelete = 6100373,
            ErrMes_Password4MoreChar = 6100369,

			ErrMes_CheckdInputData = 6100258,

			ErrMes_SnmpPassLengthOver = 6100351
        }

        /// <summary>
        /// A two-state camera flag stored as 0 or 1. Casting any other number to this enum raises
        /// no error and yields an unnamed value.
        /// </summary>
        public enum FaceAlmCamFlg
        {
            NormalCam = 0x00,
            FaceAlmCam = 0x01,
        }

        /// <summary>
        /// Same 0/1 shape as FaceAlmCamFlg. NormalCam is 0 in both, but they are distinct types, so
        /// comparing one with the other needs a cast.
        /// </summary>
        public enum FrameInsertCamFlg
        {
            NormalCam = 0x00,
            FrameInsertCam = 0x01,
        }

        /// <summary>
        /// Kinds numbered 0 to 2. The WordIds Common_Basic, Common_Digest and Common_DigestorBasic
        /// share these names, but their numbers (6030157, 6030155, 6030156) are dictionary numbers,
        /// not these values.
        /// </summary>
        public enum AuthModeKind
        {
            Basic = 0x00,
            Digest = 0x01,
            DigestorBasic = 0x02,

        }

        /// <summary>
        /// Audio interface ids run from 0 to 11 with no gaps. NWA_AUDIOIF_MAX is 12, one past the
        /// last, so it works as a count or exclusive bound: for (i = 0; i &lt;
        /// (int)AudioIFID.NWA_AUDIOIF_MAX; i++) visits each id once.
        /// </summary>
        public enum AudioIFID
        {
            NWA_AUDIOIF_NONE = 0,
            NWA_AUDIOIF_NP244_HTTP = 1,
            NWA_AUDIOIF_NP244_RTP = 2,
            NWA_AUDIOIF_NP502_1_RTP = 3,
            NWA_AUDIOIF_NP502_2_RTP = 4,
            NWA_AUDIOIF_BB_HTTP = 5,
            NWA_AUDIOIF_BB_RTP = 6,
            NWA_AUDIOIF_ONVIF_G711 = 7,
            NWA_AUDIOIF_SFN110_HTTP = 8,
            NWA_AUDIOIF_SFN110_1_RTP = 9,
            NWA_AUDIOIF_SFN110_2_RTP = 10,
            NWA_AUDIOIF_NP502_HTTP = 11,
            NWA_AUDIOIF_MAX = 12,
        }

        /// <summary>
        /// SD interface ids run from 0x00 to 0x0C without gaps, with the NT304 and GXE500 entries
        /// taking four consecutive numbers each. NWA_SDIF_MAX (0x0D, 13) is one past the last and
        /// works as a count or exclusive loop bound.
        /// </summary>
        public enum SDMemBackupIFID
        {
            NWA_SDIF_NONE = 0x00000000,         // SD Memory Card InterFace(None)
            NWA_SDIF_NP244 = 0x00000001,           // SD Memory Card InterFace(NP244(-))
            NWA_SDIF_NT304_1 = 0x00000002,         // SD Memory Card InterFace(NT304(1))
            NWA_SDIF_NT304_2 = 0x00000003,         // SD Memory Card InterFace(NT304(2))
            NWA_SDIF_NT304_3 = 0x00000004,         // SD Memory Card InterFace(NT304(3))
            NWA_SDIF_NT304_4 = 0x00000005,         // SD Memory Card InterFace(NT304(4))
            NWA_SDIF_NP502 = 0x00000006,           // SD Memory Card InterFace(NP502(-))
            NWA_SDIF_GXE500_1 = 0x00000007,        // SD Memory Card InterFace(GXE500(1))
            NWA_SDIF_GXE500_2 = 0x00000008,        // SD Memory Card InterFace(GXE500(2))
            NWA_SDIF_GXE500_3 = 0x00000009,        // SD Memory Card InterFace(GXE500(3))
            NWA_SDIF_GXE500_4 = 0x0000000A,        // SD Memory Card InterFace(GXE500(4))
            NWA_SDIF_H264 = 0x0000000B,         // SD Memory Card InterFace(H.264)
            NWA_SDIF_H265 = 0x0000000C,         // SD Memory Card InterFace(H.265)
            NWA_SDIF_MAX = 0x0000000D,
        }

        /// <summary>
        /// The three password types lie between Dummy (0) and Max (4). A range check 0 &lt; type
        /// &lt; Max therefore admits exactly AlphaNumeric, AlphaNumericSign2 and
        /// AlphaNumericSign3_TypesMix.
        /// </summary>
        public enum ePasswordType
        {
            Dummy = 0,
            AlphaNumeric = 1,
            AlphaNumericSign2 = 2,
            AlphaNumericSign3_TypesMix = 3,
            Max = 4,
        }

        /// <summary>
        /// Codec bits are grouped by hex digit: MJPEG in the lowest (0x0001), the H264 variants in
        /// the next (0x0010, 0x0020, 0x0040) and the H265 variants in the third (0x0100 to 0x0400).
        /// Bits 0x0002, 0x0004, 0x0008, 0x0080 and 0x0800 have no member. Without [Flags], ToString
        /// on a combination prints a number.
        /// </summary>
        public enum CompressMode
        {
            None = 0x0000,
            MJPEG = 0x0001,
            /// <summary>
            /// H264_1 | H264_3 | H264_4 is 0x0070, so (mode &amp; (CompressMode)0x0070) != 0 tells
            /// whether any H264 member is set. The H265 members likewise make 0x0700.
            /// </summary>
            H264_1 = 0x0010,
            H264_3 = 0x0020,
            H264_4 = 0x0040,
            H265_1 = 0x0100,
            H265_3 = 0x0200,
            H265_4 = 0x0400,
            /// <summary>
            /// Full is 0x0001 | 0x0070 | 0x0700 = 0x0771, the OR of every codec member except None.
            /// </summary>
            Full = 0x0771,
        }

        /// <summary>
        /// The numbered strings pair by name with CompressMode, such as H264_3 with H264_3. H264
        /// and H265 give the codec name without a variant number. CompressWord.None is "--", while
        /// CompressMode.None is the number 0.
        /// </summary>
        public struct CompressWord
        {
            public const string MJPEG = "M-JPEG";
            public const string H264 = "H.264";
            public const string H264_1 = "H.264(1)";
            public const string H264_3 = "H.264(3)";
            public const string H264_4 = "H.264(4)";
            public const string H265 = "H.265";
            public const string H265_1 = "H.265(1)";
            public const string H265_3 = "H.265(3)";
            public const string H265_4 = "H.265(4)";
            public const string None = "--";
        }

        /// <summary>
        /// CameraID has a single member, 999999. Any other number cast to CameraID is unnamed, so
        /// Unknown is the only named comparison.
        /// </summary>
        public enum CameraID
        {
            Unknown = 999999,
        }

        /// <summary>
        /// Support bits G726 (1), G711 (2) and AAC (4), combined with | and tested with &amp;.
        /// </summary>
        public enum SupportedVoiceID
        {
            SETUP_CAM_SUPPORT_NONE  = 0x00000000,
            SETUP_CAM_SUPPORT_G726  = 0x00000001,
            SETUP_CAM_SUPPORT_G711  = 0x00000002,
            SETUP_CAM_SUPPORT_AAC   = 0x00000004,    // AAC有
            /// <summary>
            /// UnKnown is 7, which equals G726 | G711 | AAC, so a value of UnKnown passes the &amp;
            /// test for each of the three codecs.
            /// </summary>
            UnKnown = 0x00000007,
            /// <summary>
            /// All is 5, which is G726 | AAC only, so (All &amp; SETUP_CAM_SUPPORT_G711) is 0.
            /// </summary>
            All = 0x5,
        }

        /// <summary>
        /// NvRecType repeats RecModelID's numbers for NX400, NX300 and NX200 and adds NX100 as
        /// 20014. Casting 20014 to RecModelID gives an unnamed value.
        /// </summary>
        public enum NvRecType
        {
            NX400 = 20011,
            NX300 = 20012,
            NX200 = 20013,
            NX100 = 20014,
        }

        /// <summary>
        /// Thirty lowercase names: 22 on the first line and 8 on the second. The field isn't
        /// readonly and arrays are mutable, so any code can replace the array or change an entry
        /// for every reader. Array.IndexOf and Contains compare case-sensitively, so "Root" is not
        /// found unless the input is lowered first.
        /// </summary>
        public static string[] ngUserList = {
        "root","bin","daemon","ftp","nobody","sys","adm","tty","disk","lp","sync","shutdown","halt","operator","mail","news","uucp","kmem","utmp","shadow","users","nogroup",
        "all","none","hdusers","guest","man","www","sshd","administrator"
        };

        /// <summary>
        /// Four modes numbered 0 to 3 in declaration order. PSSCT, at 0, is also
        /// default(ActionMode).
        /// </summary>
        public enum ActionMode
        {
            PSSCT = 0x00,
            PSICT = 0x01,
            ASM = 0x02,
            Debug = 0x03,
        }

        /// <summary>
        /// Three kinds numbered 0 to 2. NWA_KIND_BSHOT_INV is 0, so it is also
        /// default(FaceAlmBestShot).
        /// </summary>
        public enum FaceAlmBestShot
        {
            NWA_KIND_BSHOT_INV = 0x00000000,
            NWA_KIND_BSHOT_S = 0x00000001,
            NWA_KIND_BSHOT_S2 = 0x00000002,
        }

        /// <summary>
        /// Lower limits whose names match MaxValues members: UserName 1 with 32, Password 8 with
        /// 32, AlarmPreset 1 with 0x100 (256), and RegCameraNx400 0x40 (64) with 128. A member must
        /// be cast, as in (int)MinValues.Password, before it is used in int arithmetic or
        /// comparisons.
        /// </summary>
        public enum MinValues
        {
            RegCameraNx400 = 0x40,
            UserName = 1,
            Password = 8,
            AlarmPreset = 1,
        }

        /// <summary>
        /// Upper limits and per-model counts share numbers freely: 32 appears for RegCameraNx200_G,
        /// RegCameraNx300, TermAlarm, Users, HostIp, UserName, Password and SubDispChecked_Nx4.
        /// Enum.GetName on 32 may therefore return any of them.
        /// </summary>
        public enum MaxValues
        {
            Dummy = 0,
            RegCameraNx400 = 128,
            /// <summary>
            /// The three RegCameraNx200 variants, with suffixes _J, _P and _G, hold 24, 16 and 32.
            /// Only the suffix tells which applies.
            /// </summary>
            RegCameraNx200_J = 24,
            RegCameraNx200_P = 16,
            RegCameraNx200_G = 32,
            RegCameraNx300 = 32,
            RegCameraNx100 = 4,
            /// <summary>
            /// Every Schedule limit is 16, the same for all four models.
            /// </summary>
            ScheduleNx400 = 16,
            ScheduleNx200 = 16,
            ScheduleNx300 = 16,
            ScheduleNx100 = 16,
            CmdAlarm = 128,
            TermAlarm = 32,

            /// <summary>
            /// TermAlarmNx2 and TermAlarmNx3 are 9 and TermAlarmNx1 is 2, the same numbers as the
            /// SubDispChecked members for those models. TermAlarm without a suffix is 32, as is
            /// SubDispChecked_Nx4.
            /// </summary>
            TermAlarmNx2 = 9,
            TermAlarmNx3 = 9,
            TermAlarmNx1 = 2,
            Level = 4,
            Users = 32,
            HostIp = 32,
            UserName = 32,
            Password = 32,
            SummerTime = 10,
            /// <summary>
            /// AlarmPreset is 0x100 (256) and SpecialDay is 0x1E (30). AIPrivacyPairLength further
            /// down is also 30.
            /// </summary>
            AlarmPreset = 0x100,
            SpecialDay = 0x1E,
            IpAdrMAX = 64,
            MailAdrLocal = 127,
            MailAdrDomain = 128,
			GroupNum = 8,               // Podium-NX300からグループ数が8に拡張

            SubDispChecked_Nx4 = 32,
            SubDispChecked_Nx2 = 9,
            SubDispChecked_Nx3 = 9,
            SubDispChecked_Nx1 = 2,
            /// <summary>
            /// RecFaceNum_Nx4 is 0, while the other RecFaceNum limits are 2. Dummy is also 0, so
            /// ToString on this member may print Dummy.
            /// </summary>
            RecFaceNum_Nx4 = 0,
            RecFaceNum_Nx3 = 2,
            RecFaceNum_Nx2 = 2,
            RecFaceNum_Nx1 = 2,
            /// <summary>
            /// All four StaticrootNum limits are 20, matching no other member except each other.
            /// </summary>
            StaticrootNum_Nx4 = 20,
            StaticrootNum_Nx3 = 20,
            StaticrootNum_Nx2 = 20,
            StaticrootNum_Nx1 = 20,
            /// <summary>
            /// AIPrivacyPairLength shares 30 with SpecialDay, so the two compare equal as MaxValues
            /// and as int.
            /// </summary>
            AIPrivacyPairLength = 30,
        }
    }
}
