using System;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 補足した例外の通知先（非同期処理・ポーリングスレッドの catch から渡される）。
    /// 例外はログに記録し、呼び出し元の処理は継続する。
    /// </summary>
    public sealed class ExceptionManager
    {
        private const string TRACE_FILE_NAME = "ExceptionManager";
        private static readonly object _syncRoot = new object();
        private static ExceptionManager _instance;

        private ExceptionManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static ExceptionManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new ExceptionManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// 例外を通知する
        /// </summary>
        public void ThrowException(Exception ex)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "ThrowException() " + ex);
        }
    }
}
