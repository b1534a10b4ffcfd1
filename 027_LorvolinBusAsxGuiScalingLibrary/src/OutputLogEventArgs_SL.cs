using System;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ログ出力イベントに渡されるデータのクラスです。
    /// </summary>
    public class OutputLogEventArgs_SL : EventArgs
    {
        /// <summary>
        /// クラス名
        /// </summary>
        private string _className;



        /// <summary>
        /// メソッド名
        /// </summary>
        private string _methodName;

        /// <summary>
        /// ログメッセージ
        /// </summary>
        private string _message;

        /// <summary>
        /// クラス名を取得します。
        /// </summary>
        /// <value>クラス名。</value>
        public string ClassName {
            get
            {
                return _className;
            }
        }

        /// <summary>
        /// メソッド名を取得します。
        /// </summary>
        /// <value>メソッド名。</value>
        public string MethodName
        {
            get
            {
                return _methodName;
            }
        }

        /// <summary>
        /// ログメッセージを取得します。
        /// </summary>
        /// <value>ログメッセージ。</value>
        public string Message
        {
            get
            {
                return _message;
            }
        }


        /// <summary>
        /// クラス名とメソッド名を指定して初期化します。
        /// </summary>
        /// <param name="className">クラス名。</param>
        /// <param name="methodName">メソッド名。</param>
        public OutputLogEventArgs_SL(string className, string methodName)
        {
            // Values are fixed at construction, and the class exposes no setters, so handlers all
            // see the same data.
            _className = className;
            _methodName = methodName;
            // This constructor leaves Message null, so log handlers must accept a null message as
            // well as text.
            _message = null;
        }

        /// <summary>
        /// クラス名、メソッド名、ログメッセージを指定して初期化します。
        /// </summary>
        /// <param name="className">クラス名。</param>
        /// <param name="methodName">メソッド名。</param>
        /// <param name="message">ログメッセージ。</param>
        public OutputLogEventArgs_SL(string className, string methodName,
            string message)
        {
            // All three values are stored as given, and null is allowed for any of them.
            _className = className;
            _methodName = methodName;
            _message = message;
        }
    }
}
