/*
 * Carries one notification from the timer layer to its subscribers. It holds the message text, the
 * entered number, the shift and shuttle-hold states and an error kind. All of these are fixed in
 * the constructor and exposed only through read-only properties.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950内部用のイベント
    /// </summary>
    internal class Cu950InternalEventArgs : EventArgs
    {
        #region メンバ変数

        /// <summary>
        /// Null when the args report an error, because SendErrorToUpperLayer builds them with a
        /// null message.
        /// </summary>
        private string _message;

        /// <summary>
        /// Reported as 0 when no digits have been entered, since the sender maps its internal -1
        /// "empty" value to 0.
        /// </summary>
        private int _number;

        private KeyStatus _shift;

        private ShuttleHoldStatus _shuttleHold;

        /// <summary>
        /// ErrorType.None for ordinary key messages; any other value marks the args as an error
        /// notification, with the other fields at their defaults.
        /// </summary>
        private ErrorType _err;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950InternalEventArgs(string message, int number, KeyStatus shift, ShuttleHoldStatus shuttleHold, ErrorType err)
        {
            _message = message;
            _number = number;
            _shift = shift;
            _shuttleHold = shuttleHold;
            _err = err;
        }

        /// <summary>
        /// 送信メッセージ
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// 数値入力
        /// </summary>
        public int Number
        {
            get
            {
                return _number;
            }
        }

        /// <summary>
        /// シフトキーの状態
        /// </summary>
        public KeyStatus Shift
        {
            get
            {
                return _shift;
            }
        }

        /// <summary>
        /// シャトルホールドキーの状態
        /// </summary>
        public ShuttleHoldStatus ShuttleHold
        {
            get
            {
                return _shuttleHold;
            }
        }

        /// <summary>
        /// エラーの種類
        /// </summary>
        public ErrorType Error
        {
            get
            {
                return _err;
            }
        }

        #endregion
    }
}
