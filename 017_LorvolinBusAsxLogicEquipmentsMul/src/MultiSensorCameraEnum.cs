using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    public enum LogOnResult
    {
        NoOperation = 0,
        /// <summary>
        /// Values after NoOperation are implicit (Ok is 1, UserAttestationError 2). Inserting or
        /// reordering a member renumbers every later one for any code that stores or compares the
        /// numbers.
        /// </summary>
        Ok,
        UserAttestationError,
        PortCompositeError,
        UserExcess,
        Timeout,
        ResolutionError,
        StreamTypeMismatchError,
        StreamTypeOffError,
        ActivexVideoLossError,
        G711Error,
        MulticastAutoStartAuthenticationError,
        ActivexRtspError,
        InternetModeSetAuthenticationError,
        ResolutionChange,
        ResolutionOver,
        ResolutionErrorOfH265,
        NG,
        AuthenticationErr,
        ActiveXStateMissmatchError,
        CertificateErr,
        CertificateErrExpiredDate,
        CertificateErrNameMismatch,
        HttpsConnectionRefused,
    }

    /// <summary>
    /// Enum of Delivery
    /// </summary>
    public enum Delivery
    {
        Multicast,          // マルチキャスト
        AutoUnicast,        // オートユニキャスト
        ManualUnicast,      // マニュアルユニキャスト
        DualJpeg,           // デュアルJPEG
    };

    /// <summary>
    /// Enum of RatioType
    /// </summary>
    public enum RatioType
    {
        four_three,        // 4:3
        sixteen_nine,      // 16:9
    };

    /// <summary>
    /// Enum of ImageCapture
    /// </summary>
    public enum ImageCapture
    {
       /// <summary>
       /// None is 0, so an unset ImageCapture reads as None.
       /// </summary>
       None = 0,      // モードなし
       Mode13,        // モード1 or 3
       Mode3,         // モード3
       Mode2,         // モード2
       Mode2M_R16_9,  // モード2M_R16_9
       Mode8m_15,     // モード8m15fps
    };

    /// <summary>
    /// Enum of RtspMode
    /// </summary>
    public enum RtspMode
    {
       Off,      // OFF
       On        // ON
    };


    /// <summary>
    /// Enum of MultiAutoSetting
    /// </summary>
    public enum MultiAutoSetting
    {
        Off,      // 0: OFF モードで動作
        On,       // 1: ON モードで動作
        On_image, // 2: ON_IMAGE モードで動作
        Off_image,// 3: OFF_IMAGE モードで動作
        /// <summary>
        /// None is 4, not 0, so default(MultiAutoSetting) and an unset field read as Off rather
        /// than None. The numbers in these comments depend on member order.
        /// </summary>
        None      // 4: モード設定されていない状態で動作
    };

    /// <summary>
    /// Enum of AudioCodecType
    /// </summary>
    public enum AudioCodecType
    {
        None,
        G726,             // G.726
        G711,             // G.711
        AAC,              // AAC
    };
}
