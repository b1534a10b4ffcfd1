using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950でジョイスティック操作時のイベントアーギュメント
    /// </summary>
    public class Cu950JoystickEventArgs : EventArgs
    {
        /// <summary>
        /// 監視スレッド名
        /// </summary>
        private const string INSIDE_THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// パン値
        /// </summary>
        private int _pan;
        /// <summary>
        /// チルト値
        /// </summary>
        private int _tilt;
        /// <summary>
        /// ズーム値
        /// </summary>
        private int _zoom;
        /// <summary>
        /// 操作方向
        /// </summary>
        private string _direct;
        /// <summary>
        /// internalとexternalスレッドの区別
        /// </summary>
        private ThreadStatus _thread;

        /// <summary>
        /// パン値を参照
        /// </summary>
        public int Pan
        {
            get { return _pan; }
        }

        /// <summary>
        /// チルト値を参照
        /// </summary>
        public int Tilt
        {
            get { return _tilt; }
        }

        /// <summary>
        /// ズーム値を参照
        /// </summary>
        public int Zoom
        {
            get { return _zoom; }
        }

        /// <summary>
        /// 操作方向を参照
        /// </summary>
        public string Direct
        {
            get { return _direct; }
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
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">操作方向</param>
        public Cu950JoystickEventArgs(int pan, int tilt, int zoom, string direct)
        {
            // Pan and Tilt are signed, with the sign taken from the direction character. Zoom
            // keeps digits 0–4 and 9 as received and maps 5–8 to -1 to -4.
            _pan = pan;
            _tilt = tilt;
            _zoom = zoom;
            // Direct is the raw direction character from the message.
            _direct = direct;
            // The tag is Inside only when the constructing thread has the monitor thread's name,
            // and it is taken once here.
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
