/*
 * Exposes database, time-line, HTTP server and disk-monitoring operations as one object that
 * another process calls through .NET Remoting. No public method does any work itself. Each one
 * invokes a delegate that the hosting process has attached, passes the arguments through
 * unchanged, and hands back the delegate's return value along with any ref arguments it rewrote.
 * The host therefore has to wire up each handler before a client calls the matching method.
 * Because the class derives from MarshalByRefObject, callers in the other process hold a proxy,
 * and every call runs here, in the host.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.SMRemoteObject {
    /// <summary>
    /// 別アプリケーションドメインからこのクラスにアクセスする場合、
    /// MarshalByRefObjectクラスを継承しておく必要がある（リモート通信可能に）
    /// </summary>
    public class SMRemoteObject : MarshalByRefObject {
        // リモート通信時に寿命切れるの防止（永久に寿命伸ばす）	
        public override object InitializeLifetimeService() {
            // The base implementation creates the lease that decides how long the remoting
            // infrastructure keeps this object reachable; casting to ILease exposes its timing
            // properties.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Lease times can only be changed while the lease is still in its Initial state, and
            // setting them once it is active throws, so this check confines the change to the
            // lease's first setup.
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial) {
                // A zero initial lease time means the lease never expires, so the object is not
                // disconnected while clients sit idle between calls.
                lease.InitialLeaseTime = System.TimeSpan.Zero;
            }
            return lease;
        }

        #region "ローカルＤＢ保存処理"
        /// <summary>
        /// The int is whatever status the attached handler returns; its values are defined by the
        /// handler, not by this class.
        /// </summary>
        public delegate int SaveDBDataHandler(string saveFilePath);
        public event SaveDBDataHandler SaveDBDataRemote;
        public int SaveDBData(string saveFilePath) {
            // If more than one handler is subscribed, all of them run in subscription order and
            // only the last one's return value reaches the caller.
            return SaveDBDataRemote(saveFilePath);
        }
        #endregion

        #region "ローカルＤＢ保存中断"
        public delegate int SaveDBDataCancelHandler();
        public event SaveDBDataCancelHandler SaveDBDataCancelRemote;
        public int SaveDBDataCancel() {
            return SaveDBDataCancelRemote();
        }
        #endregion

        #region "ローカルＤＢ読込処理"
        /// <summary>
        /// ExeDistinction is handed to the handler untouched; nothing in this class reads it.
        /// </summary>
        public delegate int LoadDBDataHandler(string loadFilePath, string ExeDistinction);
        public event LoadDBDataHandler LoadDBDataRemote;
        public int LoadDBData(string loadFilePath, string ExeDistinction) {
            return LoadDBDataRemote(loadFilePath, ExeDistinction);
        }
        #endregion

        #region "ローカルＤＢ同期処理"
        /// <summary>
        /// Takes the same two arguments as the load handler above, so the host can route both kinds
        /// of call to code with one signature.
        /// </summary>
        public delegate int SyncDBDataHandler(string loadFilePath, string ExeDistinction);
        public event SyncDBDataHandler SyncDBDataRemote;
        public int SyncDBData(string loadFilePath, string ExeDistinction) {
            return SyncDBDataRemote(loadFilePath, ExeDistinction);
        }
        #endregion

        #region "ローカルＤＢ同期中断"
        public delegate int SyncDBDataCancelHandler();
        public event SyncDBDataCancelHandler SyncDBDataCancelRemote;
        public int SyncDBDataCancel() {
            return SyncDBDataCancelRemote();
        }
        #endregion

        #region "DB最終同期日時取得"
        /// <summary>
        /// syncDBDt is passed by reference so the handler can write the last synchronisation date
        /// and time into it; over remoting the updated string is marshaled back to the calling
        /// process.
        /// </summary>
        public delegate int GetSyncDBDtHandler(string loadFilePath, ref string syncDBDt);
        public event GetSyncDBDtHandler GetSyncDBDtRemote;
        public int GetSyncDBDt(string loadFilePath, ref string syncDBDt) {
            // The caller's variable is handed to the handler by reference, so whatever the handler
            // stores is what the client sees after the call returns.
            return GetSyncDBDtRemote(loadFilePath, ref syncDBDt);
        }
        #endregion

        #region "DB最終同期日時設定"
        public delegate int SetSyncDBDtHandler(string syncDBDt);
        public event SetSyncDBDtHandler SetSyncDBDtRemote;
        public int SetSyncDBDt(string syncDBDt) {
            return SetSyncDBDtRemote(syncDBDt);
        }
        #endregion

        #region "ローカルＤＢ初期化処理"
        public delegate int InitializeDBDataHandler(string loadFilePath, string ExeDistinction);
        public event InitializeDBDataHandler InitializeDBDataRemote;
        public int InitializeDBData(string loadFilePath, string ExeDistinction) {
            return InitializeDBDataRemote(loadFilePath, ExeDistinction);
        }
        #endregion

        #region "ローカルＤＢ初期化処理（簡易）"
        public delegate int InitDBDataForLiteHandler();
        public event InitDBDataForLiteHandler InitDBDataForLiteRemote;
        public int InitDBDataForLite() {
            return InitDBDataForLiteRemote();
        }
        #endregion

        #region "ローカルＤＢ初期化処理（簡易）ＨＤＤ管理情報開始"
        public delegate int InitDBDataForHDDInfoHandler();
        /// <summary>
        /// This is a plain public delegate field rather than an event, so code outside the class
        /// can assign it outright, replacing any earlier handler, and can also invoke it directly.
        /// </summary>
        public InitDBDataForHDDInfoHandler InitDBDataForHDDInfoRemote;
        public int InitDBDataForHDDInfo() {
            return InitDBDataForHDDInfoRemote();
        }
        #endregion

        #region "NTP時間保存処理"
        public delegate int SaveTLDBDataHandler(string saveFilePath);
        public event SaveTLDBDataHandler SaveTLDBDataRemote;
        public int SaveTLDBData(string saveFilePath) {
            return SaveTLDBDataRemote(saveFilePath);
        }
        #endregion

        #region "NTP時間読込処理"
        public delegate int LoadTLDBDataHandler(string loadFilePath);
        public event LoadTLDBDataHandler LoadTLDBDataRemote;
        public int LoadTLDBData(string loadFilePath) {
            return LoadTLDBDataRemote(loadFilePath);
        }
        #endregion

        #region "ＨＤＤ管理情報読込処理"
        public delegate int LoadHDDInfoDBDataHandler(string loadFilePath);
        /// <summary>
        /// Also a plain delegate field: assigning it with = drops a previously attached handler,
        /// whereas += adds one alongside it.
        /// </summary>
        public LoadHDDInfoDBDataHandler LoadHDDInfoDBDataRemote;
        public int LoadHDDInfoDBData(string loadFilePath) {
            return LoadHDDInfoDBDataRemote(loadFilePath);
        }
        #endregion

        #region "タイムライン状態変更問合せ"
        /// <summary>
        /// Reports progress through several outputs at once: the returned DateTime, plus a
        /// percentage, a result code, an error list and a flag that the handler writes through ref
        /// parameters.
        /// </summary>
        public delegate DateTime InquiryStatusChangeRequestHandler(
                    DateTime startTime,
                    ref int percent,
                    ref int result,
                    ref List<string> errDataList,
                    ref bool isFishEyeDisplayMethodMessage);
        public event InquiryStatusChangeRequestHandler InquiryStatusChangeRequestRemote;
        public DateTime InquiryStatusChangeRequest(
                    DateTime startTime,
                    ref int percent,
                    ref int result,
                    ref List<string> errDataList,
                    ref bool isFishEyeDisplayMethodMessage) {
            // Every ref argument is forwarded by reference, so the handler can change the caller's
            // variables, including replacing errDataList with a different list rather than only
            // adding to it.
            return InquiryStatusChangeRequestRemote(startTime, ref percent, ref result, ref errDataList, ref isFishEyeDisplayMethodMessage);
        }
        #endregion

        #region "タイムラインサーバ起動"
        public delegate int StartTimeLineServerServiceHandler();
        public event StartTimeLineServerServiceHandler StartTimeLineServerServiceRemote;
        public int StartTimeLineServerService() {
            return StartTimeLineServerServiceRemote();
        }
        #endregion

        #region "タイムラインサーバ停止"
        public delegate int StopTimeLineServerServiceHandler();
        public event StopTimeLineServerServiceHandler StopTimeLineServerServiceRemote;
        public int StopTimeLineServerService() {
            return StopTimeLineServerServiceRemote();
        }
        #endregion

        #region "タイムラインサーバ起動確認"
        public delegate bool StopCheckTimeLineServerServiceHandler();
        public event StopCheckTimeLineServerServiceHandler StopCheckTimeLineServerServiceRemote;
        /// <summary>
        /// The bool is whatever the attached handler reports; this method adds no check of its own.
        /// </summary>
        public bool StopCheckTimeLineServerService() {
            return StopCheckTimeLineServerServiceRemote();
        }
        #endregion

        #region "タイムラインサーバ再起動"
        public delegate int ReStartTimeLineServerServiceHandler();
        public event ReStartTimeLineServerServiceHandler ReStartTimeLineServerServiceRemote;
        public int ReStartTimeLineServerService() {
            return ReStartTimeLineServerServiceRemote();
        }
        #endregion

        #region "ＤＢサーバ起動"
        public delegate int StartASDBRemoteServiceHandler();
        public event StartASDBRemoteServiceHandler StartASDBRemoteServiceRemote;
        public int StartASDBRemoteService() {
            return StartASDBRemoteServiceRemote();
        }
        #endregion

        #region "ＤＢサーバ停止"
        public delegate int StopASDBRemoteServiceHandler();
        public event StopASDBRemoteServiceHandler StopASDBRemoteServiceRemote;
        public int StopASDBRemoteService() {
            return StopASDBRemoteServiceRemote();
        }
        #endregion

        #region "終了処理"
        public delegate void FinishProcessHandler(int Result);
        public event FinishProcessHandler FinishProcessRemote;
        /// <summary>
        /// Nothing is returned, so the caller gets no confirmation from the handler; Result is only
        /// passed along to it.
        /// </summary>
        public void FinishProcess(int Result) {
            FinishProcessRemote(Result);
        }
        #endregion

        #region "チェック・サービス開始"
        public delegate void CheckAndStartServiceHandler();
        public event CheckAndStartServiceHandler CheckAndStartServiceRemote;
        public void CheckAndStartService() {
            // Takes no arguments and returns nothing, so any outcome of the check-and-start work
            // is visible only inside the host's handler.
            CheckAndStartServiceRemote();
        }
        #endregion

        #region "管理ステータス問合せ"
        public delegate int GetStatausHandler();
        public event GetStatausHandler GetStatusRemote;
        /// <summary>
        /// The status int comes straight from the handler subscribed to GetStatusRemote.
        /// </summary>
        public int GetStatus() {
            return GetStatusRemote();
        }
        #endregion

        #region "HttpServerサーバ起動"
        public delegate int StartHttpServerServiceHandler();
        public event StartHttpServerServiceHandler StartHttpServerServiceRemote;
        public int StartHttpServerService() {
            return StartHttpServerServiceRemote();
        }
        #endregion

        #region "HttpServerサーバ停止"
        public delegate int StopHttpServerServiceHandler();
        public event StopHttpServerServiceHandler StopHttpServerServiceRemote;
        public int StopHttpServerService() {
            return StopHttpServerServiceRemote();
        }
        #endregion

        #region "HttpServerサーバ起動確認"
        public delegate bool StopCheckHttpServerServiceHandler();
        public event StopCheckHttpServerServiceHandler StopCheckHttpServerServiceRemote;
        public bool StopCheckHttpServerService() {
            // Same pattern as the time-line check above: the bool is whatever the HTTP server
            // handler returns.
            return StopCheckHttpServerServiceRemote();
        }
        #endregion

        #region "HttpServerサーバ再起動"
        public delegate int ReStartHttpServerServiceHandler();
        public event ReStartHttpServerServiceHandler ReStartHttpServerServiceRemote;
        public int ReStartHttpServerService() {
            return ReStartHttpServerServiceRemote();
        }
        #endregion

        #region "ＨＤＤ監視サーバ起動確認"
        public delegate bool StopCheckHDDSmartInfoServiceHandler();
        /// <summary>
        /// Like the other disk-monitoring members below, this handler is a field rather than an
        /// event, so the host sets it by plain assignment.
        /// </summary>
        public StopCheckHDDSmartInfoServiceHandler StopCheckHDDSmartInfoServiceRemote;
        public bool StopCheckHDDSmartInfoService() {
            return StopCheckHDDSmartInfoServiceRemote();
        }
        #endregion

        #region "ＨＤＤ監視サーバ再起動"
        public delegate int ReStartHDDSmartInfoServiceHandler();
        /// <summary>
        /// Restart is one handler call here, not a stop followed by a start; how the restart is
        /// carried out is up to the attached delegate.
        /// </summary>
        public ReStartHDDSmartInfoServiceHandler ReStartHDDSmartInfoServiceRemote;
        public int ReStartHDDSmartInfoService() {
            return ReStartHDDSmartInfoServiceRemote();
        }
        #endregion

        #region "ＨＤＤ監視サーバ起動"
        public delegate int StartHDDSmartInfoServiceHandler();
        /// <summary>
        /// A field as well, so setting it again replaces the handler that was attached before.
        /// </summary>
        public StartHDDSmartInfoServiceHandler StartHDDSmartInfoServiceRemote;
        public int StartHDDSmartInfoService() {
            return StartHDDSmartInfoServiceRemote();
        }
        #endregion

        #region "ＨＤＤ監視サーバ停止"
        public delegate int StopHDDSmartInfoServiceHandler();
        /// <summary>
        /// Returns the stop handler's int status unchanged, matching the start handler above.
        /// </summary>
        public StopHDDSmartInfoServiceHandler StopHDDSmartInfoServiceRemote;
        public int StopHDDSmartInfoService() {
            return StopHDDSmartInfoServiceRemote();
        }

        #endregion
    }

}
