namespace ASM970.control.GUI.FMPanel.FaceMatching.Utilitys
{
    /// <summary>
    /// 顔照合サーバのインタフェース定数（応答ヘッダ X-Status、X-ErrorCode の値）
    /// </summary>
    public static class FaceMatchingConst
    {
        /// <summary>X-Status：正常</summary>
        public const string RES_OK = "OK";
        /// <summary>X-Status：サーバがHTTPS接続を拒否された</summary>
        public const string REG_FACE_HTTPS_CONNECTION_REFUSED = "HTTPS_CONNECTION_REFUSED";
        /// <summary>X-ErrorCode：証明書エラー</summary>
        public const string REG_FACE_CERTIFICATION_ERROS = "CERTIFICATE_ERROR";
        /// <summary>X-ErrorCode：証明書の有効期限切れ</summary>
        public const string REG_FACE_EXPIRED_DATE = "CERTIFICATE_EXPIRED_DATE";
        /// <summary>X-ErrorCode：証明書のコモンネーム不一致</summary>
        public const string REG_FACE_NAME_MISMATCH = "CERTIFICATE_NAME_MISMATCH";
    }
}
