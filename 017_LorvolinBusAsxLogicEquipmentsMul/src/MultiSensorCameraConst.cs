/*
 * Collects the fixed text and numbers the multi-sensor camera code shares: CGI and RTSP path
 * pieces joined by string concatenation, ConstantManager key names, terminal display sizes, and
 * the small enums and values handed to the video control. Every member is const, so its value is
 * compiled into each calling assembly, and callers must be rebuilt to see a change. Several enums
 * reuse one number under different names, which matters wherever a value is compared, switched on
 * or printed.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// マルチセンサーカメラの定数（URL の部品、ConstantManager のキー、表示サイズ）。
    /// URL の部品は LiveComponent が直に書く URL（/cgi-bin/jpeg?connect=start&amp;UID=… など）と同じ形になる。
    /// </summary>
    public static class MultiSensorCameraConst
    {
        /// <summary>
        /// Holds the same text as MultiSensorCameraProvider.TRACE_LOGSOURCE, which the logon
        /// analyzer passes to APLog; they are separate constants, so changing one leaves the other
        /// unchanged.
        /// </summary>
        public const string LOGLABEL = "MultiSensorCamera";

        /// <summary>SD 録画の RTSP パスの部品（/Storage/h264/stream_1/SD1/ch_1）</summary>
        public const string STRING_SLASH = "/";
        /// <summary>
        /// STRING_COLON + RTSP_PORT gives ":554"; 554 is the standard default RTSP port.
        /// </summary>
        public const string STRING_COLON = ":";
        public const string STRING_UID = "UID=";
        /// <summary>
        /// Joined with STRING_SLASH, STRING_STORAGE, STRING_H264, STRING_STREAM_1, STRING_SD1 and
        /// STRING_CH followed directly by the channel number give "/Storage/h264/stream_1/SD1/ch_1"
        /// for channel 1 and end in "ch_12" for channel 12.
        /// </summary>
        public const string STRING_CH = "ch_";
        public const string STRING_PORT = "";
        public const string STRING_FRAMERATE = "framerate";
        public const string STRING_RESOLUTION = "resolution";
        public const string STRING_STORAGE = "Storage";
        public const string STRING_SD1 = "SD1";
        public const string STRING_H264 = "h264";
        public const string STRING_H265 = "h265";
        public const string STRING_STREAM_1 = "stream_1";
        public const string STRING_STREAM_2 = "stream_2";

        /// <summary>CGI のパス</summary>
        public const string MSCSDCG = "/cgi-bin/";
        /// <summary>
        /// Each CGI name goes after MSCSDCG: "/cgi-bin/" + JPEGICG gives
        /// "/cgi-bin/jpeg?connect=start". The query already starts with '?', so anything added,
        /// such as STRING_UID and its value, must follow an '&amp;'.
        /// </summary>
        public const string JPEGICG = "jpeg?connect=start";
        /// <summary>
        /// Each _STOP name differs from its start partner only in connect=stop and keeps the same
        /// protocol and mode parameters.
        /// </summary>
        public const string JPEGICG_STOP = "jpeg?connect=stop";
        public const string H264CG = "h264?connect=start&protocol=http";
        public const string H264CG_STOP = "h264?connect=stop&protocol=http";
        public const string H265CG = "h265?connect=start&protocol=http";
        public const string H265CG_STOP = "h265?connect=stop&protocol=http";
        /// <summary>
        /// KEEP_ALIVE ends in "mode=" and takes one MSCSDCG_KEEP_ALIVE_ value: "keep_alive?mode=" +
        /// MSCSDCG_KEEP_ALIVE_H264 gives "keep_alive?mode=h264&amp;protocol=http"; neither part
        /// holds "/cgi-bin/".
        /// </summary>
        public const string KEEP_ALIVE = "keep_alive?mode=";
        public const string MSCSDCG_KEEP_ALIVE_JPEG = "jpeg&protocol=http";
        public const string MSCSDCG_KEEP_ALIVE_H264 = "h264&protocol=http";
        public const string MSCSDCG_KEEP_ALIVE_H265 = "h265&protocol=http";
        public const string MSCSDCG_KEEP_ALIVE_AUDIO = "audio&protocol=http";
        /// <summary>
        /// AUDIO and AUDIO_PUBLICA differ only in mode=out versus mode=in, and each stop constant
        /// keeps its partner's mode.
        /// </summary>
        public const string AUDIO = "audio?connect=start&protocol=http&mode=out";
        public const string AUDIO_STOP = "audio?connect=stop&protocol=http&mode=out";
        public const string AUDIO_PUBLICA = "audio?connect=start&protocol=http&mode=in";
        public const string AUDIO_PUBLICA_STOP = "audio?connect=stop&protocol=http&mode=in";
        public const string DELIVERY_AUDIO_URL = "audio_out";
        public const string SET_DATA_CGI = "MultiSensorCameraSetData_Cgi";

        /// <summary>RTSP ポート番号</summary>
        public const int RTSP_PORT = 554;
        public const int ZERO = 0;
        public const int SINGLE = 1;
        /// <summary>SD 再生のストリーム：SD の2本目（RTSP パス …/stream_2/SD1/ch_N、他は stream_1）</summary>
        public const int SD_PLAY_STREAM = 2;
        /// <summary>SD 再生の送信先：カメラ</summary>
        public const int DstType_camera = 0;
        public const int MULTICASTAUTOSTART_YES = 1;
        public const int CHANGE_RESOLUTION0 = 0;
        public const int CHANGE_RESOLUTION1 = 1;

        /// <summary>ConstantManager のキー</summary>
        public const string MULTICASTAUTOSTART = "MulticastAutoStart";
        /// <summary>
        /// Keys are looked up by their text, so editing a string changes which setting is read
        /// while the C# name stays the same.
        /// </summary>
        public const string CHANGE_RESOLUTION = "ChangeResolution";
        public const string CAMERA_SD_PLAY_WAIT_TIME = "CameraSdPlayWaitTime";
        public const string DOTBYDOT_PANELNUMBER = "DotByDot_PanelNumber";
        /// <summary>
        /// Stream keys are "Multisensor_Stream_auto_" plus a lower-case layout suffix, so
        /// MULTISENSOR_STREAM_AUTO_3L holds "..._3l".
        /// </summary>
        public const string MULTISENSOR_STREAM_AUTO_1 = "Multisensor_Stream_auto_1";
        public const string MULTISENSOR_STREAM_AUTO_2 = "Multisensor_Stream_auto_2";
        public const string MULTISENSOR_STREAM_AUTO_3L = "Multisensor_Stream_auto_3l";
        public const string MULTISENSOR_STREAM_AUTO_3S = "Multisensor_Stream_auto_3s";
        public const string MULTISENSOR_STREAM_AUTO_4 = "Multisensor_Stream_auto_4";
        public const string MULTISENSOR_STREAM_AUTO_5L = "Multisensor_Stream_auto_5l";
        public const string MULTISENSOR_STREAM_AUTO_5S = "Multisensor_Stream_auto_5s";
        public const string MULTISENSOR_STREAM_AUTO_6L = "Multisensor_Stream_auto_6l";
        public const string MULTISENSOR_STREAM_AUTO_6S = "Multisensor_Stream_auto_6s";
        public const string MULTISENSOR_STREAM_AUTO_7L = "Multisensor_Stream_auto_7l";
        public const string MULTISENSOR_STREAM_AUTO_7S = "Multisensor_Stream_auto_7s";
        public const string MULTISENSOR_STREAM_AUTO_7V = "Multisensor_Stream_auto_7v";
        public const string MULTISENSOR_STREAM_AUTO_9 = "Multisensor_Stream_auto_9";
        public const string MULTISENSOR_STREAM_AUTO_10L = "Multisensor_Stream_auto_10l";
        public const string MULTISENSOR_STREAM_AUTO_10S = "Multisensor_Stream_auto_10s";
        public const string MULTISENSOR_STREAM_AUTO_12 = "Multisensor_Stream_auto_12";
        public const string MULTISENSOR_STREAM_AUTO_13L = "Multisensor_Stream_auto_13l";
        public const string MULTISENSOR_STREAM_AUTO_13S = "Multisensor_Stream_auto_13s";
        public const string MULTISENSOR_STREAM_AUTO_16 = "Multisensor_Stream_auto_16";
        public const string MULTISENSOR_STREAM_AUTO_25 = "Multisensor_Stream_auto_25";
        public const string MULTISENSOR_STREAM_AUTO_36 = "Multisensor_Stream_auto_36";
        public const string MULTISENSOR_STREAM_AUTO_49 = "Multisensor_Stream_auto_49";
        public const string MULTISENSOR_STREAM_AUTO_64 = "Multisensor_Stream_auto_64";
        /// <summary>
        /// Display keys use "Multisensor_DotByDot_Disp_" with a different suffix set: only stream
        /// keys have 2, 5l, 5s, 6l, 6s and 12, while only display keys have 2h, 2v, 3v, 4v, 5h, 5v,
        /// 6, 6h, 6v and 7h.
        /// </summary>
        public const string MULTISENSOR_DOTBYDOT_DISP_1 = "Multisensor_DotByDot_Disp_1";
        public const string MULTISENSOR_DOTBYDOT_DISP_2H = "Multisensor_DotByDot_Disp_2h";
        public const string MULTISENSOR_DOTBYDOT_DISP_2V = "Multisensor_DotByDot_Disp_2v";
        public const string MULTISENSOR_DOTBYDOT_DISP_3L = "Multisensor_DotByDot_Disp_3l";
        public const string MULTISENSOR_DOTBYDOT_DISP_3S = "Multisensor_DotByDot_Disp_3s";
        public const string MULTISENSOR_DOTBYDOT_DISP_3V = "Multisensor_DotByDot_Disp_3v";
        public const string MULTISENSOR_DOTBYDOT_DISP_4 = "Multisensor_DotByDot_Disp_4";
        public const string MULTISENSOR_DOTBYDOT_DISP_4V = "Multisensor_DotByDot_Disp_4v";
        public const string MULTISENSOR_DOTBYDOT_DISP_5H = "Multisensor_DotByDot_Disp_5h";
        public const string MULTISENSOR_DOTBYDOT_DISP_5V = "Multisensor_DotByDot_Disp_5v";
        public const string MULTISENSOR_DOTBYDOT_DISP_6 = "Multisensor_DotByDot_Disp_6";
        public const string MULTISENSOR_DOTBYDOT_DISP_6H = "Multisensor_DotByDot_Disp_6h";
        public const string MULTISENSOR_DOTBYDOT_DISP_6V = "Multisensor_DotByDot_Disp_6v";
        public const string MULTISENSOR_DOTBYDOT_DISP_7H = "Multisensor_DotByDot_Disp_7h";
        public const string MULTISENSOR_DOTBYDOT_DISP_7L = "Multisensor_DotByDot_Disp_7l";
        public const string MULTISENSOR_DOTBYDOT_DISP_7S = "Multisensor_DotByDot_Disp_7s";
        public const string MULTISENSOR_DOTBYDOT_DISP_7V = "Multisensor_DotByDot_Disp_7v";
        public const string MULTISENSOR_DOTBYDOT_DISP_9 = "Multisensor_DotByDot_Disp_9";
        public const string MULTISENSOR_DOTBYDOT_DISP_10L = "Multisensor_DotByDot_Disp_10l";
        public const string MULTISENSOR_DOTBYDOT_DISP_10S = "Multisensor_DotByDot_Disp_10s";
        public const string MULTISENSOR_DOTBYDOT_DISP_13L = "Multisensor_DotByDot_Disp_13l";
        public const string MULTISENSOR_DOTBYDOT_DISP_13S = "Multisensor_DotByDot_Disp_13s";
        public const string MULTISENSOR_DOTBYDOT_DISP_16 = "Multisensor_DotByDot_Disp_16";
        public const string MULTISENSOR_DOTBYDOT_DISP_25 = "Multisensor_DotByDot_Disp_25";
        public const string MULTISENSOR_DOTBYDOT_DISP_36 = "Multisensor_DotByDot_Disp_36";
        public const string MULTISENSOR_DOTBYDOT_DISP_49 = "Multisensor_DotByDot_Disp_49";
        public const string MULTISENSOR_DOTBYDOT_DISP_64 = "Multisensor_DotByDot_Disp_64";

        /// <summary>端末の表示サイズ（デコードサイズ）</summary>
        public const int TERMINAL_DISPWIDTH_3840 = 3840;
        /// <summary>
        /// Widths run from 3840 down to 320 and heights from 2992 down to 180; 2992, 1920 and 1280
        /// exist as both width and height, so choose by axis name, not by value.
        /// </summary>
        public const int TERMINAL_DISPWIDTH_2992 = 2992;
        public const int TERMINAL_DISPWIDTH_1920 = 1920;
        public const int TERMINAL_DISPWIDTH_1280 = 1280;
        public const int TERMINAL_DISPWIDTH_640 = 640;
        public const int TERMINAL_DISPWIDTH_320 = 320;
        public const int TERMINAL_DISPHEIGHT_2992 = 2992;
        public const int TERMINAL_DISPHEIGHT_2160 = 2160;
        public const int TERMINAL_DISPHEIGHT_1920 = 1920;
        public const int TERMINAL_DISPHEIGHT_1280 = 1280;
        public const int TERMINAL_DISPHEIGHT_960 = 960;
        public const int TERMINAL_DISPHEIGHT_720 = 720;
        public const int TERMINAL_DISPHEIGHT_480 = 480;
        public const int TERMINAL_DISPHEIGHT_360 = 360;
        public const int TERMINAL_DISPHEIGHT_240 = 240;
        public const int TERMINAL_DISPHEIGHT_180 = 180;
    }

    /// <summary>マルチセンサーカメラのログ出力元</summary>
    public static class MultiSensorCameraProvider
    {
        public const string TRACE_LOGSOURCE = "MultiSensorCamera";
    }

    /// <summary>映像コントロール（WebMedia）に渡す設定値</summary>
    public enum ActiveXCommandEnum
    {
        /// <summary>
        /// INIT_VALUE, FLG_AUTH_NON, FORMAT_MJPEG, JPEG_MODE, AUDIOSEND_EVT_RTSP, AUDIO_AAC,
        /// ESTIMATE_NORMAL, FLG_MPEG4VIEW_NORMAL, FLG_UNICAST, UDP_PORT_FLEX, RTSP_SCHEME_HTTP,
        /// FLG_SSL_IGNORE_ERRORS_OFF and RECORDER_OLD are all 0; TRANS_HTTP, AUDIOSEND_EVT_HTTP,
        /// ADUIO_AAC_CONCEAL, FLG_MULTI, UDP_PORT_FIXED and RTSP_SCHEME_HTTPS are all 1. Equal
        /// members compare equal, cannot share one switch, and ToString may print any of their
        /// names.
        /// </summary>
        INIT_VALUE = 0,
        FLG_AUTH_NON = 0,
        FORMAT_MJPEG = 0,
        /// <summary>
        /// No format member has 1, so casting 1 to this enum gives a value equal to TRANS_HTTP
        /// rather than to a format.
        /// </summary>
        FORMAT_H264 = 2,
        FORMAT_H265 = 3,
        JPEG_MODE = 0,
        TRANS_RTSP_HTTP = 4,
        TRANS_HTTP = 1,
        AUDIOSEND_EVT_RTSP = 0,
        AUDIOSEND_EVT_HTTP = 1,
        AUDIO_AAC = 0,
        ADUIO_AAC_CONCEAL = 1,
        /// <summary>
        /// VOICE_BUFFER_SIZE and HEALTH_CHECK_TIME are quantities stored as enum members and need
        /// an explicit cast, e.g. (int)VOICE_BUFFER_SIZE is 500.
        /// </summary>
        VOICE_BUFFER_SIZE = 500,
        HEALTH_CHECK_TIME = 30,
        ESTIMATE_NORMAL = 0,
        FLG_MPEG4VIEW_NORMAL = 0,
        FLG_UNICAST = 0,
        FLG_MULTI = 1,
        UDP_PORT_FLEX = 0,
        UDP_PORT_FIXED = 1,
        RTSP_SCHEME_HTTP = 0,
        RTSP_SCHEME_HTTPS = 1,
        FLG_SSL_IGNORE_ERRORS_OFF = 0,
        RECORDER_OLD = 0,
    }

    /// <summary>映像コントロールの接続方法</summary>
    public enum FwAccessType
    {
        /// <summary>
        /// No member has 0, so an unset FwAccessType field holds 0, which Enum.IsDefined rejects
        /// and ToString prints as "0".
        /// </summary>
        Direct = 1,
        Proxy = 2,
    }

    /// <summary>映像コントロールの音声モード（0: なし）</summary>
    public enum AccessType
    {
        NONE = 0,
    }

    /// <summary>SD 再生の再生モード（映像コントロールの FastPlayMode）</summary>
    public enum ASDBPlayMode
    {
        Play = 0,
        FastForward = 1,
    }

    /// <summary>SD 再生の受信方式（映像コントロールの SDRecorderMode）</summary>
    public enum SdPlayMode
    {
        /// <summary>
        /// The only member is 1; a default SdPlayMode is the unnamed 0, as with FwAccessType.
        /// </summary>
        UseUtpForTcp = 1,
    }

    /// <summary>配信種別（LogOnInfo.Delivery と比べる値）</summary>
    public static class DeliveryType
    {
        /// <summary>
        /// A const of the Delivery enum, compared with ==; DeliveryType is a static class, so it
        /// cannot type a variable.
        /// </summary>
        public const Delivery Unicast = Delivery.AutoUnicast;
    }

    /// <summary>WebVideoDebugMode 定数の値</summary>
    public enum WebVideoDebugModeType
    {
        Normal = 0,
        DebugMode = 1,
    }
}
