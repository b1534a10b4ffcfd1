/*
 * Event data for key down, key up and key press: the function, the accompanying number, the shift
 * state, the raw key letter, and whether the object was built on the thread named
 * CU950ReadTimerThread. Cu950Controller fills shift and key only for one-shot push-switch presses;
 * other events get the defaults Up and null. Code is the only settable property.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950でキー操作時のイベントアーギュメント
    /// </summary>
    public class Cu950KeyEventArgs : EventArgs
    {
        /// <summary>
        /// 監視スレッド名
        /// </summary>
        private const string INSIDE_THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// 操作コード
        /// </summary>
        private Cu950Function _code;
        private int _number;
        private KeyStatus _shift;
        private string _key;
        /// <summary>
        /// internalとexternalスレッドの区別
        /// </summary>
        private ThreadStatus _thread;

        /// <summary>
        /// 操作コードを参照
        /// </summary>
        public Cu950Function Code
        {
            get { return _code; }
            // All handlers of one event receive this same object, so writing Code changes what
            // later handlers see.
            set { _code = value; }
        }

        public int Number { get { return _number; } }

        public KeyStatus Shift { get { return _shift; } }

        public string Key { get { return _key; } }

        /// <summary>
        /// スレッド判定を参照
        /// </summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>
        /// 操作コードのコンストラクタ
        /// </summary>
        /// <param name="code">操作コード</param>
        public Cu950KeyEventArgs(Cu950Function code, int number, KeyStatus shift = KeyStatus.Up, string key = null)
        {
            _code = code;
            _number = number;
            _shift = shift;
            _key = key;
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
