/*
 * Appends one tab-separated line per call, in UTF-8, to FileName under SharedInstance.WorkPath,
 * with the local time and the level name first; the one-argument Write puts its text in the cause
 * column at Error level.
 */
using System;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 操作ログ：SharedInstance.EnableLog のとき作業フォルダの AppLog.txt に 1 行ずつ（タブ区切り）追記する。
    /// </summary>
    public class AppLogCtrl
    {
        public enum LogLevel
        {
            Info = 0,
            Warning,
            Error,
        }

        private readonly object m_syncRoot = new object();

        public string FileName { get; set; } = "AppLog.txt";

        /// <summary>1 行の文（エラー扱い）</summary>
        public void Write(string message)
        {
            Write(LogLevel.Error, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, message, string.Empty);
        }

        /// <summary>日時、レベル、ユーザー ID・名、操作、発生個所、目的、原因、対処を書く</summary>
        public void Write(LogLevel level, string userId, string userName, string operation, string place, string purpose, string cause, string remedy)
        {
            // Checked on every call, not cached.
            if (!SharedInstance.EnableLog)
            {
                return;
            }
            string line = string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), level.ToString(), userId, userName, operation, place, purpose, cause, remedy);
            // The lock keeps lines from concurrent callers of this instance from interleaving; an
            // IOException drops the line without any report.
            lock (m_syncRoot)
            {
                try
                {
                    File.AppendAllText(Path.Combine(SharedInstance.WorkPath, FileName), line + Environment.NewLine, Encoding.UTF8);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
