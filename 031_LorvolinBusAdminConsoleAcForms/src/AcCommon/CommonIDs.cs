namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 管理ツール共通の値。
    /// </summary>
    public static class CommonIDs
    {
        /// <summary>値が決まらない（DB に該当がない）</summary>
        public const int INT_UNDEFINED = -1;
    }
}
