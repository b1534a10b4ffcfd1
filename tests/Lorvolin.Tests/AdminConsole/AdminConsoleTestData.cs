using System;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>The shipped admin-console data files (aplxml/AdminConsole beside the test assembly).</summary>
    internal static class AdminConsoleTestData
    {
        public static string DataPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "AdminConsole"); }
        }

        /// <summary>Loads words_Common.csv in Japanese into SharedInstance.Wording, as the tools do.</summary>
        public static void LoadWords()
        {
            SharedInstance.DataPath = DataPath;
            SharedInstance.Wording = new WordingCtrl();
            SharedInstance.Wording.LoadFile((int)WordingCtrl.LanguageType.eMelbetecLang_JA, new[] { Path.Combine(DataPath, "words_Common.csv") });
        }
    }
}
