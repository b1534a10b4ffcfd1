/*
 * Defines the logon result codes, the image capture mode, and the LogOnInfo record that the
 * response analyzer fills and each encoder channel holds.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// ログオンの結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>未実施</summary>
        NoOperation = 0,
        /// <summary>正常</summary>
        Ok,
        /// <summary>ユーザ認証エラー</summary>
        UserAttestationError,
        /// <summary>同時接続数超過</summary>
        UserExcess,
        /// <summary>タイムアウト</summary>
        Timeout,
        /// <summary>ストリーム種別不一致</summary>
        StreamTypeMismatchError,
        /// <summary>4ストリームモード設定とカメラのモードの不一致</summary>
        FourStreamModeError,
        /// <summary>異常</summary>
        NG,
        /// <summary>証明書エラー</summary>
        CertificateErr,
        /// <summary>証明書の期限切れ</summary>
        CertificateErrExpiredDate,
        /// <summary>証明書の名前不一致</summary>
        CertificateErrNameMismatch,
        /// <summary>HTTPS通信エラー</summary>
        HttpsConnectionRefused,
    }

    /// <summary>
    /// 画像取得モード
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>モードなし（切出しモードではない）</summary>
        None = 0,
        /// <summary>切出し（Crop）モード</summary>
        ModeCrop,
    }

    /// <summary>
    /// カメラ接続（ログオン）時の情報
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        /// <summary>
        /// コンストラクタ（結果 NG、解像度 -1 の未ログオン状態）
        /// </summary>
        public LogOnInfo()
        {
            // Starts from result NG rather than NoOperation, so an object never filled from a
            // response reads as a failed logon. Uid is empty rather than null, and LogOn tests it
            // with string.IsNullOrEmpty.
            Uid = string.Empty;
            Result = LogOnResult.NG;
            ImageCaptureMode = ImageCapture.None;
            Resolution = -1;
        }

        /// <summary>ユーザID（セッション）</summary>
        public string Uid { get; set; }

        /// <summary>ログオンの結果</summary>
        public LogOnResult Result { get; set; }

        /// <summary>画像取得モード</summary>
        public ImageCapture ImageCaptureMode { get; set; }

        /// <summary>解像度（幅、-1 は未設定）</summary>
        public int Resolution { get; set; }

        /// <summary>複製</summary>
        public object Clone()
        {
            // MemberwiseClone copies all four properties: a string, two enums and an int. The
            // clone therefore shares nothing with the original that can change.
            return MemberwiseClone();
        }
    }
}
