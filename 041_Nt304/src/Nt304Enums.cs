using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// ログオン結果コード
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>操作なし</summary>
        NoOperation = 0,
        /// <summary>正常</summary>
        Ok,
        /// <summary>認証エラー</summary>
        UserAttestationError,
        /// <summary>ポート番号不一致エラー</summary>
        PortCompositeError,
        /// <summary>ユーザー数限界エラー</summary>
        UserExcess,
        /// <summary>同方式不一致エラー</summary>
        StreamTypeMismatchError,
        /// <summary>同方式URL生成不可能状態エラー</summary>
        StreamTypeOffError,
        /// <summary>復合方式の同時使用不可能エラー</summary>
        CHError,
        /// <summary>同時使用不可能エラー</summary>
        JpegD1Error,
        /// <summary>タイムアウトエラー</summary>
        Timeout,
        /// <summary>ActiveX方式接続中で映像未着エラー</summary>
        ActivexVideoLossError,
        /// <summary>自動起動マルチキャスト動作の接続認証エラー</summary>
        MulticastAutoStartAuthenticationError,
        /// <summary>ActiveX方式接続中のRTSP通信エラー</summary>
        ActivexRtspError,
        /// <summary>インターネットモード設定時エラーで接続認証エラー</summary>
        InternetModeSetAuthenticationError,
        /// <summary>Motion-JPEG画像サイズ変更による切断</summary>
        ResolutionChange,
        /// <summary>NG</summary>
        NG,
        /// <summary>認証エラー 画像部に出れるメッセージ</summary>
        AuthenticationErr,
        /// <summary>
        ///     ActiveX状態相違エラー
        ///         0) OCX初期化処理未完了エラー
        ///         1) 現在、Web設定画面表示中エラー
        ///         2) 現在、環境設定画面表示中エラー
        ///         3) 現在、プレビュー画面表示中エラー
        /// </summary>
        ActiveXStateMissmatchError,
        /// <summary>サーバー証明書エラー</summary>
        CertificateErr,
        /// <summary>サーバー証明書エラー(有効期限)</summary>
        CertificateErrExpiredDate,
        /// <summary>サーバー名不一致エラー</summary>
        CertificateErrNameMismatch,
        /// <summary>HTTPSでのプロトコルエラー</summary>
        HttpsConnectionRefused,
    }

    /// <summary>
    /// Multiちゃん設定パターンコード
    /// </summary>
    public enum MultiAutoSetting
    {
        /// <summary>すべてOFF</summary>
        Off = 0,
        /// <summary>すべてON</summary>
        On = 1,
        /// <summary>手動はOFF、Multiちゃん画像をON</summary>
        On_image = 2,
        /// <summary>手動はOFF、Multiちゃん画像をOFF(以前の製品で登録されていた場合はON)</summary>
        Off_image = 3,
        /// <summary>以前の機種で設定されていて変更したくない場合</summary>
        None = 4,
    }

    /// <summary>
    /// レシオ設定コード
    /// </summary>
    public enum RatioType
    {
        /// <summary>4:3</summary>
        four_three = 0,
        /// <summary>16:9</summary>
        sixteen_nine = 1,
    }

    /// <summary>
    /// マルチキャスト配信設定方式
    /// </summary>
    public enum Delivery
    {
        /// <summary>マルチキャスト方式</summary>
        Multicast = 0,
        /// <summary>自動ユニキャスト方式</summary>
        AutoUnicast = 1,
        /// <summary>手動ユニキャスト方式</summary>
        ManualUnicast = 2,
        /// <summary>Dual-Jpeg</summary>
        DualJpeg = 3
    }

    /// <summary>
    /// 画像取込設定方式
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>画像取込なし</summary>
        None = 0,
        /// <summary>VGA</summary>
        ModeVGA = 1,
        /// <summary>D1</summary>
        ModeD1 = 2
    }

    /// <summary>
    /// RTSPモード
    /// </summary>
    public enum RtspMode
    {
        /// <summary>OFF</summary>
        Off = 0,
        /// <summary>ON</summary>
        On = 1
    }
}
