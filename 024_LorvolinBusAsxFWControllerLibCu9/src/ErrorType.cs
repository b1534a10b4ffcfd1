namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>エラー種別</summary>
    public enum ErrorType : int
    {
        /// <summary>エラー無し</summary>
        None = 0,

        /// <summary>ポート番号エラー</summary>
        PortNumberError,

        /// <summary>ポート重複エラー</summary>
        PortRepeatError,

        /// <summary>接続タイムアウトエラー</summary>
        ConnectTimeoutError,

        /// <summary>対象カメラのいたずら検出（本体センサ起因）エラー</summary>
        TamperDetectionError,

    }
}
