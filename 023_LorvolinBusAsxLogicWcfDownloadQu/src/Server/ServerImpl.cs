/*
 * Acts as a duplex WCF service that does no work of its own: each incoming operation is passed
 * straight to a matching static event, which the hosting code must subscribe to before clients
 * call. Initialize is meant to be called first by each client; it stores that client's callback
 * channel in a static list. Because the list and the events are static, every service instance
 * shares them, and the host can reach all clients (for example to send ClExitNty) through Clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server
{
    /// <summary>
    /// WCFサーバー実装クラス
    /// </summary>
    public class ServerImpl : IServer
    {
        /// <summary>
        /// クライアントリストを取得する
        /// </summary>
        /// <returns>
        /// クライアントリスト
        /// </returns>
        public static List<IClient> Clients { get { return _clients; } }

        /// <summary>
        /// クライアントリスト
        /// </summary>
        private static List<IClient> _clients = new List<IClient>();

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public void Initialize()
        {
            // Clientリストへ登録する
            IClient client = OperationContext.Current.GetCallbackChannel<IClient>();

            // Clients returns the same static list object, so adding here changes what every other
            // user of Clients sees.
            List<IClient> clients = Clients;
            // A channel object already in the list is skipped, so the list holds it only once even
            // if Initialize is called again.
            if (!clients.Contains(client))
            {
                clients.Add(client);
            }
        }

        #region SvQueueingCountReq

        /// <summary>
        /// SvQueueingCountReqイベントハンドラのデリゲート
        /// </summary>
        public delegate SvQueueingCountReqDataRes DelegateSvQueueingCountReqEvent();

        /// <summary>
        /// [サーバー]データ取得機能のDownloadQueue管理状態情報取得要求
        /// </summary>
        public static event DelegateSvQueueingCountReqEvent SvQueueingCountReqEvent;
        /// <summary>
        /// [サーバー]データ取得機能のDownloadQueue管理状態情報取得要求
        /// </summary>
        /// <returns>
        /// DownloadQueue管理状態情報
        /// </returns>
        public SvQueueingCountReqDataRes SvQueueingCountReq()
        {
            // The caller waits for this reply, and the handler's return value becomes the
            // response. If several handlers are subscribed, the multicast delegate returns only
            // the last handler's result.
            return SvQueueingCountReqEvent();
        }

        #endregion

        #region SvDownloadInformationNty

        /// <summary>
        /// SvDownloadInformationNtyイベントハンドラのデリゲート
        /// </summary>
        public delegate void DelegateSvDownloadInformationNtyEvent(SvDownloadInformationNtyData data);

        /// <summary>
        /// [サーバー]DownloadQueueへDownloadQueue要素登録要求
        /// </summary>
        public static event DelegateSvDownloadInformationNtyEvent SvDownloadInformationNtyEvent;
        /// <summary>
        /// [サーバー]DownloadQueueへDownloadQueue要素登録要求
        /// </summary>
        /// <param name="data"></param>
        /// <returns>
        /// なし
        /// </returns>
        public void SvDownloadInformationNty(SvDownloadInformationNtyData data)
        {
            // This is a one-way operation, so the client does not wait and gets no reply or error
            // back from the handler.
            SvDownloadInformationNtyEvent(data);
        }

        #endregion

        #region SvDisplaySizeNty

        /// <summary>
        /// SvDisplaySizeNtyイベントハンドラのデリゲート
        /// </summary>
        public delegate void DelegateSvDisplaySizeNtyEvent(int size);

        /// <summary>
        /// [サーバー]ダウンロード表示数通知
        /// </summary>
        public static event DelegateSvDisplaySizeNtyEvent SvDisplaySizeNtyEvent;
        /// <summary>
        /// [サーバー]ダウンロード表示数通知
        /// </summary>
        /// <param name="size"></param>
        /// <returns>
        /// なし
        /// </returns>
        public void SvDisplaySizeNty(int size)
        {
            // Passes the size on without any range check; any checking is left to the handler.
            SvDisplaySizeNtyEvent(size);
        }

        #endregion

        #region SvCloseNty
        /// <summary>
        /// SvCloseNtyイベントハンドラのデリゲート
        /// </summary>
        public delegate void DelegateSvCloseNtyEvent();

        /// <summary>
        /// [サーバー]通信遮断通知
        /// </summary>
        public static event DelegateSvCloseNtyEvent SvCloseNtyEvent;
        /// <summary>
        /// [サーバー]通信遮断通知
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        public void SvCloseNty()
        {
            // This is also one-way; an event with no subscriber is null here, so a handler must be
            // attached first.
            SvCloseNtyEvent();
        }

        #endregion
    }
}
