/*
 * Holds process-wide state in static properties: wording and language, data and work folders, font
 * defaults, sales destination, option flags, input checking, the operation log and the main mutex
 * name. Wording has no default and stays null until a caller assigns it. The folders default to
 * the executable's aplxml\AdminConsole folder and the system temp folder. GetModelName wraps the
 * DeviceInfoBasic table lookup.
 */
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

        /// <summary>
        /// JA is 0, so by default WordingCtrl reads the first language column.
        /// </summary>
        public static WordingCtrl.LanguageType Language { get; set; } = WordingCtrl.LanguageType.eMelbetecLang_JA;

        /// <summary>データファイル（words_*.csv、SQL スクリプト）のフォルダ：既定は実行ファイルの aplxml\AdminConsole</summary>
        public static string DataPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "AdminConsole");

        /// <summary>作業フォルダ</summary>
        public static string WorkPath { get; set; } = Path.GetTempPath();

        /// <summary>
        /// An empty face name means no font face has been chosen yet.
        /// </summary>
        public static string StdFontFaceName { get; set; } = string.Empty;
        /// <summary>
        /// The two sizes are kept separately so text can use 13 and 14 independently.
        /// </summary>
        public static float StdFontSize { get; set; } = 13.0F;
        public static float FontSize14px { get; set; } = 14.0F;

        /// <summary>仕向け（ツールが起動時に決める）</summary>
        public static SystemAdmin.CountryDestinationTypes CountryDestinationType { get; set; } = SystemAdmin.CountryDestinationTypes.None;

        /// <summary>入力値の検査</summary>
        public static CheckParam ChkParam { get; } = new CheckParam();

        /// <summary>操作ログ（作業フォルダの AppLog.txt）</summary>
        public static AppLogCtrl AppLog { get; set; } = new AppLogCtrl();

        /// <summary>
        /// False until a caller turns logging on.
        /// </summary>
        public static bool EnableLog { get; set; }

        /// <summary>SVT ツールとして動作中か</summary>
        public static bool SVTTool { get; set; }

        /// <summary>進捗画面の季節エフェクト（オプション OptionCommon/SeasonEffect）</summary>
        public static int SeasonEffect { get; set; }

        /// <summary>NIC を限定するか（オプション LimitedNIC）</summary>
        public static bool LimitedNIC { get; set; }

        /// <summary>メインコンソールが起動中に持つ名前付きミューテックス</summary>
        public static string MainMutex { get; set; } = "Lorvolin.AdminConsole.Main";

        /// <summary>機種名（DeviceInfoBasic の機種表）。分からなければ空文字列。</summary>
        public static string GetModelName(SystemAdmin.eSaDeviceKinds deviceType, int modelNo)
        {
            string name = string.Empty;
            // A failed lookup leaves name as the empty string set just above, so an unknown kind
            // or number returns an empty string.
            DeviceInfoBasic.ChangeModelNoToModelName(deviceType, modelNo, ref name);
            return name;
        }
    }
}
