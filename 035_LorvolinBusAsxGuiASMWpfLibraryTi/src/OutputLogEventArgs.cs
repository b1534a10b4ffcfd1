/*
 * Carries one log record (class, method and message) from the timeline control to an
 * OutputLogEventHandler. The values are fixed at construction because the setters are private.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    using System;

    /// <summary>
    /// ログ出力イベントのハンドラー
    /// </summary>
    public delegate void OutputLogEventHandler(object sender, OutputLogEventArgs e);

    /// <summary>
    /// ログ出力イベントに渡されるデータ（クラス名、メソッド名、ログメッセージ）
    /// </summary>
    public class OutputLogEventArgs : EventArgs
    {
        /// <summary>クラス名</summary>
        public string ClassName { get; private set; }

        /// <summary>メソッド名</summary>
        public string MethodName { get; private set; }

        /// <summary>ログメッセージ（null あり）</summary>
        public string Message { get; private set; }

        /// <summary>
        /// The strings are stored as passed with no checks, so a null class or method name is
        /// passed on as well.
        /// </summary>
        public OutputLogEventArgs(string className, string methodName, string message)
        {
            ClassName = className;
            MethodName = methodName;
            Message = message;
        }
    }
}
