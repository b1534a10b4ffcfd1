/*
 * Lists the symbols allowed alongside letters and digits in device and tool account fields, and
 * the ports each protocol may not take. The two device-access sets differ only in the leading
 * space, which only the second one allows.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 管理ツール共通の入力規則：英数字のほかに使える記号、機器で他の用途に使うポート番号。
    /// </summary>
    public static class SaCommonDefine
    {
        /// <summary>機器アクセスのユーザー名・パスワードに使える記号</summary>
        public const string ValidSpecialStringsDeviceAccessPassword = "!#$%'()*+,-./:;=?@[]^_`{|}~";
        /// <summary>機器アクセスのパスワードに使える記号（空白を含む）</summary>
        public const string ValidSpecialStringsDeviceAccessPassword2 = " !#$%'()*+,-./:;=?@[]^_`{|}~";
        /// <summary>ツールアカウントのユーザー名に使える記号</summary>
        public const string ValidSpecialStringsPSSCTAccessUserName = "-._@";
        /// <summary>ツールアカウントのパスワードに使える記号</summary>
        public const string ValidSpecialStringsPSSCTAccessPassword = "!#$%()*+,-./:;=?@[]^_{|}~";

        /// <summary>HTTP に使えないポート（FTP・Telnet）</summary>
        public static int[] GetReservedHttpPorts()
        {
            // Builds a new array on each call, so a caller can change the returned array without
            // affecting later calls.
            return new int[] { 21, 23 };
        }

        /// <summary>FTP に使えないポート（Telnet・HTTP・HTTPS）</summary>
        public static int[] GetReservedFtpPorts()
        {
            // Both 80 and 443 are excluded along with 23, so FTP cannot share the Telnet port or
            // either HTTP port.
            return new int[] { 23, 80, 443 };
        }
    }
}
