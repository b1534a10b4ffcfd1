namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>CU-xxx接続状態管理用enum</summary>
    internal enum TcpListenerStatus : byte
    {
        /// <summary>切断 初期状態もこれ</summary>
        Closed,
        /// <summary>監視を始める瞬間</summary>
        ListenStart,
        /// <summary>監視中</summary>
        Listen,
        /// <summary>確立を始める瞬間</summary>
        EstablishedStart,
        /// <summary>確立</summary>
        Established,
        /// <summary>設定データの異常 ここから先にいけない</summary>
        PortNumberError,
        /// <summary>ポートが重複した</summary>
        PortRepeatError,
        /// <summary>設定データの異常　ここから先にいけない</summary>
        SettingDataError
    }
}
