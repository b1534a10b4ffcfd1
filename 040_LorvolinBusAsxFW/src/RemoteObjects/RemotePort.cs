namespace Lorvolin.Bus.Asx.FW.RemoteObjects
{
    /// <summary>
    /// リモートオブジェクト名 (remoteobjects.xml の name)
    /// </summary>
    public static class RemotePort
    {
        /// <summary>メインアプリケーションの通知オブジェクト</summary>
        public const string MainAPRemoteObject = "MainAPRemoteObject";
    }
}
