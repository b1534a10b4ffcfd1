/*
 * A lazily created singleton whose one operation writes an exception's text to the error log.
 * ThrowException returns normally and does not rethrow.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 例外の集中処理。スレッドの中で捕まえた例外を記録し、呼び出し元の処理（ループ）は続ける。
    /// </summary>
    public sealed class ExceptionManager
    {
        private const string TRACE_FILE_NAME = "ExceptionManager";
        /// <summary>
        /// volatile makes the unlocked null check in Instance see a fully constructed object once
        /// it has been assigned under the lock.
        /// </summary>
        private static volatile ExceptionManager _instance;
        private static readonly object _syncRoot = new object();

        private ExceptionManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static ExceptionManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null) _instance = new ExceptionManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>例外を記録する</summary>
        public void ThrowException(Exception ex)
        {
            // Exception.ToString includes the type, message, stack trace and inner exceptions. A
            // null ex concatenates as an empty string, leaving only the prefix.
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "ThrowException() " + ex);
        }
    }
}
