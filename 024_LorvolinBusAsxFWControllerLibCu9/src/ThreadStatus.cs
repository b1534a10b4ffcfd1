namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>CU-xxx通信実行状態管理</summary>
    public enum ThreadStatus
    {
        /// <summary>スレッド停止中</summary>
        Outside,
        /// <summary>スレッド実行中</summary>
        Inside
    }
}
