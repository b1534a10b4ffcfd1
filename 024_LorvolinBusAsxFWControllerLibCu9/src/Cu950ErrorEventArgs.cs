/*
 * Carries a middle-layer error to application handlers, together with whether the arguments were
 * created on the thread named CU950ReadTimerThread. The thread is checked once in the constructor,
 * so Thread reports where the arguments were built, not where they are later read.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950でERROR発生時のイベントアーギュメント
    /// </summary>
    public class Cu950ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// 監視スレッド名
        /// </summary>
        private const string INSIDE_THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// 発生したエラー
        /// </summary>
        private ErrorType _err;
        /// <summary>
        /// internalとexternalスレッドの区別
        /// </summary>
        private ThreadStatus _thread;

        /// <summary>
        /// 発生したエラーを参照
        /// </summary>
        public ErrorType Error
        {
            get { return _err; }
        }

        /// <summary>
        /// スレッド判定を参照
        /// </summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="err">発生したエラー</param>
        public Cu950ErrorEventArgs(ErrorType err)
        {
            _err = err;
            // A thread with no name compares as unequal here, so it is reported as Outside.
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, INSIDE_THREAD_NAME))
            {
                _thread = ThreadStatus.Inside;
            }
            else
            {
                _thread = ThreadStatus.Outside;
            }
        }
    }
}
