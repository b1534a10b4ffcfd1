using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// ログイン結果を表す列挙体
    /// </summary>
    /// <remarks></remarks>
    public enum LogOnResult : int {
        /// <summary>
        /// The numeric values follow the declaration order and are used for comparisons, so a new
        /// member has to go at the end.
        /// </summary>
        NoOperation = 0,
        /// <summary>
        /// OK
        /// </summary>
        /// <remarks></remarks>
        Ok,
        /// <summary>
        /// ログイン可能人数オーバー
        /// </summary>
        /// <remarks></remarks>
        UserExcess,
        /// <summary>
        /// ログイン可能ユーザー数を超えるUIDがその他のUIDに上書きされた
        /// </summary>
        /// <remarks></remarks>
        UserAttestationError,
        /// <summary>
        /// Timeout
        /// </summary>
        /// <remarks></remarks>
        Timeout,
        /// <summary>
        /// NG
        /// </summary>
        /// <remarks></remarks>
        NG,
        /// <summary>
        /// 認証エラー(AXM-4393対策)
        /// </summary>
        /// <remarks></remarks>
        AuthenticationErr,
        /// <summary>
        /// 証明書エラー
        /// </summary>
        /// <remarks></remarks>
        CertificateErr,
        /// <summary>
        /// 証明書エラー（有効期限切れ）
        /// </summary>
        /// <remarks></remarks>
        CertificateErrExpiredDate,
        /// <summary>
        /// 証明書エラー（名前不一致）
        /// </summary>
        /// <remarks></remarks>
        CertificateErrNameMismatch,
        /// <summary>
        /// HTTPS要求の拒否
        /// </summary>
        /// <remarks></remarks>
        HttpsConnectionRefused
    }

    /// <summary>
    /// 配信モードを表す列挙体
    /// </summary>
    /// <remarks></remarks>
    public enum Delivery : int {
        /// <summary>
        /// These values are fixed explicitly. Zero means no delivery mode, and
        /// SetUniCastMultiCastAudio then leaves the UDP settings alone.
        /// </summary>
        NoOperation = 0,
        /// <summary>
        /// マルチキャスト送信
        /// </summary>
        /// <remarks></remarks>
        Multicast = 1,
        /// <summary>
        /// 自動ユニキャスト送信
        /// </summary>
        /// <remarks></remarks>
        AutoUnicast = 2,
        /// <summary>
        /// 手動ユニキャスト送信
        /// </summary>
        /// <remarks></remarks>
        ManualUnicast = 3
    }
}
