/*
 * Collects the enums shared by equipment commands and results: health checks, network errors,
 * search state, streams, compression, resolution, caption results, decoder results and camera
 * audio results. Many names are aliases for the same number. A member without a value takes the
 * previous member's value plus one, even after an alias. Equality checks, switch labels and stored
 * ints therefore see only numbers, and inserting a member in the middle renumbers every member
 * after it.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ヘルスチェック結果
    /// </summary>
    public enum HealthCheckStatus
    {
        /// <summary>
        /// Ok aliases Normal at 0, and Error and Failure alias NG at 1. Counting resumes after the
        /// aliases, so Unauthorized is 2 and NoProgress is 9.
        /// </summary>
        Normal = 0,
        Ok = Normal,
        NG,
        Error = NG, Failure = NG,
        Unauthorized,
        ConnectionDeny,
        CommonNameMismatched,
        ExpiredValidityDate,
        Unenable,
        Recover,
        Acquiring,
        NoProgress,
    }

    /// <summary>
    /// ネットワークエラー状態（映像停止の理由を兼ねる）
    /// </summary>
    public enum NetworkErrorStatus
    {
        /// <summary>
        /// Six aliases share 0 with None. Counting resumes at NetworkErrorOn 1 and ends with
        /// NetworkErrorRetryLogRecovery at 32.
        /// </summary>
        None = 0,
        NONE = None, Normal = None, OK = None, SUCCESS = None, Succeed = None, NoEvent = None,
        NetworkErrorOn,
        NetworkErrorOff,
        NetworkErrorMulti,
        NetworkErrorMultiCameraOn,
        NetworkErrorDisconnected,
        /// <summary>
        /// Disconnect has the same value, 5, as NetworkErrorDisconnected, so a check for either
        /// name matches both.
        /// </summary>
        Disconnect = NetworkErrorDisconnected,
        NetworkErrorTimeout,
        NetworkErrorQueueOverflow,
        NetworkErrorPowerOff,
        NetworkErrorStopLiveVideoRecord,
        NOT_CONNECT,
        NOT_RECEIVE_DATA,
        NOIMAGE,
        COMMAND_NG,
        DATABASE_ERR_NOT_EXIST,
        LogOnError,
        LogOnNormal,
        InterruptLogOnError,
        StreamTypeMismatchError,
        SDStreamError,
        PingCheckError,
        ActivexError,
        ActivexDecodeError,
        ActivexResolutionChange,
        ActiveXStateMissmatch,
        UserCommand,
        DeleteTt,
        PlayPrepaid,
        PCMOR,
        PCMORInitialize,
        OutOfAudioReception,
        NetMasterStateInfRetryLogAbnormal,
        NetMasterRetryLogRecovery,
    }

    /// <summary>
    /// SD・録画データの検索状態
    /// </summary>
    public enum SdSearchStatus
    {
        /// <summary>
        /// Only None and NONE share a value. The other members count up from Normal at 1 to
        /// Cancelling at 13.
        /// </summary>
        None = 0,
        NONE = None,
        Normal,
        Standard,
        Sd,
        LIVE,
        RECORDED_DATA,
        SD_AND_RECORDED_DATA,
        SDPLAYING,
        Still,
        K_END,
        NotStarted,
        Started,
        Executing,
        Cancelling,
    }

    /// <summary>
    /// ストリーム種別
    /// </summary>
    public enum StreamType
    {
        /// <summary>
        /// INVALID is -1 and Auto is 0, so an unset StreamType field holds Auto, not INVALID.
        /// </summary>
        INVALID = -1,
        Auto = 0,
        Auto1 = Auto,
        First = 1,
        Stream1 = First, CH1 = First, H264Stream1 = First, Single1 = First,
        Second = 2,
        Stream2 = Second, CH2 = Second, H264Stream2 = Second,
        Third = 3,
        Stream3 = Third, CH3 = Third,
        Fourth = 4,
        Stream4 = Fourth, CH4 = Fourth,
        /// <summary>
        /// ORG continues from CH4 (4) and becomes 5, and EXTRA_1 becomes 6. Multi5 below is also 5,
        /// so Multi5 and ORG are the same value and a switch can hold only one of them.
        /// </summary>
        ORG,
        EXTRA_1,
        // Multi-sensor log-on (LogOnCgiSender) and live stream types: 2..5 pick the codec's streams 1..4
        Multi2 = 2,
        Multi3 = 3,
        Multi4 = 4,
        Multi5 = 5,
        /// <summary>
        /// PrivacyGuardOff is set to 11, which leaves 7 to 10 without names. Casting those numbers
        /// still gives a StreamType without error.
        /// </summary>
        PrivacyGuardOff = 11,
    }

    /// <summary>
    /// 画像圧縮方式
    /// </summary>
    public enum CompressType
    {
        /// <summary>
        /// No member has the value 0 or 4. default(CompressType), or a cast of 4, gives a value
        /// with no name.
        /// </summary>
        Jpeg = 1,
        Mpeg4 = 2,
        MPEG4 = Mpeg4,
        H264 = 3,
        H265 = 5,
    }

    /// <summary>
    /// 解像度種別
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>
        /// Every member after Auto takes its position as its value, so reordering or inserting a
        /// name changes the number of every name after it.
        /// </summary>
        Auto = 0,
        QQVGA, QVGA, VGA, SVGA, XGA, SXGA, UXGA, WXGASEC, WE_SVGA, HD, Full_HD, Q4XGA, USxGA, WHD4K, qxga_image,
        M1D4, M1D9, M1D16, M1D36, M1D64, M4,
        QVGA_4_3, QVGA_4_3_2K, QVGA_16_9, QVGA_16_9_2K, QVGA_16_10,
        VGA_4_3, VGA_16_9_1, VGA_16_9_2, VGA_16_9_1_2K, VGA_16_9_2_2K, VGA_16_9_3_2K, VGA_16_10,
        SVGA_4_3, QuadVGA_4_3,
        HD_16_9_1, HD_16_9_2, HD_16_9_3, HD_16_9_1_2K, HD_16_9_2_2K, HD_16_9_3_2K,
        FullHD_16_9_2, FullHD_16_9_3, FullHD_16_9_4, FullHD_16_9_2K, FullHD_16_9_1_2K, FullHD_16_9_3_2K,
        FullHD_16_9_4_2K, FullHD_16_9_5_2K, FullHD_16_9_6_2K, FullHD_16_10_2K,
        QXGA_4_3, QXGA_16_9, QWXGA_16_9_1, QWXGA_16_9_2, WUXGA_16_10, WQXGA_16_10, WQXGA_16_9_1, WQXGA_16_9_2,
        Half_4K_16_9, DCI_4K_17_9,
        R160x90, R160x120, R160x160, R320x180, R320x240, R320x320, R400x400, R640x360, R640x384, R640x400,
        R640x480, R640x512, R640x640, R800x600, R1280x720, R1280x960, R1280x1280, R1600x1200, R1920x1080,
        R2048x1536, R2650, R3840x2160,
    }

    /// <summary>
    /// テキスト（キャプション）操作の結果
    /// </summary>
    public enum TextRet
    {
        /// <summary>
        /// OK and Success are both 0, NG is 1, CgiErr is 2 and NotPlayBackMode is 3.
        /// </summary>
        OK = 0,
        Success = OK,
        NG,
        CgiErr,
        NotPlayBackMode,
    }

    /// <summary>
    /// デコーダー制御CGIの結果
    /// </summary>
    public enum DecoderControlResult
    {
        CGI_RESULT_OK = 0,
        CGI_RESULT_ERROR,
        CGI_RESULT_CAM_ERROR,
    }

    /// <summary>
    /// カメラ音声状態取得の結果
    /// </summary>
    public enum CameraAudioResult
    {
        /// <summary>
        /// Four names share 0 for success. UNSUPORT, CertificateErrExpiredDate and
        /// CertificateErrNameMismatch repeat NotSupported (2), CertificateErrExpDate (5) and
        /// CertificateErrNameMis (6), so HttpsConnectionRefused ends at 7. Because OK is 0, it is
        /// also what an unset CameraAudioInfo.Result holds.
        /// </summary>
        OK = 0,
        Ok = OK, SUCCESS = OK, Success = OK,
        NG,
        NotSupported,
        UNSUPORT = NotSupported,
        Timeout,
        CertificateErr,
        CertificateErrExpDate,
        CertificateErrExpiredDate = CertificateErrExpDate,
        CertificateErrNameMis,
        CertificateErrNameMismatch = CertificateErrNameMis,
        HttpsConnectionRefused,
    }
}
