namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    /// <summary>
    /// ログ出力名（APLog.Print の name に渡す）
    /// </summary>
    public enum LogLib
    {
        /// <summary>HD300 レコーダー</summary>
        Hd300,
    }
}
