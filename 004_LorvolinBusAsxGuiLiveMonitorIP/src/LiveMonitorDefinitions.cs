/*
 * Constant holders and enums for screen, device and notification kinds used across the live
 * monitor; none of them holds logic. Static classes expose const int or string fields that compare
 * with raw values without casts. The lineup classes give typed ConstantManager.LineupValue
 * constants.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    // 定数・列挙型（ライブモニタの画面・機器・通知の種別）。各綴りは呼び出し側のもの。
    public static class AIPGType
    {
        /// <summary>
        /// A single constant with the value zero.
        /// </summary>
        public const int ACh = 0;
    }

    public static class ALARM_DEF
    {
        /// <summary>
        /// Three alarm kinds numbered 0 to 2, with 0 meaning none.
        /// </summary>
        public const int AL_ALARM_NONE = 0;
        public const int AL_ALARM_COLOR = 1;
        public const int AL_ALARM_NOVIDEO = 2;
    }

    public static class Account
    {
        public enum PB_CORBA_ERR_TYPE
        {
            /// <summary>
            /// The only member, at 0, so default(PB_CORBA_ERR_TYPE) equals PB_CORBA_OK.
            /// </summary>
            PB_CORBA_OK = 0,
        }
    }

    public enum AiFrameConfigCategory
    {
        /// <summary>
        /// A 0 and 1 pair; AvmdFrameConfigCategory below uses the same numbering.
        /// </summary>
        NonDetect = 0,
        Detect = 1,
    }

    public enum AppMessageType
    {
        EQUIPMENT_ERR = 0,
        DRAW_FAILED = 1,
        START_VIDEO_ACTIVE_COMPONENT = 2,
        EXTRACTION_AUDIO_CHECK = 3,
    }

    public static class AppMtbl
    {
        public enum ControlType
        {
            /// <summary>
            /// Eight playback control codes, numbered 0 to 7 in declaration order.
            /// </summary>
            LIVE = 0,
            PAUSE = 1,
            PLAY = 2,
            SPEED = 3,
            BACK_ONE_SEC = 4,
            BACK_GO_ONE_SEC = 5,
            BACK_SKIP = 6,
            GO_SKIP = 7,
        }
    }

    public enum AreaActionResult
    {
        /// <summary>
        /// A single-member enum at 0 like this one equals the enum's default value, so an unset
        /// field already holds it.
        /// </summary>
        NONE = 0,
    }

    public enum AreaModeEnum
    {
        NORMAL = 0,
    }

    public static class AsDB
    {
        public static class AsDBRetCode
        {
            public const int Success = 0;
        }
    }

    public static class AsDBOperationResult
    {
        public const int Success = 0;
    }

    public enum AutoTrackSetting
    {
        AUTOTRACK_ON = 0,
    }

    public enum AvmdFrameConfigCategory
    {
        NonDetect = 0,
        Detect = 1,
    }

    public enum AvmdFrameFlag
    {
        Invalid = 0,
    }

    public enum AxChangeASR500Status
    {
        ValidOnMultiImage = 0,
    }

    public static class AxConstants
    {
        public const int RET_OK = 0;
    }

    /// <summary>
    /// Only 0 and 7 are named; any other value cast to this type has no name.
    /// </summary>
    public enum ButtonValueFaceTrackFrame
    {
        FRAME_00 = 0,
        FRAME_07 = 7,
    }

    public static class CameraConst
    {
        /// <summary>
        /// This is 0, while the privacy guard operation constants are 1 and 2.
        /// </summary>
        public const int FOURSTREAMMODE_ON = 0;
        public const int AIPRIVACYGUARD_OPERATIONOFF = 1;
        public const int AIPRIVACYGUARD_OPERATIONON = 2;
    }

    public enum CameraControlSpeed
    {
        SPEED_X2 = 0,
        SPEED_FAST = 1,
        SPEED_NORMAL = 2,
    }

    public static class CameraSetupSettingInfoModel
    {
        public enum InstallSurface
        {
            /// <summary>
            /// Installation surfaces numbered 0 to 2.
            /// </summary>
            Ceiling = 0,
            Desktop = 1,
            Wall = 2,
        }
    }

    public enum ContentType
    {
        /// <summary>
        /// Explicit values 3 and 4; there are no members for 0 to 2.
        /// </summary>
        LIVE3 = 3,
        LIVE4 = 4,
    }

    public static class ControllerTcpDataInfo
    {
        public enum CameraType
        {
            FaceMatching = 0,
        }
    }

    public static class Def
    {
        public enum DotByDotType
        {
            General = 0,
        }
    }

    public enum EV_STATUS
    {
        /// <summary>
        /// Status codes 0 to 8 in declaration order; a status outside this range has no name.
        /// </summary>
        AL_STATUS_NONE = 0,
        AL_STATUS_DATA_REFRESH = 1,
        AL_STATUS_READY = 2,
        AL_STATUS_CONTINUE = 3,
        AL_STATUS_BUFFERING = 4,
        AL_STATUS_PLAYING = 5,
        AL_STATUS_PAUSE = 6,
        AL_STATUS_STOP = 7,
        AL_STATUS_DRAG = 8,
    }

    public enum EquipmentCategory
    {
        Camera = 0,
    }

    public static class EquipmentConst
    {
        public const int NO_REGIST_ID = 0;
    }

    public static class EquipmentIconType
    {
        /// <summary>
        /// Icon keys are strings, so they compare as text and not as numbers.
        /// </summary>
        public const string ICON_NX100 = "100";
        public const string ICON_NX200 = "200";
        public const string ICON_NX300 = "300";
        public const string ICON_NX400 = "400";
    }

    public enum EquipmentTypeCategory
    {
        Camera = 0,
    }

    public enum ExAudioLinksStatus
    {
        AX_MASTER = 0,
        AX_SUB = 1,
    }

    public static class ExportConfigInfo
    {
        public static class LineupValue
        {
            /// <summary>
            /// An integer cast to ConstantManager.LineupValue, so it compares directly with that
            /// enum's values.
            /// </summary>
            public const ConstantManager.LineupValue Professional = (ConstantManager.LineupValue)2;
        }
    }

    public enum FaceFrameFlag
    {
        Invalid = 0,
    }

    public enum FishEyePanoramaRotateType
    {
        R1 = 0,
        R30 = 1,
        L1 = 2,
        L30 = 3,
    }

    public enum GROUP_TYPES
    {
        ALL = 0,
    }

    public static class GuiDefineUtility
    {
        public const int LIVE_MONITOR_LIVE_IDX_FACE = 3;
        public const int LIVE_MONITOR_LIVEIP_MULTI_IDX = 0;
    }

    public static class JpegStream
    {
        public static class IdType
        {
            public const int STREAM_LIVE = 0;
        }
    }

    public static class LineupDefinition
    {
        public const ConstantManager.LineupValue VS1 = (ConstantManager.LineupValue)1;
    }

    public enum LiveMonitorIPType
    {
        Android = 0,
    }

    public enum LiveMonitorType
    {
        AllMonitor = 0,
        AllMonitorFullScreen = 1,
    }

    public static class LorvolinProductLineup
    {
        /// <summary>
        /// Aliases of ConstantManager.LineupValue members under the names used here.
        /// </summary>
        public const ConstantManager.LineupValue APP300 = ConstantManager.LineupValue.ASM300;
        public const ConstantManager.LineupValue APP290 = ConstantManager.LineupValue.ASM30;
    }

    public enum MessageId
    {
        LMSetCamera = 0,
    }

    public enum NGValue
    {
        CreateActiXErr = 0,
    }

    public static class OrnithopterModel
    {
        public const int Type = 0;
        public const int GetOrnithopterTarget = 1;
    }

    public enum PanTiltTypes
    {
        /// <summary>
        /// Nine members numbered 0 to 8 in declaration order.
        /// </summary>
        PT_TIL_E = 0,
        PT_TIL_F = 1,
        PT_TIL_H = 2,
        PT_TIL_K = 3,
        PT_TIL_M = 4,
        PT_TIL_L = 5,
        PT_TIL_N = 6,
        PT_TIL_O = 7,
        PT_TIL_V = 8,
    }

    public static class PermissionKey
    {
        public const string AIPRIVACYGUARD = "aiPrivacyGuard";
    }

    public enum PtzFisheyeMode
    {
        /// <summary>
        /// Ten modes numbered 0 to 9.
        /// </summary>
        FisheyePixelAndTransmissionFisheyePixel = 0,
        FistPtzPixelAndTransmissionPtz = 1,
        AngleOfViewPtzPixelAndTransmissionPtz = 2,
        RotationAnglePtzPixelAndTransmissionPtz = 3,
        Left4PtzPixelAndTransmissionPtz1 = 4,
        Upper4PtzPixelAndTransmissionPtz1 = 5,
        Right4PtzPixelAndTransmissionPtz1 = 6,
        PtzList4PtzPixelAndTransmission4Ptz = 7,
        Panorama = 8,
        WPanorama = 9,
    }

    public enum ReturnSection
    {
        SectionImageArea = 0,
    }

    public enum ReturnSub
    {
        SubCreateImageArea = 0,
    }

    public static class SEARCH_DEF
    {
        public const int SEARCH_START_SCHEDULE = 0;
    }

    public enum SplitCount
    {
        /// <summary>
        /// Each value equals its split count, so a cast gives the count directly, e.g. SPLITCOUNT_9
        /// is 9.
        /// </summary>
        SPLITCOUNT_1 = 1,
        SPLITCOUNT_4 = 4,
        SPLITCOUNT_6 = 6,
        SPLITCOUNT_9 = 9,
        SPLITCOUNT_16 = 16,
    }

    public enum State2Type
    {
        Hanging = 0,
        HangingReverse = 1,
        SideAcross = 2,
    }

    public enum StateType
    {
        /// <summary>
        /// Five fish-eye crop states, with 0 meaning none.
        /// </summary>
        FishEyeNone = 0,
        FishEyeCrop1 = 1,
        FishEyeCrop4 = 2,
        FishEyeCropPanorama = 3,
        FishEyeCropDoublePanorama = 4,
    }

    public enum TraceLineFlag
    {
        /// <summary>
        /// Valid is 0, so the default value counts as valid.
        /// </summary>
        Valid = 0,
        Invalid = 1,
    }

    public enum VISIBILITY_ENHANCEMENT_MODE
    {
        /// <summary>
        /// Modes 0 to 2, with OFF at 0.
        /// </summary>
        OFF = 0,
        EXTENDED_REGION = 1,
        EXTENDED_REGION_360 = 2,
    }

    public static class VirtualCameraModel
    {
        public const int Type = 0;
    }

    public enum WCF_SvSdBackupNtyData_Type
    {
        /// <summary>
        /// Two backup notification kinds, 0 and 1.
        /// </summary>
        SD_BACKUP_OPEN = 0,
        CHECK_MAIN_OPEN = 1,
    }
}
