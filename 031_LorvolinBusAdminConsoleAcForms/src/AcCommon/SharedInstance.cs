using System;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 管理ツール共通の状態：文言、言語、データフォルダ、標準フォント。
    /// </summary>
    public static class SharedInstance
    {
        /// <summary>文言（ツールが言語を決めて LoadFile する）</summary>
        public static WordingCtrl Wording { get; set; }

        public static WordingCtrl.LanguageType Language { get; set; } = WordingCtrl.LanguageType.eMelbetecLang_JA;

        /// <summary>データファイル（words_*.csv、SQL スクリプト）のフォルダ：既定は実行ファイルの aplxml\AdminConsole</summary>
        public static string DataPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "AdminConsole");

        /// <summary>作業フォルダ</summary>
        public static string WorkPath { get; set; } = Path.GetTempPath();

        public static string StdFontFaceName { get; set; } = string.Empty;
        public static float StdFontSize { get; set; } = 13.0F;
        public static float FontSize14px { get; set; } = 14.0F;
    }
}
