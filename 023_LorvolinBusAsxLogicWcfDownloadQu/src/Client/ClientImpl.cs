namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client
{
    /// <summary>
    /// WCFクライアント実装クラス
    /// </summary>
    public class ClientImpl : IClient
    {
        #region ClExitNty

        /// <summary>
        /// ClExitNtyイベントハンドラのデリゲート
        /// </summary>
        public delegate void DelegateClExitNtyEvent();

        /// <summary>
        /// [クライアント]サーバ正常終了通知
        /// </summary>
        public static event DelegateClExitNtyEvent ClExitNtyEvent;
        /// <summary>
        /// [クライアント]サーバ正常終了通知
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        public void ClExitNty()
        {
            // Runs on the callback channel when the service reports that it exited; with no
            // handler attached the event is null and this throws.
            ClExitNtyEvent();
        }

        #endregion
    }
}
