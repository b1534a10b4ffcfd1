using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    /// <summary>
    /// アプリケーションログ出力
    /// </summary>
    /// <remarks>
    /// One line per call, "date [level] name message", appended to log\aplog.log beside the
    /// running program (folder from the environment variable LORVOLIN_APLOG_DIR when set).
    /// </remarks>
    public static class APLog
    {
        /// <summary>
        /// ログレベル (the callers' spellings are aliases of six levels)
        /// </summary>
        public enum LogLevel
        {
            Trace = 0,
            TRACE = Trace, TRACE_FUNC_IN = Trace, TraceLevel5 = Trace, Method = Trace, Function = Trace,
            FINE = Trace, DETAIL = Trace, Verbose = Trace, HighDebug = Trace, DEBUG3 = Trace,

            Debug = 1,
            DEBUG = Debug, debug = Debug, DBG = Debug, DbgInfo = Debug, DebugNormal = Debug,

            Info = 2,
            INFO = Info, INFORMATION = Info, Information = Info, INF = Info, INFORM_L3 = Info, LOG_INFO = Info,
            Normal = Info, NORMAL = Info, Notice = Info, UserOperation = Info, Start = Info, LOG_CYCLIC = Info, High = Info,

            Warn = 3,
            WARN = Warn, Warning = Warn, WARNING = Warn,

            Error = 4,
            ERROR = Error, ERR = Error, Err = Error, LOG_SEVERE = Error,

            FATAL = 5,
        }

        /// <summary>ログ種別</summary>
        public enum LogType { TRACE }

        /// <summary>シーケンスログ種別</summary>
        public enum SeqLogDevType { TRACE }

        /// <summary>モジュール名</summary>
        public enum ModulName { MultiSensorCamera }

        /// <summary>トレースログ種別名</summary>
        public const string AP_LOG_TYPE_TRACE = "TRACE";

        private static readonly object _syncRoot = new object();

        /// <summary>出力する最低レベル</summary>
        public static LogLevel WritableLevel { get; set; } = LogLevel.Trace;

        /// <summary>
        /// ログ出力先ファイル
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("LORVOLIN_APLOG_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                }
                return Path.Combine(dir, "aplog.log");
            }
        }

        /// <summary>
        /// 指定レベルが出力対象か
        /// </summary>
        public static bool CheckWritableApLogLevel(LogLevel level)
        {
            return level >= WritableLevel;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public static void Print(object name, LogLevel level, string message, params object[] args)
        {
            if (!CheckWritableApLogLevel(level))
            {
                return;
            }
            string text = (args != null && args.Length > 0) ? string.Format(message, args) : message;
            Write(string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] {2} {3}", DateTime.Now, level, name, text));
        }

        /// <summary>
        /// ログ出力 (拡張)
        /// </summary>
        public static void PrintEx(object name, LogLevel level, string message, params object[] args)
        {
            Print(name, level, message, args);
        }

        /// <summary>
        /// LiveIP 経由ログ (呼び出し元メソッド名)
        /// </summary>
        public static void RnoteOverLIVEIP()
        {
            var frame = new System.Diagnostics.StackFrame(1);
            var method = frame.GetMethod();
            Print("LIVEIP", LogLevel.Trace, method == null ? string.Empty : method.DeclaringType?.Name + "." + method.Name);
        }

        /// <summary>
        /// ユーザー操作ログ
        /// </summary>
        public static void RnoteOverUSER(string message)
        {
            Print("USER", LogLevel.UserOperation, message);
        }

        /// <summary>
        /// LiveIP → 操作画面 通知ログ
        /// </summary>
        public static void SeqArrowLiveIpToOpe(string message)
        {
            Print("LiveIP->Ope", LogLevel.Trace, message);
        }

        private static void Write(string line)
        {
            lock (_syncRoot)
            {
                try
                {
                    string path = LogFilePath;
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.AppendAllText(path, line + Environment.NewLine, Encoding.UTF8);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
