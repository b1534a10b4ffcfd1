/*
 * Lists the five date orderings that PluginSDKAsDateFormatter supports. PluginSDKAPI.GetDateFormat
 * casts the stored integer setting to this type.
 */
namespace PelleDex
{
    public enum PluginSDKAsDateFormat
    {
        /// <summary>yyyy/mm/dd時:分:秒</summary>
        Yyyymmdd,
        /// <summary>mm/dd/yyyy時:分:秒</summary>
        Mmddyyyy,
        /// <summary>dd/mm/yyyy時:分:秒</summary>
        Ddmmyyyy,
        /// <summary>Mmm/dd/yyyy時:分:秒</summary>
        Mmmddyyyy,
        /// <summary>dd/Mmm/yyyy時:分:秒</summary>
        Ddmmmyyyy
    }
}
