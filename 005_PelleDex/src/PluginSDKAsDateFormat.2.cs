namespace PelleDex
{
    /// <summary>
    /// 日付表示形式の列挙値
    /// </summary>
    public enum PluginSDKAsDateFormat
    {
        /// <summary>
        /// Yyyymmdd型
        /// </summary>
        Yyyymmdd = 0,

        /// <summary>
        /// Mmddyyyy型
        /// </summary>
        Mmddyyyy = 1,

        /// <summary>
        /// Mmmddyyyy型
        /// </summary>
        Mmmddyyyy = 2,

        /// <summary>
        /// Ddmmyyyy型
        /// </summary>
        Ddmmyyyy = 3,

        /// <summary>
        /// Ddmmmyyyy型
        /// </summary>
        Ddmmmyyyy = 4
    }
}
