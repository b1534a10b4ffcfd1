/*
 * Holds the integer keys the property pages use: RecProperties indexes for camera registration,
 * recording rate and date/time/language settings, page item IDs, label word IDs and the values of
 * the camera support flag. Every member is a compile-time constant or an enum value, so it can
 * appear in switch cases. Changing a number silently changes which stored property or label a page
 * reads, and no compile error will show it. The four groups are independent number spaces, so
 * equal values in different groups refer to unrelated things.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// カメラ登録・日時・言語ページの RecProperties のキー（487～493 は登録カメラ、22～26 は日時・言語：
    /// SetRecProperties と CheckRecProperties_Cam* の番号）
    /// </summary>
    public static class PropDataDefine
    {
        /// <summary>
        /// Keys in this class are all distinct. A new key needs an unused number, because two names
        /// with one value would read and write the same property.
        /// </summary>
        public const int PropIndex_CameraSupportFlag = 1200;
        public const int PropIndex_ComboCamera_Compression = 1201;
        public const int PropIndex_DateTimeDispPageDateDelimiter = 22;
        public const int PropIndex_DateTimeDispPageSummerTimeFlag = 24;
        public const int PropIndex_DateTimeDispPage_24HourDisplay = 25;
        public const int PropIndex_OSDDisplayLanguage = 26;
        /// <summary>
        /// The registered-camera keys are declared in name order, not number order: 487 model name,
        /// 488 model ID, 489 address, 491 port, 492 UID, 493 password.
        /// </summary>
        public const int PropIndex_RecCamAddr = 489;
        public const int PropIndex_RecCamAudio = 1202;
        public const int PropIndex_RecCamAuthMode = 1203;
        public const int PropIndex_RecCamMacAddr = 1204;
        public const int PropIndex_RecCamModelID = 488;
        public const int PropIndex_RecCamModelName = 487;
        public const int PropIndex_RecCamPasswd = 493;
        public const int PropIndex_RecCamPort = 491;
        public const int PropIndex_RecCamQuality = 1205;
        public const int PropIndex_RecCamResolution = 1206;
        public const int PropIndex_RecCamSubStream_Port = 1207;
        public const int PropIndex_RecCamSubStream_SvlUse = 1208;
        public const int PropIndex_RecCamSubStream_Target = 1209;
        public const int PropIndex_RecCamSubStream_UseSubStream = 1210;
        public const int PropIndex_RecCamUID = 492;
        public const int PropIndex_RecCam_AIPrivacyCameraNo = 1211;
        public const int PropIndex_RecCam_AIPrivacyCopyCameraNo = 1212;
        public const int PropIndex_RecCam_MicSyncType = 1213;
        public const int PropIndex_RecCam_SmartCoding_Enable = 1214;
        public const int PropIndex_ScheduleCam_EmergencyRec_Rate = 1215;
        public const int PropIndex_ScheduleCam_EventRec_Rate = 1216;
        public const int PropIndex_ScheduleCam_Rate = 1217;
        public const int PropIndex_ScheduleCam_Schedule1st = 1218;
    }

    /// <summary>カメラ登録・日時・言語ページの項目ID（日時・言語は SetRecProperties の番号 1～12）</summary>
    public enum ITEM_INDEX
    {
        /// <summary>
        /// Camera page items use 1300–1314, well apart from the 1–12 used by the date/time and
        /// language items, so one enum holds both pages without overlap.
        /// </summary>
        CameraRegistPage_AIModelSelect = 1300,
        CameraRegistPage_AuthMode = 1301,
        CameraRegistPage_Compress = 1302,
        CameraRegistPage_FaceMode = 1303,
        CameraRegistPage_FaceModelName = 1304,
        CameraRegistPage_IPAddress = 1305,
        CameraRegistPage_ModelName = 1306,
        CameraRegistPage_OptionButton = 1307,
        CameraRegistPage_Password = 1308,
        CameraRegistPage_Port = 1309,
        CameraRegistPage_UnknownModelName = 1310,
        CameraRegistPage_UnknownRegDel = 1311,
        CameraRegistPage_User = 1312,
        CameraRegistPage_WiredPort = 1313,
        CameraRegistPage_WirelessPort = 1314,
        /// <summary>
        /// Date/time items follow page order: Date_Dummy 1, DateFormat 2, DateDelimiter 3,
        /// Time_Dummy 4, TimeZone 5, SummerTime 6, 24HourDisplay 7. Casting any other int still
        /// yields an ITEM_INDEX, so a switch over it needs a default case.
        /// </summary>
        DateTimeDispPage_24HourDisplay = 7,
        DateTimeDispPage_DateDelimiter = 3,
        DateTimeDispPage_DateFormat = 2,
        DateTimeDispPage_Date_Dummy = 1,
        DateTimeDispPage_SummerTime = 6,
        DateTimeDispPage_TimeZone = 5,
        DateTimeDispPage_Time_Dummy = 4,
        LanguageSelectPage_OSDLang = 12,
    }

    /// <summary>カメラ登録・日時・言語ページの文言ID</summary>
    public static class WORD_INDEX
    {
        /// <summary>
        /// Word IDs 6300100–6300116 are consecutive and assigned in name order, so a value says
        /// nothing about where its label sits on a page.
        /// </summary>
        public const int ADDRESS = 6300100;
        public const int AUTH_MOD = 6300101;
        public const int COMPRESSION = 6300102;
        public const int DATE = 6300103;
        public const int DATE_DELIMITER = 6300104;
        public const int DATE_FORMAT = 6300105;
        public const int DateTime_24HourDisplay = 6300106;
        public const int DateTime_SummerTime = 6300107;
        public const int DateTime_TimeZone = 6300108;
        public const int MODEL_NAME = 6300109;
        public const int OPTION = 6300110;
        public const int OSD_LANGUAGE_SELECT = 6300111;
        public const int PASSWORD = 6300112;
        public const int PORT = 6300113;
        public const int PORT_NO = 6300114;
        public const int TIME = 6300115;
        public const int USER = 6300116;
    }

    /// <summary>カメラの対応状態（PropIndex_CameraSupportFlag の値）</summary>
    public enum CAMERA_SUPPORT
    {
        /// <summary>
        /// These are the raw values stored under PropIndex_CameraSupportFlag. A stored value other
        /// than 0 or 1 still casts to CAMERA_SUPPORT but matches neither named member.
        /// </summary>
        SUPPORTED = 0,
        UNKNOWN_REMAININGLOCALHDD = 1,
    }
}
