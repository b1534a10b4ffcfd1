namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// ステータス
    /// </summary>
    public enum DeviceStatus : int
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        OK = 0,

        /// <summary>
        /// キャンセル
        /// </summary>
        Canceled = 1,

        /// <summary>
        /// 失敗
        /// </summary>
        ErrorUnknown = 2,

        /// <summary>
        /// IPアドレスの不一致
        /// </summary>
        ErrorNetSetIPAddress = 3,

        /// <summary>
        /// 登録用ユーザが存在しないなどのエラー
        /// </summary>
        ErrorNetRegistUser = 4,

        /// <summary>
        /// ネットワーク接続エラー
        /// </summary>
        ErrorNetTimeout = 5,

        /// <summary>
        /// 認証に失敗した
        /// </summary>
        ErrorNetAuthorization = 6,

        /// <summary>
        /// 拒否された
        /// </summary>
        ErrorNetForbidden = 7,

        /// <summary>
        /// このURLは存在しない
        /// </summary>
        ErrorNetUrlNotFound = 8,

        /// <summary>
        /// APPLIのモデルと指定したモデルが一致しない
        /// </summary>
        ErrorRegistModelNotMatch = 9,

        /// <summary>
        /// サポートしていないモデル（バージョン）
        /// </summary>
        ErrorModelNotSupport = 10,

        /// <summary>
        /// サポートしているが、ファームウェアバージョンがあっていない
        /// </summary>
        ErrorModelBadVersion = 11,

        /// <summary>
        /// 認証がベーシックではない
        /// </summary>
        ErrorNetAuthorizationType = 12,

        /// <summary>
        /// 証明書エラー
        /// </summary>
        ErrorNetCertificate = 13,

        /// <summary>
        /// 証明書有効期限エラー
        /// </summary>
        ErrorNetCertificateExpiredDate = 14,

        /// <summary>
        /// 証明書URL不一致エラー
        /// </summary>
        ErrorNetCertificateNameMismatch = 15,

        /// <summary>
        /// HTTS接続エラー
        /// </summary>
        ErrorNetHttpsConnectionRefused = 16
    }
}
