/*
 * Holds one camera channel's registered settings together with its changeable logon state.
 * Camera4K2KComponent creates one per camera, and its LogOn reads and replaces LogOnInfo.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// エンコーダー（カメラ）チャンネル情報：カメラ登録情報と、ログオン情報、選択中のストリーム種別
    /// </summary>
    public class EncoderChInfo
    {
        /// <summary>
        /// コンストラクタ（ストリーム種別は登録値を基本ストリーム種別として保持する）
        /// </summary>
        public EncoderChInfo(int ch, int imageFormat, int cameraId, int jpegResolution, int streamType, int aiPrivacyGuard, int aiPrivacyGuardCH)
        {
            ChNumber = ch;
            ImageFormat = imageFormat;
            CameraId = cameraId;
            JpegResolution = jpegResolution;
            StreamType = streamType;
            // BaseStreamType keeps the registered value while StreamType stays settable. The
            // original choice therefore survives after StreamType is changed.
            BaseStreamType = streamType;
            AIPrivacyGuard = aiPrivacyGuard;
            AIPrivacyGuardCH = aiPrivacyGuardCH;
            // A fresh LogOnInfo has an empty Uid and result NG. Because of this, the first LogOn
            // on the channel sends the logon request.
            LogOnInfo = new LogOnInfo();
        }

        /// <summary>ログオン情報</summary>
        public LogOnInfo LogOnInfo { get; set; }

        /// <summary>チャンネル番号</summary>
        public int ChNumber { get; private set; }

        /// <summary>画像形式（1 JPEG、3 H.264、5 H.265）</summary>
        public int ImageFormat { get; private set; }

        /// <summary>カメラID</summary>
        public int CameraId { get; private set; }

        /// <summary>JPEG解像度（ResolutionType）</summary>
        public int JpegResolution { get; private set; }

        /// <summary>伝送方法（ログオンで選ばれたストリーム種別）</summary>
        public int StreamType { get; set; }

        /// <summary>基本伝送方法（登録値、1 は分割数による自動選択）</summary>
        public int BaseStreamType { get; private set; }

        /// <summary>AIプライバシーガード設定（1 以上で有効）</summary>
        public int AIPrivacyGuard { get; private set; }

        /// <summary>AIプライバシーガードのチャンネル（0 はAチャンネル）</summary>
        public int AIPrivacyGuardCH { get; private set; }
    }
}
