/*
 * An exception carrying an integer error code; the message only repeats the code, so handlers read
 * the code from ErrorCode.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 管理ツールの処理を続けられないエラー（エラーコード付き）。
    /// </summary>
    [Serializable]
    public class AdminConsoleException : Exception
    {
        public AdminConsoleException(int errorCode)
            : base("AdminConsole error " + errorCode)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
