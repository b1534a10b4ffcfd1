namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// AsServices 共通定義
    /// </summary>
    internal static class Common
    {
        /// <summary>ログ出力のモジュール名</summary>
        public const string ModuleName = "AsServices";
    }

    /// <summary>
    /// ログ書込の排他
    /// </summary>
    internal static class SyteTix
    {
        /// <summary>アラームログ追加の排他オブジェクト</summary>
        public static readonly object SyncObjectForAddLog = new object();
    }
}
