namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    /// <summary>
    /// ログ出力名（APLog.Print の name に渡す分類）
    /// </summary>
    public enum LogCategory
    {
        /// <summary>POS</summary>
        POS,
        /// <summary>トレース</summary>
        TRACE,
    }
}
