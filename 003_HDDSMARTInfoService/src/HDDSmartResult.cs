namespace HDDSMARTInfoService
{
    /// <summary>
    /// HDD SMART情報・録画期間情報の取得結果（0:成功 0>:失敗）。DB の GET_INFO_RESULT に保存する。
    /// </summary>
    public enum HDDSmartResult
    {
        /// <summary>成功</summary>
        Ok = 0,
        /// <summary>機器に接続できない</summary>
        ConnectionErr = -1,
        /// <summary>認証エラー</summary>
        AuthenticationErr = -2,
        /// <summary>機器がエラーを応答（HTTP 200 以外）</summary>
        HttpErr = -3,
        /// <summary>証明書・HTTPS エラー</summary>
        CertificateErr = -4,
        /// <summary>応答を解析できない</summary>
        DataErr = -5,
        /// <summary>リトライ待ちに戻せない</summary>
        LargeRetryErr = -6,
        /// <summary>次の取得時刻までに取得できなかった（取得リストの再構築で破棄）</summary>
        EQUIPMENT_MODELTYPE = -7,
    }
}
