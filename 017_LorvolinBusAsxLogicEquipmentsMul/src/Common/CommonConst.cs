/*
 * String constants shared by the equipment drivers: separators for URL arguments and the culture
 * name used for formatting.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>機器ドライバ共通の文字列定数</summary>
    public static class CommonConst
    {
        /// <summary>URL 引数の区切り</summary>
        public const string STRING_TO = "&";
        /// <summary>
        /// Separates a key from its value in a URL argument.
        /// </summary>
        public const string STRING_EQUAL = "=";
        /// <summary>日時・数値を書式化するカルチャ</summary>
        public const string DATETIME_FORMAT_REGION = "ja-JP";
    }
}
