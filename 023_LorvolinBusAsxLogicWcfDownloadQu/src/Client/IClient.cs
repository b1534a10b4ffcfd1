using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client
{
    /// <summary>
    /// WCFクライアント定義
    /// </summary>
    public interface IClient
    {
        #region ClExitNty

        /// <summary>
        /// [クライアント]サーバ正常終了通知
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        [OperationContract(IsOneWay = true)]
        void ClExitNty();

        #endregion
    }
}
