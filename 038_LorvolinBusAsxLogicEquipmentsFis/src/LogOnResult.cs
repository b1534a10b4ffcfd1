using System.ComponentModel;
using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// LogOn result value.
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>
        /// No operation.
        /// </summary>
        [Description("")]
        NoOperation = 0,

        /// <summary>
        /// Ok
        /// </summary>
        [Description("Ok")]
        Ok = 1,

        /// <summary>
        /// User authentication error.
        /// </summary>
        [Description("User authentication error.")]
        UserAttestationError = 2,

        /// <summary>
        /// Error caused by port transformation.
        /// </summary>
        [Description("Error caused by port transformation.")]
        PortCompositeError = 3,

        /// <summary>
        /// Multi access error.
        /// </summary>
        [Description("Too many users.")]
        UserExcess = 4,

        /// <summary>
        /// Resolution error
        /// </summary>
        [Description("Resolution error.")]
        ResolutionError = 5,

        /// <summary>
        /// Stream type mismatch error.
        /// </summary>
        [Description("Unsupported video status.")]
        StreamTypeMismatchError = 6,

        /// <summary>
        /// Setting stream is off error.
        /// </summary>
        [Description("Unsupported video status.")]
        StreamTypeOffError = 7,

        /// <summary>
        /// Error CH
        /// </summary>
        [Description("")]
        CHError = 8,

        /// <summary>
        /// JPEG and D1 error.
        /// </summary>
        [Description("Unsupported video status.")]
        JpegD1Error = 9,

        /// <summary>
        /// Connection timeout.
        /// </summary>
        [Description("The connection timed out. It may be due to heavy traffic.\nPlease try again later after securing sufficient bandwidth.")]
        Timeout = 10,

        /// <summary>
        /// ActiveX Viewer terminal is not ready.
        /// </summary>
        [Description("ActiveX Viewer terminal is not ready.")]
        ActivexVideoLossError = 11,

        /// <summary>
        /// Mode G.711 connect error (too many clients).
        /// </summary>
        [Description("G.711 mode is unavailable because of exceeding the limit.")]
        G711Error = 12,

        /// <summary>
        /// Authentication error of camera.
        /// </summary>
        [Description("Error of camera user permission.")]
        MulticastAutoStartAuthenticationError = 13,

        /// <summary>
        /// Four stream mode error.
        /// </summary>
        [Description("Unsupported video status.")]
        FourStreamModeError = 14,

        /// <summary>
        /// Caused the error by RTSP mode with ActiveX viewer terminal.
        /// </summary>
        [Description("ActiveX Viewer terminal is not ready")]
        ActivexRtspError = 15,

        /// <summary>
        /// Authentication error when setting Internet mode.
        /// </summary>
        [Description("Error of service port permission.")]
        InternetModeSetAuthenticationError = 16,

        /// <summary>
        /// Resolution change
        /// </summary>
        [Description("Resolution Change")]
        ResolutionChange = 17,

        /// <summary>
        /// Resolution over
        /// </summary>
        [Description("Resolution Over")]
        ResolutionOver = 18,

        /// <summary>
        /// Resolution error of H.265.
        /// </summary>
        [Description("The setting values of other cameras in the group exceed the supported range of H.265.")]
        ResolutionErrorOfH265 = 19,

        /// <summary>
        /// NG
        /// </summary>
        [Description("NG")]
        NG = 20,

        #region Authentication and ActiveX state results
        /// <summary>
        /// Authentication error
        /// </summary>
        [Description("AuthenticationErr")]
        AuthenticationErr = 21,

        /// <summary>
        /// ActiveX state mismatch error
        /// </summary>
        [Description("ActiveX is not acquired")]
        ActiveXStateMissmatchError = 22,
        #endregion Authentication and ActiveX state results

        #region ResolutionError is shown when the stream no is reduced during 4 streaming mode
        /// <summary>
        /// ThinningStart and ThinningEnd both show "Resolution Error", the same text as
        /// ResolutionError, so the user cannot tell them apart by message alone.
        /// </summary>
        [Description("Resolution Error")]
        ThinningStart = 23,
        [Description("Resolution Error")]
        ThinningEnd = 24,
        #endregion

        #region DCN-1899: No alert but the streaming is not set to video during LOGON based on the Camera password authentication method
        /// <summary>
        /// Certificate Error
        /// </summary>
        [Description("CertificateErr")]
        CertificateErr = 25,

        /// <summary>
        /// Certificate Error expired date
        /// </summary>
        [Description("CertificateErr")]
        CertificateErrExpiredDate = 26,

        /// <summary>
        /// Certificate Error Name mismatch
        /// </summary>
        [Description("CertificateErr")]
        CertificateErrNameMismatch = 27,

        #endregion

        #region DCN-1899: No alert but the streaming is not set to video during LOGON based on the Camera password authentication method
        /// <summary>
        /// Https Connection Refused
        /// </summary>
        [Description("HttpsCertificateRefused")]
        HttpsConnectionRefused = 28
        #endregion
    }
}
