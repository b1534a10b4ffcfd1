namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器のカタログ情報取得CGIの結果（各ドライバの綴りを同じ値の別名として持つ）
    /// </summary>
    public enum CatalogInfoCallCgiResult
    {
        /// <summary>成功</summary>
        Ok = 0,
        Normal = Ok,
        Success = Ok,
        Successful = Ok,
        CALL_SUCCES = Ok,
        /// <summary>エラー</summary>
        Error = 1,
        CGI_RESULT_ERROR = Error,
        OtherErr = Error,
        /// <summary>機器にアクセスできない</summary>
        IPCameraAccessErr = 2,
        /// <summary>再試行</summary>
        Retry = 3,
        /// <summary>パラメータエラー</summary>
        ParamErr = 4,
        ParameterErr = ParamErr,
        /// <summary>問い合わせエラー</summary>
        QueryErr = 5,
        /// <summary>要求範囲外</summary>
        RequestOutOfRange = 6,
        /// <summary>ダウンロード数エラー</summary>
        DwnNumberErr = 7,
        /// <summary>端末追加エラー</summary>
        AddTerminalError = 8,
        /// <summary>ID重複</summary>
        CloverIDDuplicationError = 9,
        /// <summary>ID不正</summary>
        CloverIDInvalidError = 10,
        /// <summary>トランザクションDB接続エラー</summary>
        TransactionDBConnectError = 11,
    }
}
