/*
 * Acts as the server end of a duplex WCF contract: callers register their callback channel, and
 * every other operation hands its arguments to a matching static event. Initialize adds the
 * caller's callback channel to a shared client list and sends a new client one exclusion-control
 * START notice on a pool thread. The list is replaced by a new copy under a lock, never changed in
 * place. Each other operation raises exactly one event, returning the handler's value where the
 * contract has a reply. Since the events are static, a handler attached once serves calls from
 * every service instance WCF creates.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server
{
    /// <summary>
    /// サーバ側処理
    /// </summary>
    public class ServerImpl : IServer
    {
        #region メンバ変数
        /// <summary>
        /// クライアントクラス
        /// </summary>
        private static List<IClient> _clients = new List<IClient>();
        /// <summary>
        /// クライアントリストの排他用オブジェクト
        /// </summary>
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// クライアントリスト
        /// </summary>
        public static List<IClient> Clients
        {
            // Returns the current list. Initialize never adds to a list once handed out: it puts a
            // copy holding the new client in its place, so enumerating this list is safe while another
            // terminal registers. Clear empties the current list.
            get { return _clients ; }
        }
        #endregion

        /// <summary>
        /// クライアント初期化
        /// </summary>
        public void Initialize()
        {
            // Every failure in this block is only logged by message and never rethrown, so the
            // caller gets a normal reply. That covers a call made outside a WCF operation, where
            // OperationContext.Current is null, and, on Mono, a failed callback.
            try
            {
                // 送信元のクライアントを取得
                IClient srv = OperationContext.Current.GetCallbackChannel<IClient>();
                // Set inside the lock and read after it, so the START callback runs outside the
                // lock and a slow client cannot stall other registrations.
                bool added;
                // Makes the duplicate check and the list swap one atomic step. Without it, two new
                // clients registering at the same moment could each copy the old list, and one of
                // them would be lost.
                lock (_syncRoot)
                {
                    // Contains compares with Equals, so a repeat Initialize that yields the same
                    // channel object neither adds a second entry nor gets a second START notice.
                    added = !_clients.Contains(srv);
                    // リストに格納
                    if (added) _clients = new List<IClient>(_clients) { srv };
                }
                // Only a newly added client is sent the START notice; a repeat call returns right
                // after the lock.
                if (added)
                {
                    // クライアントに初回排他制御の設定を行うようにする
                    Task callback = Task.Run(() =>
                    {
                        // Runs on a thread-pool thread, so on runtimes other than Mono Initialize
                        // returns without waiting for the client to handle the notice.
                        var data = new ClCheckExclusionControlNtyData();
                        // START asks the client to run its first exclusion-control setup.
                        data.callControl = ConstantManager.CallControls.START;
                        // An exception here stays in the Task. Outside Mono nothing waits on it,
                        // so the catch below never sees it. On Mono, Wait rethrows it as an
                        // AggregateException, and that wrapper's message is what gets logged.
                        srv.ClCheckExclusionControlNty(data);
                        
                    });
                    // Mono reads a callback's reply in the session's receive loop: the reply must come back before Initialize returns.
                    if (Type.GetType("Mono.Runtime") != null) callback.Wait();
                }
            }
            catch (Exception ex)
            {
                // ログ出力
                APLog.PrintEx("WCF", APLog.LogLevel.Error, ex.Message);
            }
        }
        #region 「SERVER→CLIENT」
        /// <summary>
        /// CAMERA映像調整_プリセット設定指令受信イベント
        /// </summary>
        public static event SvCamPresetReqData.DelegateSvCamPresetReqEvent SvCamPresetReqEvent;

        /// <summary>
        /// CAMERA映像調整_プリセット設定指令
        /// </summary>
        /// <param name="type">動作種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamPresetReq(SvCamPresetReqData.PresetType type, SvCamPresetReqData data)
        {
            // Raises the static event synchronously on the thread WCF dispatches this call on,
            // with type and data passed through unchanged. With no handler attached the event is
            // null and raising it throws NullReferenceException; there is no catch here, unlike in
            // Initialize.
            SvCamPresetReqEvent(type, data);

        }

        /// <summary>
        /// CAMERA映像調整_○日付判定
        /// </summary>
        public static event SvJudgeImaegReqData.DelegateSvJudgeImaegReqEvent SvJudgeImaegReqEvent;

        /// <summary>
        /// CAMERA映像調整_○日付判定
        /// </summary>
        /// <param name="data">受信データ</param>
        public SvJudgeImaegReqDataRes SvJudgeImaegReq(SvJudgeImaegReqData data)
        {
            // The reply is whatever the handler returns. If several handlers are attached, the
            // last one's return value is the one that reaches the client.
            return SvJudgeImaegReqEvent(data);
        }

        /// <summary>
        /// CAMERA映像調整_画面選択状態判定
        /// </summary>
        public static event SvJudgePcMorModeReqData.DelegateSvJudgePcMorModeReqEvent SvJudgePcMorModeReqEvent;

        /// <summary>
        /// CAMERA映像調整_画面選択状態判定
        /// </summary>
        public SvJudgePcMorModeReqDataRes SvJudgePcMorModeReq()
        {
            // Takes no input, so the reply is built entirely by the handler.
            return SvJudgePcMorModeReqEvent();
        }

        /// <summary>
        /// CAMERA映像調整_レンズ歪補正指令
        /// </summary>
        public static event SvDistortionCorrectionReqData.DelegateSvDistortionCorrectionReqEvent SvDistortionCorrectionReqEvent;

        /// <summary>
        /// CAMERA映像調整_レンズ歪補正指令
        /// </summary>
        /// <param name="data">受信データ</param>
        public SvDistortionCorrectionReqDataRes SvDistortionCorrectionReq(SvDistortionCorrectionReqData data)
        {
            // The handler's result goes back as the reply; a handler exception reaches the caller
            // instead of a result.
            return SvDistortionCorrectionReqEvent(data);
        }

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        public static event SvCamTextReqData.DelegateSvCamTextReqEvent SvCamTextReqEvent;

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        /// <param name="data">受信データ</param>
        public void SvCamTextReq(SvCamTextReqData data)
        {
            // The received data object is handed to the handler as deserialized from the message.
            SvCamTextReqEvent(data);
        }

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        public static event SvCamDateTimeReqData.DelegateSvCamDateTimeReqEvent SvCamDateTimeReqEvent;

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        /// <param name="data">受信データ</param>
        public void SvCamDateTimeReq(SvCamDateTimeReqData data)
        {
            // A separate event from SvCamTextReqEvent even though the summaries match, so each
            // needs its own subscription.
            SvCamDateTimeReqEvent(data);
        }

        /// <summary>
        /// CAMERA映像調整_再生画面幅数
        /// </summary>
        public static event SvPlaytimeReqData.DelegateSvPlaytimeReqEvent SvPlaytimeReqEvent;

        /// <summary>
        /// CAMERA映像調整_再生画面幅数
        /// </summary>
        public SvPlaytimeReqDataRes SvPlaytimeReq()
        {
            // The handler supplies the reply; this method adds no default value when no handler is
            // attached.
            return SvPlaytimeReqEvent();
        }

        /// <summary>
        /// 生存確認
        /// </summary>
        public static event SvLifeCheckReqData.DelegateSvLifeCheckReqEvent SvLifeCheckReqEvent;

        /// <summary>
        /// 生存確認
        /// </summary>
        public int SvLifeCheckReq()
        {
            // The int from the handler is returned unchanged. If the handler throws, the liveness
            // check fails instead of returning a value.
            return SvLifeCheckReqEvent();
        }

        /// <summary>
        /// クライアントからの状態取得要求受信イベント
        /// </summary>
        public static event SvGetStatusReqData.DelegateSvGetStatusNtyEvent SvGetStatusNtyEvent;

        /// <summary>
        /// クライアントからの状態取得要求
        /// </summary>
        /// <param name="data">受信データ</param>
        public void SvGetStatusNty(SvGetStatusReqData data)
        {
            // Forwards the status request data; any reply to the client has to be sent by the
            // handler.
            SvGetStatusNtyEvent(data);

        }

        /// <summary>
        /// MNG管理からの通知受信イベント
        /// </summary>
        public static event WcfDataClass.DelegateNotifyEvent NotifyEvent;

        /// <summary>
        /// MNG管理からの通知
        /// </summary>
        /// <param name="data">受信データ</param>
        public void Notify(WcfDataClass data)
        {
            // Hands the received WcfDataClass straight to NotifyEvent subscribers.
            NotifyEvent(data);

        }

        /// <summary>
        /// カメラ端末から排他制御終了通知を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateEndExclusionCtlNtyEvent EndExclusionCtlExternalNtyEvent;

        /// <summary>
        /// カメラ端末から排他制御終了通知を受信する
        /// </summary>
        public void EndExclusionCtlExternalNty()
        {
            // This event and the next two share one delegate type. The same handler method can
            // serve all three, but each needs its own subscription, because only the event raised
            // tells the sources apart.
            EndExclusionCtlExternalNtyEvent();

        }

        /// <summary>
        /// 画面のGUIから排他制御終了通知を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateEndExclusionCtlNtyEvent EndExclusionCtlGuiNtyEvent;

        /// <summary>
        /// 画面のGUIから排他制御終了通知を受信する
        /// </summary>
        public void EndExclusionCtlGuiNty()
        {
            // Raised only for the GUI source; subscribers of the other two end events are not
            // called.
            EndExclusionCtlGuiNtyEvent();

        }

        /// <summary>
        /// 事象発生部より排他制御終了通知を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateEndExclusionCtlNtyEvent EndExclusionCtlEventNtyEvent;

        /// <summary>
        /// 事象発生部より排他制御終了通知を受信する
        /// </summary>
        public void EndExclusionCtlEventNty()
        {
            // Raised only for the event-source end notice; the method and event names are the only
            // link to that source.
            EndExclusionCtlEventNtyEvent();

        }

		/// <summary>
        /// リモートクライアントが画面タイプA以外がクリックした時メニューを閉じる為に受信するイベント
        /// </summary>
        public static event SvCloseContextMenuNtyData.DelegateSvCloseContextMenuNtyEvent SvCloseContextMenuNtyEvent;

        /// <summary>
        /// リモートクライアントが画面タイプA以外がクリックした時メニューを閉じる
        /// </summary>
        public void SvCloseContextMenuEventNty()
        {
            // The operation name ends in EventNty while the event name ends in NtyEvent; this call
            // is the only link between them.
            SvCloseContextMenuNtyEvent();
        }

        /// <summary>
        /// シーケンス残り時間通知を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateSvSetSequenceTimerNtyEvent SvSetSequenceTimerNtyEvent;

        /// <summary>
        /// シーケンス残り時間を表示するように指令
        /// </summary>
        public void SvSetSequenceTimerNty(int tabId)
        {
            // The tab id is passed on without a range check, so validating it is left to the
            // handler.
            SvSetSequenceTimerNtyEvent(tabId);

        }

        /// <summary>
        /// 映像取得開始/終了指令を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateSvAreaImageNtyEvent SvAreaImageNtyEvent;

        /// <summary>
        /// 映像取得開始/終了指令を受信にする
        /// </summary>
        public void SvAreaImageNty(bool val)
        {
            // The start/stop flag is forwarded as is, and its meaning is decided by the handler.
            SvAreaImageNtyEvent(val);

        }

        /// <summary>
        /// 取得停止指示を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateSvStopAllAreaNtyEvent SvStopAllAreaNtyEvent;

        /// <summary>
        /// 取得停止指示を受信にする
        /// </summary>
        public void SvStopAllAreaNty(int val, bool isClose)
        {
            // Both arguments are forwarded in the order received.
            SvStopAllAreaNtyEvent(val, isClose);

        }

        /// <summary>
        /// LIVE映像調整開始要求を受信するイベント
        /// </summary>
        public static event SvLiveStartNtyData.DelegateSvLiveStartNtyEvent SvLiveStartNtyEvent;

        /// <summary>
        /// LIVE映像調整開始要求を受信にする
        /// </summary>
        public void SvLiveStartNty(SvLiveStartNtyData.LiveType type, SvLiveStartNtyData data)
        {
            // The type and data arrive together, so the handler picks the live mode from type.
            SvLiveStartNtyEvent(type, data);

        }
	
        /// <summary>
        /// 映像情報ダイアログ要求を受信するイベント
        /// </summary>
        public static event SvImageInfoNtyData.DelegateSvImageInfoNtyEvent SvImageInfoNtyEvent;
	
        /// <summary>
        /// 映像情報ダイアログ要求を受信にする
        /// </summary>
        public void SvImageInfoNty(SvImageInfoNtyData data)
        {
            // The dialog request data is forwarded unchanged.
            SvImageInfoNtyEvent(data);
        }

        /// <summary>
        /// ズーム操作指令を受信するイベント(NPR)
        /// </summary>
        public static event SvCamZoomNtyData.DelegateSvCamZoomNtyEvent SvCamZoomNtyEvent;

        /// <summary>
        /// ズーム操作指令を受信にする
        /// </summary>
        public void SvCamZoomNty(SvCamZoomNtyData.ZoomType type, SvCamZoomNtyData data)
        {
            // Zoom type and data are passed through, and the handler chooses the operation from
            // type.
            SvCamZoomNtyEvent(type, data);
        }

        /// <summary>
        /// フォーカス操作指令を受信するイベント
        /// </summary>
        public static event SvCamFocusNtyData.DelegateSvCamFocusNtyEvent SvCamFocusNtyEvent;
	
        /// <summary>
        /// フォーカス操作指令を受信にする
        /// </summary>
        public void SvCamFocusNty(SvCamFocusNtyData.FocusType type, SvCamFocusNtyData data)
        {
            // Focus type and data are passed through with no checks here.
            SvCamFocusNtyEvent(type, data);
        }

        /// <summary>
        /// 自動調整指令を受信するイベント
        /// </summary>
        public static event SvCamAutoMoveNtyData.DelegateSvCamAutoMoveNtyEvent SvCamAutoMoveNtyEvent;

        /// <summary>
        /// 自動調整指令を受信にする
        /// </summary>
        public void SvCamAutoMoveNty(SvCamAutoMoveNtyData.MoveType type, SvCamAutoMoveNtyData data)
        {
            // The move type selects the adjustment; this method only forwards it.
            SvCamAutoMoveNtyEvent(type, data);
        }
	
        /// <summary>
        /// 輝度調整指令を受信するイベント
        /// </summary>
        public static event SvCamLumiNtyData.DelegateSvCamLumiNtyEvent SvCamLumiNtyEvent;
	
        /// <summary>
        /// 輝度調整指令を受信にする
        /// </summary>
        public void SvCamLumiNty(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data)
        {
            // Brightness type and data are passed through unchanged.
            SvCamLumiNtyEvent(type, data);
        }
	
        /// <summary>
        /// ワイパー発動を受信するイベント
        /// </summary>
        public static event SvCamAuxNtyData.DelegateSvCamAuxNtyEvent SvCamAuxNtyEvent;
	
        /// <summary>
        /// ワイパー発動を受信にする
        /// </summary>
        public void SvCamAuxNty(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data)
        {
            // The aux type and data go straight to the subscriber.
            SvCamAuxNtyEvent(type, data);
        }
	
        /// <summary>
        /// カメラ操作旋回指令を受信するイベント
        /// </summary>
        public static event SvCamPantiltNtyData.DelegateSvCamPantiltNtyEvent SvCamPantiltNtyEvent;
	
        /// <summary>
        /// カメラ操作旋回指令を受信にする
        /// </summary>
        public void SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data)
        {
            // Pan/tilt type and data are forwarded in the order received.
            SvCamPantiltNtyEvent(type, data);
        }

        /// <summary>
        /// 日付テキスト指令を受信するイベント
        /// </summary>
        public static event WcfDataClass.DelegateSvCamTextNtyEvent SvCamTextNtyEvent;

        /// <summary>
        /// 日付テキスト指令を受信にする
        /// </summary>
        public void SvCamTextNty(string data)
        {
            // The text string is forwarded as is, null included, since nothing here checks it.
            SvCamTextNtyEvent(data);

        }
	
        /// <summary>
        /// 再生一覧操作指令を受信するイベント
        /// </summary>
        public static event SvSearchPlayNtyData.DelegateSvSearchPlayNtyEvent SvSearchPlayNtyEvent;
	
        /// <summary>
        /// 再生一覧操作指令を受信にする
        /// </summary>
        public void SvSearchPlayNty(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data)
        {
            // The search/playback type and data go to the handler in one call.
            SvSearchPlayNtyEvent(type, data);
        }
	
        /// <summary>
        /// シークバー操作指令を受信するイベント
        /// </summary>
        public static event SvPlayTimeNtyData.DelegateSvPlayTimeNtyEvent SvPlayTimeNtyEvent;

        /// <summary>
        /// シークバー操作指令を受信にする
        /// </summary>
        public void SvPlayTimeNty(SvPlayTimeNtyData data)
        {
            // The seek data is forwarded unchanged.
            SvPlayTimeNtyEvent(data);
        }

        /// <summary>
        /// 再生画面幅数変更指令を受信するイベント
        /// </summary>
        public static event SvPlayMultiNtyData.DelegateSvPlayMultiNtyEvent SvPlayMultiNtyEvent;

        /// <summary>
        /// 再生画面幅数変更指令を受信にする
        /// </summary>
        public void SvPlayMultiNty(SvPlayMultiNtyData data)
        {
            // The screen-count data is forwarded; the handler applies the change.
            SvPlayMultiNtyEvent(data);
        }

        /// <summary>
        /// エリア停止開始指示を受信するイベント
        /// </summary>
        public static event SvStopAreaNtyData.DelegateSvStopAreaNtyEvent SvStopAreaNtyEvent;

        /// <summary>
        /// エリア停止開始指示を受信にする
        /// </summary>
        public void SvStopAreaNty(SvStopAreaNtyData data)
        {
            // The stop data for the area is forwarded.
            SvStopAreaNtyEvent(data);
        }

        /// <summary>
        /// コントローラパンチルト操作指令を受信するイベント
        /// </summary>
        public static event SvCtrlerPantiltNtyData.DelegateSvCtrlerPantiltNtyEvent SvCtrlerPantiltNtyEvent;

        /// <summary>
        /// コントローラパンチルト操作指令を受信にする
        /// </summary>
        public void SvCtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data)
        {
            // The controller pan/tilt type and data are passed through.
            SvCtrlerPantiltNtyEvent(type, data);
        }

        /// <summary>
        /// 再生直接指示指令を受信するイベント
        /// </summary>
        public static event SvDirectFirstPlayNtyData.DelegateSvDirectFirstPlayNtyEvent SvDirectFirstPlayNtyEvent;

        /// <summary>
        /// 再生直接指示指令を受信にする
        /// </summary>
        public void SvDirectFirstPlayNty(SvDirectFirstPlayNtyData data)
        {
            // The direct-play data is forwarded unchanged.
            SvDirectFirstPlayNtyEvent(data);
        }

        /// <summary>
        /// 補正制御指令を受信するイベント
        /// </summary>
        public static event SvCamCompensationNtyData.DelegateSvCamCompensationNtyEvent SvCamCompensationNtyEvent;

        /// <summary>
        /// 補正制御指令を受信にする
        /// </summary>
        public void SvCamCompensationNty(SvCamCompensationNtyData.CompensationType type, SvCamCompensationNtyData data)
        {
            // The compensation type and data are passed through in order.
            SvCamCompensationNtyEvent(type, data);
        }

        /// <summary>
        /// 逆光補正指令を受信するイベント
        /// </summary>
        public static event SvCamSuperdynamicNtyData.DelegateSvCamSuperdynamicNtyEvent SvCamSuperdynamicNtyEvent;

        /// <summary>
        /// 逆光補正指令を受信にする
        /// </summary>
        public void SvCamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data)
        {
            // Backlight compensation type and data are forwarded with no checks.
            SvCamSuperdynamicNtyEvent(type, data);
        }

        /// <summary>
        /// オート戻し指令を受信するイベント
        /// </summary>
        public static event SvCamAutoBackForcusNtyData.DelegateSvCamAutoBackForcusNtyEvent SvCamAutoBackForcusNtyEvent;

        /// <summary>
        /// オート戻し指令を受信にする
        /// </summary>
        public void SvCamAutoBackForcusNty(SvCamAutoBackForcusNtyData data)
        {
            // The auto-return data goes straight to the subscriber.
            SvCamAutoBackForcusNtyEvent(data);
        }

        /// <summary>
        /// 選択エリア指令を受信するイベント
        /// </summary>
        public static event SvAreaSelectNtyData.DelegateSvAreaSelectNtyEvent SvAreaSelectNtyEvent;

        /// <summary>
        /// 選択エリア指令を受信にする
        /// </summary>
        public void SvAreaSelectNty(SvAreaSelectNtyData data)
        {
            // The selected-area data is forwarded unchanged.
            SvAreaSelectNtyEvent(data);
        }

        /// <summary>
        /// プライバシーゾーン描画指令を受信するイベント
        /// </summary>
        public static event SvCamPrivacyModeNtyData.DelegateSvCamPrivacyModeNtyEvent SvCamPrivacyModeNtyEvent;

        /// <summary>
        /// プライバシーゾーン描画指令を受信にする
        /// </summary>
        /// <param name="type">プライバシーモード種別</param>
        public void SvCamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType type, SvCamPrivacyModeNtyData data)
        {    
            // The privacy mode type and data are passed through; drawing is left to the handler.
            SvCamPrivacyModeNtyEvent(type, data);
        }

        /// <summary>
        /// 再生制御指令を受信するイベント
        /// </summary>
        public static event SvPlayContinueNtyData.DelegateSvPlayContinueNtyEvent SvPlayContinueNtyEvent;

        /// <summary>
        /// 再生制御指令を受信する
        /// </summary>
        public void SvPlayContinueNty(SvPlayContinueNtyData data)
        {
            // The playback-control data is forwarded unchanged.
            SvPlayContinueNtyEvent(data);
        }

        /// <summary>
        /// 最新再生開始通知を受信するイベント
        /// </summary>
        public static event SvPlayContinueStartNtyData.DelegateSvPlayContinueStartNtyEvent SvPlayContinueStartNtyEvent;

        /// <summary>
        /// 最新再生開始通知を受信する
        /// </summary>
        public void SvPlayContinueStartNty()
        {
            // Takes no arguments, so subscribers get only the notice itself.
            SvPlayContinueStartNtyEvent();
        }

        /// <summary>
        /// 画面状態通知を受信するイベント
        /// </summary>
        public static event SvPlayContinueEndNtyData.DelegateSvPlayContinueEndNtyEvent SvPlayContinueEndNtyEvent;

        /// <summary>
        /// 画面状態通知を受信する
        /// </summary>
        public void SvPlayContinueEndNty(SvPlayContinueEndNtyData data)
        {
            // The screen-state data is forwarded to the handler.
            SvPlayContinueEndNtyEvent(data);
        }

        /// <summary>
        /// 記録制御指令を受信するイベント
        /// </summary>
        public static event SvEdgeRecordingNtyData.DelegateSvEdgeRecordingNtyEvent SvEdgeRecordingNtyEvent;

        /// <summary>
        /// 記録制御指令を受信する
        /// </summary>
        public void SvEdgeRecordingNty(SvEdgeRecordingNtyData data)
        {
            // The recording-command data is forwarded as received.
            SvEdgeRecordingNtyEvent(data);
        }

        /// <summary>
        /// 記録制御通知を受信するイベント
        /// </summary>
        public static event SvEdgeRecordingCtlNtyData.DelegateSvEdgeRecordingCtlNtyEvent SvEdgeRecordingCtlNtyEvent;

        /// <summary>
        /// 記録制御通知を受信する
        /// </summary>
        public void SvEdgeRecordingCtlNty(SvEdgeRecordingCtlNtyData data)
        {
            // A separate event from SvEdgeRecordingNtyEvent, so the two recording messages need
            // separate subscriptions.
            SvEdgeRecordingCtlNtyEvent(data);
        }

        /// <summary>
        /// SD記録制御通知を受信するイベント
        /// </summary>
        public static event SvSdRecordingCtlNtyData.DelegateSvSdRecordingCtlNtyEvent SvSdRecordingCtlNtyEvent;

        /// <summary>
        /// SD記録制御通知を受信する
        /// </summary>
        public void SvSdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data)
        {
            // The SD recording type and data are passed through unchanged.
            SvSdRecordingCtlNtyEvent(type, data);
        }

        /// <summary>
        /// 可視化指令を受信するイベント
        /// </summary>
        public static event SvVisibleEnhancementNtyData.DelegateSvVisibleEnhancementNtyEvent SvVisibleEnhancementNtyEvent;

        /// <summary>
        /// 可視化指令を受信する
        /// </summary>
        public void SvVisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data)
        {
            // The enhancement type and data go to the handler in one call.
            SvVisibleEnhancementNtyEvent(type, data);
        }

        /// <summary>
        /// パレット切替カラー送出指令を受信するイベント
        /// </summary>
        public static event SvImageSendNtyData.DelegateSvImageSendNtyEvent SvImageSendNtyEvent;

        /// <summary>
        /// パレット切替カラー送出指令を受信する
        /// </summary>
        public void SvImageSendNty(SvImageSendNtyData.SendType type)
        {
            // Only the send type arrives, with no data object.
            SvImageSendNtyEvent(type);
        }

        /// <summary>
        /// 抽出音声変更指令を受信するイベント
        /// </summary>
        public static event SvExtractionAudioNtyData.DelegateSvExtractionAudioNtyEvent SvExtractionAudioNtyEvent;

        /// <summary>
        /// 抽出音声変更指令を受信にする
        /// </summary>
        public void SvExtractionAudioNty(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data)
        {
            // The audio type and data are forwarded in order.
            SvExtractionAudioNtyEvent(type, data);
        }
		
        /// <summary>
        /// プリセット連動指令を受信するイベント
        /// </summary>
        public static event SvPresetLinkageNtyData.DelegateSvPresetLinkageNtyEvent SvPresetLinkageNtyEvent;

        /// <summary>
        /// プリセット連動指令を受信にする
        /// </summary>
        /// <param name="data"></param>
        public void SvPresetLinkageNty(SvPresetLinkageNtyData data)
        {
            // The preset linkage data is forwarded unchanged.
            SvPresetLinkageNtyEvent(data);
        }

        /// <summary>
        /// 選択エリア変更指令を送信するイベントを受信するイベント
        /// </summary>
        public static event SvChangeSelectAreaNtyData.DelegateSvChangeSelectAreaNtyEvent SvChangeSelectAreaNtyEvent;

        /// <summary>
        /// 選択エリア変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvChangeSelectAreaNty(SvChangeSelectAreaNtyData data)
        {
            // The area-change data is forwarded; this method sends nothing itself.
            SvChangeSelectAreaNtyEvent(data);
        }

        /// <summary>
        /// クロップ指令を受信するイベント
        /// </summary>
        public static event SvCroppingNtyData.DelegateSvCroppingNtyEvent SvCroppingNtyEvent;

        /// <summary>
        /// クロップ指令を受信する
        /// </summary>
        /// <param name="data"></param>
        public void SvCroppingNty(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data)
        {
            // The cropping area type and data are passed through.
            SvCroppingNtyEvent(type, data);
        }

        /// <summary>
        /// 使用カメラ変更指令を受信するイベントを受信するイベント
        /// </summary>
        public static event SvSelectCamIdNtyData.DelegateSvSelectCamIdNtyEvent SvSelectCamIdNtyEvent;

        /// <summary>
        /// 使用カメラ変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvSelectCamIdNty(SvSelectCamIdNtyData data)
        {
            // The selected camera data is forwarded; this method sends nothing back.
            SvSelectCamIdNtyEvent(data);
        }
		
        /// <summary>
        /// MorPC要求を受信するイベント
        /// </summary>
        public static event SvMorPcNtyData.DelegateSvMorPcNtyEvent SvMorPcNtyEvent;
		
        /// <summary>
        /// MorPC要求を受信にする
        /// </summary>
        public void SvMorPcNty(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data)
        {
            // The request type and data go straight to the subscriber.
            SvMorPcNtyEvent(type, data);
        }

        /// <summary>
        /// エリア変更を受信にするイベント
        /// </summary>
        public static event SvAreaChangeNtyData.DelegateSvAreaChangeNtyEvent SvAreaChangeNtyEvent;

        /// <summary>
        /// エリア変更指示を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvAreaChangeNty(SvAreaChangeNtyData data)
        {
            // The area change data is forwarded unchanged.
            SvAreaChangeNtyEvent(data);
        }

        /// <summary>
        /// 送信対象範囲を受信にするイベント
        /// </summary>
        public static event SvAreaChange4PtzNtyData.DelegateSvAreaChange4PtzNtyEvent SvAreaChange4PtzNtyEvent;

        /// <summary>
        /// 送信対象範囲を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvAreaChange4PtzNty(SvAreaChange4PtzNtyData data)
        {
            // The range data is forwarded as is to its own event.
            SvAreaChange4PtzNtyEvent(data);
        }

        /// <summary>
        /// カメラ時刻変更を受信するイベント
        /// </summary>
        public static event SvCamDateChangeNtyData.DelegateSvCamDateChangeNtyEvent SvCamDateChangeNtyEvent;

        /// <summary>
        /// カメラ時刻変更を受信にする
        /// </summary>
        /// <param name="data"></param>
        public void SvCamDateChangeNty(SvCamDateChangeNtyData data)
        {
            // The camera date change data is forwarded unchanged.
            SvCamDateChangeNtyEvent(data);
        }

        /// <summary>
        /// エリア解除を受信にするイベント
        /// </summary>
        public static event SvAreaClearNtyData.DelegateSvAreaClearNtyEvent SvAreaClearNtyEvent;

        /// <summary>
        /// エリア解除を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvAreaClearNty(SvAreaClearNtyData data)
        {
            // The area-clear data is forwarded to the subscriber.
            SvAreaClearNtyEvent(data);
        }

        /// <summary>
        /// カメラ操作変更を受信するイベント
        /// </summary>
        public static event SvASR500PantiltCloseNtyData.DelegateSvASR500PantiltCloseNtyEvent SvASR500PantiltCloseNtyEvent;

        /// <summary>
        /// コントローラパンチルト操作指令を受信にする
        /// </summary>
        public void SvASR500PantiltCloseNty()
        {
            // Carries no data, so the handler acts on the notice alone.
            SvASR500PantiltCloseNtyEvent();
        }

        /// <summary>
        /// 再生状態要求を受信するイベント
        /// </summary>
        public static event SvPlayStatusReqData.DelegateSvPlayStatusReqEvent SvPlayStatusReqEvent;

        /// <summary>
        /// 再生状態要求を受信する
        /// </summary>
        public SvPlayStatusReqDataRes SvPlayStatusReq()
        {
            // The reply comes entirely from the handler, and with several handlers the last one's
            // value wins.
            return SvPlayStatusReqEvent();
        }

        /// <summary>
        /// 魚眼補正制御指令を受信するイベント
        /// </summary>
        public static event SvFisheyeCtlNtyData.DelegateSvFisheyeCtlNtyEvent SvFisheyeCtlNtyEvent;

        /// <summary>
        /// 魚眼補正制御指令を受信にする
        /// </summary>
        /// <param name="type">状態</param>
        /// <param name="data">データ</param>
        public void SvFisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType type, SvFisheyeCtlNtyData data)
        {
            // The fisheye state type and data are passed through in order.
            SvFisheyeCtlNtyEvent(type, data);
        }

        /// <summary>
        /// 解除指示を受信するイベント
        /// </summary>
        public static event SvImageAreaClearNtyData.DelegateSvImageAreaClearNtyEvent SvImageAreaClearNtyEvent;

        /// <summary>
        /// 解除指示を受信にする
        /// </summary>
        public void SvImageAreaClearNty()
        {
            // A clear with no arguments, raised separately from the equipment-exclusion clear
            // below.
            SvImageAreaClearNtyEvent();
        }

        /// <summary>
        /// 解除指示(機器排他解除も含む)を受信するイベント
        /// </summary>
        public static event SvEquipExclusionClearNtyData.DelegateSvEquipExclusionClearNtyEvent SvEquipExclusionClearNtyEvent;

        /// <summary>
        /// 解除指示(機器排他解除も含む)を受信にする
        /// </summary>
        public void SvEquipExclusionClearNty()
        {
            // Has its own event, so a handler of the plain clear above is not called here.
            SvEquipExclusionClearNtyEvent();
        }

        /// <summary>
        /// 監視モニタ/コントローラーのヘルスチェックを行うかいなかを受信するイベント
        /// </summary>
        public static event SvHealthCheckNtyData.DelegateSvHealthCheckNtyEvent SvHealthCheckNtyEvent;

        /// <summary>
        /// 監視モニタ/コントローラーのヘルスチェックを行うかいなかを送信する
        /// </summary>
        public void SvHealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data)
        {
            // The health-check type and data are forwarded unchanged.
            SvHealthCheckNtyEvent(type, data);
        }

        /// <summary>
        /// HDD開放指令を受信するイベント
        /// </summary>
        public static event SvHddCommandNtyData.DelegateSvHddCommandNtyEvent SvHddCommandNtyEvent;

        /// <summary>
        /// HDD開放指令を受信する
        /// </summary>
        public void SvHddCommandNty(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data)
        {
            // The HDD command type and data go to the handler in one call.
            SvHddCommandNtyEvent(type, data);
        }

        /// <summary>
        /// 音量調節指令を受信するイベント
        /// </summary>
        public static event SvVolumeNtyData.DelegateSvVolumeNtyEvent SvVolumeNtyEvent;

        /// <summary>
        /// 音量調節指令を受信する
        /// </summary>
        public void SvVolumeNty(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data)
        {
            // The volume type and data are passed through unchanged.
            SvVolumeNtyEvent(type, data);
        }

        /// <summary>
        /// FLGファイルダウンロード指令を受信するイベント
        /// </summary>
        public static event SvFlgDownloadNtyData.DelegateSvFlgDownloadNtyEvent SvFlgDownloadNtyEvent;

        /// <summary>
        /// FLGファイルダウンロード指令を受信する
        /// </summary>
        public void SvFlgDownloadNty(SvFlgDownloadNtyData data)
        {
            // The download data is forwarded; the handler does any file work.
            SvFlgDownloadNtyEvent(data);
        }

        /// <summary>
        /// 再設定指令を受信するイベント
        /// </summary>
        public static event SvResetSelNtyData.DelegateSvResetSelNtyEvent SvResetSelNtyEvent;

        /// <summary>
        /// 再設定指令を受信する
        /// </summary>
        public void SvResetSelNty(SvResetSelNtyData.ResetType type, SvResetSelNtyData data)
        {
            // The reset type and data are passed through in order.
            SvResetSelNtyEvent(type, data);
        }

        /// <summary>
        /// SDバックアップ指令を受信するイベント
        /// </summary>
        public static event SvSdBackupNtyData.DelegateSvSdBackupNtyEvent SvSdBackupNtyEvent;

        /// <summary>
        /// SDバックアップ指令を受信する
        /// </summary>
        public void SvSdBackupNty(SvSdBackupNtyData data)
        {
            // The backup data is forwarded unchanged.
            SvSdBackupNtyEvent(data);
        }

        /// <summary>
        /// 警報音制御指令を受信するイベント
        /// </summary>
        public static event SvSoundNtyData.DelegateSvSoundNtyEvent SvSoundNtyEvent;

        /// <summary>
        /// 警報音制御指令を受信する
        /// </summary>
        public void SvSoundNty(SvSoundNtyData.SoundType type, SvSoundNtyData data)
        {
            // The sound type and data go straight to the subscriber.
            SvSoundNtyEvent(type, data);
        }

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア全体）を受信するイベント
        /// </summary>
        public static event SvDelAndRestartNtyData.DelegateSvDelAndRestartNtyEvent SvDelAndRestartNtyEvent;

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア全体）を受信する
        /// </summary>
        public void SvDelAndRestartNty(SvDelAndRestartNtyData data)
        {
            // Shares its data type with SvDelAreaImageInfoNty but raises a different event, so the
            // subscription chosen decides whole-area handling.
            SvDelAndRestartNtyEvent(data);
        }

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア部分）を受信するイベント
        /// </summary>
        public static event SvDelAndRestartNtyData.DelegateSvDelAreaImageInfoNtyEvent SvDelAreaImageInfoNtyEvent;

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア部分）を受信する
        /// </summary>
        public void SvDelAreaImageInfoNty(SvDelAndRestartNtyData data)
        {
            // Takes the same data type as the whole-area version but raises the partial-area
            // event.
            SvDelAreaImageInfoNtyEvent(data);
        }

        /// <summary>
        /// 理想状態エラー要求指令を受信するイベント
        /// </summary>
        public static event SvRestartNogoodNtyData.DelegateSvRestartNogoodNtyEvent SvRestartNogoodNtyEvent;

        /// <summary>
        /// 理想状態エラー要求指令を受信する
        /// </summary>
        public void SvRestartNogoodNty(SvRestartNogoodNtyData data)
        {
            // The error request data is forwarded as received.
            SvRestartNogoodNtyEvent(data);
        }

        /// <summary>
        /// 静止画印刷を受信するイベント
        /// </summary>
        public static event SvStillPictureNtyData.DelegateSvStillPictureNtyEvent SvStillPictureNtyEvent;

        /// <summary>
        /// 静止画印刷を受信する
        /// </summary>
        public void SvStillPictureNty(SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data)
        {
            // The picture type and data are passed through unchanged.
            SvStillPictureNtyEvent(type, data);
        }

        /// <summary>
        /// フォーカスカメラの存在判定を受信するイベント
        /// </summary>
        public static event SvForcusCamExistNtyData.DelegateSvForcusCamExistNtyEvent SvForcusCamExistNtyEvent;

        /// <summary>
        /// フォーカスカメラの存在判定を受信する
        /// </summary>
        public void SvForcusCamExistNty(SvForcusCamExistNtyData data)
        {
            // The existence-check data is forwarded; any answer must come from the handler's own
            // messages.
            SvForcusCamExistNtyEvent(data);
        }

        /// <summary>
        /// 映像クリアを受信するイベント
        /// </summary>
        public static event SvVideoClearNtyData.DelegateSvVideoClearNtyEvent SvVideoClearNtyEvent;

        /// <summary>
        /// 映像クリアを受信する
        /// </summary>
        public void SvVideoClearNty(SvVideoClearNtyData data)
        {
            // The clear data is forwarded unchanged.
            SvVideoClearNtyEvent(data);
        }
        /// <summary>
        /// 再表示指令受信イベント
        /// </summary>
        public static event SvAreaRefleshNtyData.DelegateSvAreaRefleshNtyEvent SvAreaRefleshNtyEvent;

        /// <summary>
        /// エリア再表示指令を送信する
        /// </summary>
        /// <param name="visible">エリアの表示可否</param>
        public void SvAreaRefleshNty(bool visible)
        {
            // The visibility flag is forwarded as is.
            SvAreaRefleshNtyEvent(visible);
        }

        /// <summary>
        /// avmd検知指令受信イベント
        /// </summary>
        public static event SvAvmdCheckNtyData.DelegateSvAvmdCheckNtyEvent SvAvmdCheckNtyEvent;

        /// <summary>
        /// avmd検知指令を受信にする
        /// </summary>
        public void SvAvmdCheckNty(SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data)
        {
            // The detection type and data are passed through in order.
            SvAvmdCheckNtyEvent(type, data);
        }

        /// <summary>
        /// 顔炎検出指令受信イベント
        /// </summary>
        public static event SvFaceflameCheckNtyData.DelegateSvFaceflameCheckNtyEvent SvFaceflameCheckNtyEvent;

        /// <summary>
        /// 顔炎検出制御指令を受信にする
        /// </summary>
        public void SvFaceflameCheckNty(SvFaceflameCheckNtyData data)
        {
            // The detection control data is forwarded unchanged.
            SvFaceflameCheckNtyEvent(data);
        }
		
        /// <summary>
        /// 分割数変更指令受信イベント
        /// </summary>
        public static event SvSelectFrameModeChangeNtyData.DelegateSvSelectFrameModeChangeNtyEvent SvSelectFrameModeChangeNtyEvent;
		
        /// <summary>
        /// 分割数変更指令を受信にする
        /// </summary>
        public void SvSelectFrameModeChangeNty(SvSelectFrameModeChangeNtyData data)
        {
            // The split-count data goes straight to the subscriber.
            SvSelectFrameModeChangeNtyEvent(data);
        }
		
        /// <summary>
        /// 事象動作時系状態指令受信イベント
        /// </summary>
        public static event SvEvmodeCheckNtyData.DelegateSvEvmodeCheckNtyEvent SvEvmodeCheckNtyEvent;
		
        /// <summary>
        /// 事象動作時系状態指令を受信にする
        /// </summary>
        public void SvEvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType type, SvEvmodeCheckNtyData data)
        {
            // The check type and data are passed through in order.
            SvEvmodeCheckNtyEvent(type, data);
        }
		
        /// <summary>
        /// 取得拒絶指令受信イベント
        /// </summary>
        public static event SvRestartAllAreaNtyData.DelegateSvRestartAllAreaNtyEvent SvRestartAllAreaNtyEvent;
		
        /// <summary>
        /// 取得拒絶指令を受信にする
        /// </summary>
        public void SvRestartAllAreaNty(SvRestartAllAreaNtyData data)
        {
            // The data is forwarded unchanged to its own event.
            SvRestartAllAreaNtyEvent(data);
        }

        /// <summary>
        /// グループ変更指令受信イベント
        /// </summary>
        public static event SvGroupChangeNtyData.DelegateSvGroupChangeNtyEvent SvGroupChangeNtyEvent;

        /// <summary>
        /// グループ変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvGroupChangeNty(SvGroupChangeNtyData data)
        {
            // The group change data is forwarded; this method sends nothing itself.
            SvGroupChangeNtyEvent(data);
        }

        /// <summary>
        /// シーケンス変更指令受信イベント
        /// </summary>
        public static event SvSequenceNtyData.DelegateSvSequenceNtyEvent SvSequenceNtyEvent;

        /// <summary>
        /// シーケンス変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        public void SvSequenceNty(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type)
        {
            // Here data comes before type, unlike most operations in this class, and the event
            // receives them in that same order.
            SvSequenceNtyEvent(data, type);
        }

        /// <summary>
        /// 監視モニ状態指令受信イベント
        /// </summary>
        public static event SvMoniCheckNtyData.DelegateSvMoniCheckNtyEvent SvMoniCheckNtyEvent;

        /// <summary>
        /// 監視モニ状態指令を受信にする
        /// </summary>
        public void SvMoniCheckNty(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data)
        {
            // The monitor check type and data are passed through unchanged.
            SvMoniCheckNtyEvent(type, data);
        }

        /// <summary>
        /// 全画面表示
        /// </summary>
        public static event WcfDataClass.DelegateSvFullScreenNtyEvent SvFullScreenNtyEvent;

        /// <summary>
        /// 全画面表示 & 元に戻す要求 for PC-LIVE
        /// </summary>
        /// <param name="val">n番目に表示しているタブ</param>
        public void SvFullScreenNty(int val)
        {
            // The tab position is forwarded without a bounds check.
            SvFullScreenNtyEvent(val);
        }

        /// <summary>
        /// 映像OFF指令受信
        /// </summary>
        public static event SvVideoOffNtyData.DelegateSvVideoOffNtyEvent SvVideoOffNtyEvent;

        /// <summary>
        /// 映像OFFを受信にする
        /// </summary>
        /// <param name="type">映像OFF種別</param>
        /// <param name="data">データ</param>
        public void SvVideoOffNty(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data)
        {
            // The video-off type and data go to the handler in one call.
            SvVideoOffNtyEvent(type, data);
        }

        /// <summary>
        /// カメラグループ確認用のレイアウト変更指令受信イベント
        /// </summary>
        public static event WcfDataClass.DelegateSvCamLayoutNtyEvent SvCamLayoutNtyEvent;

        /// <summary>
        /// カメラグループ確認用のレイアウト変更指令受信
        /// </summary>
        /// <param name="val">n番目に表示されているタブ</param>
        public void SvCamLayoutNty(int val)
        {
            // The tab position arrives as a plain int and is forwarded unchanged.
            SvCamLayoutNtyEvent(val);
        }

        /// <summary>
        /// アラーム自動復帰を送信する
        /// </summary>
        public static event SvAlarmAutoRetNtyData.DelegateSvAlarmAutoRetNtyEvent SvAlarmAutoRetNtyEvent;
        /// <summary>
        /// アラーム自動復帰を送信する
        /// </summary>
        public void SvAlarmAutoRetNty(SvAlarmAutoRetNtyData val)
        {
            // The auto-return data is forwarded to the subscriber.
            SvAlarmAutoRetNtyEvent(val);
        }

        /// <summary>
        /// 監視モニ状態指令(モニ切替)を受信する
        /// </summary>
        public static event SvMoniRestartNtyData.DelegateSvMoniRestartNtyEvent SvMoniRestartNtyEvent;
        /// <summary>
        /// 監視モニ状態指令(モニ切替)を受信にする
        /// </summary>
        public void SvMoniRestartNty(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data)
        {
            // The restart type and data are passed through in order.
            SvMoniRestartNtyEvent(type, data);
        }

        /// <summary>
        /// アラーム連動指令の送信: 【video3】
        /// </summary>
        public static event WcfDataClass.DelegateSvAlarmLinkageNtyEvent SvAlarmLinkageNtyEvent;

        /// <summary>
        /// アラーム連動指令の送信: 【video3】
        /// </summary>
        public void SvAlarmLinkageNty(int val)
        {
            // The int is forwarded as is; its meaning is left to the handler.
            SvAlarmLinkageNtyEvent(val);
        }
        /// <summary>
        /// 解除(モニ更新なし)を受信するイベント
        /// </summary>
        public static event SvAreaClearSearchNtyData.DelegateSvAreaClearSearchNtyEvent SvAreaClearSearchNtyEvent;

        /// <summary>
        /// 解除(モニ更新なし)を受信する
        /// </summary>
        public void SvAreaClearSearchNty(SvAreaClearSearchNtyData data)
        {
            // A separate event from SvAreaClearNtyEvent, so this clear needs its own subscription.
            SvAreaClearSearchNtyEvent(data);
        }

        /// <summary>
        /// 強制終了指令を受信するイベント
        /// </summary>
        public static event SvCloseNtyData.DelegateSvCloseNtyEvent SvCloseNtyEvent;
        /// <summary>
        /// 強制終了指令を受信する
        /// </summary>
        public void SvCloseNty()
        {
            // Carries no data. Closing happens only if a handler is attached and acts on it.
            SvCloseNtyEvent();
        }

        /// <summary>
        /// ワイパー動作指令を受信するイベント
        /// </summary>
        public static event SvWiperNtyData.DelegateSvWiperNtyEvent SvWiperNtyEvent;

        /// <summary>
        /// ワイパー動作指令を受信する
        /// </summary>
        public void SvWiperNty(SvWiperNtyData.Type type, SvWiperNtyData data)
        {
            // The wiper type and data are passed through unchanged.
            SvWiperNtyEvent(type, data);
        }

        /// <summary>
        /// 魚眼補正解除を受信するイベント
        /// </summary>
        public static event SvClearFisheyeDecNtyData.DelegateSvClearFisheyeDecNtyEvent SvClearFisheyeDecNtyEvent;

        /// <summary>
        /// 魚眼補正解除を受信する
        /// </summary>
        public void SvClearFisheyeDecNty(SvClearFisheyeDecNtyData data)
        {
            // The clear data is forwarded; it is a separate event from SvFisheyeCtlNtyEvent.
            SvClearFisheyeDecNtyEvent(data);
        }
		
        /// <summary>
        /// シーケンス制御状態指令を受信するイベント
        /// </summary>
        public static event SvSequenceStateNtyData.DelegateSvSequenceStateNtyEvent SvSequenceStateNtyEvent;
		
        /// <summary>
        /// シーケンス制御状態指令を受信にする
        /// </summary>
        public void SvSequenceStateNty(SvSequenceStateNtyData data)
        {
            // The sequence state data is forwarded unchanged.
            SvSequenceStateNtyEvent(data);
        }
		
        /// <summary>
        /// LIVE監視状態指令を受信するイベント
        /// </summary>
        public static event SvLiveMonitorStateNtyData.DelegateSvLiveMonitorStateNtyEvent SvLiveMonitorStateNtyEvent;
		
        /// <summary>
        /// LIVE監視状態指令を受信にする
        /// </summary>
        public void SvLiveMonitorStateNty(SvLiveMonitorStateNtyData data)
        {
            // The monitor state data goes straight to the subscriber.
            SvLiveMonitorStateNtyEvent(data);
        }
		
        /// <summary>
        /// LIVE連動動作状態指令を受信するイベント
        /// </summary>
        public static event SvLiveAlarmExecNtyData.DelegateSvLiveAlarmExecNtyEvent SvLiveAlarmExecNtyEvent;
		
        /// <summary>
        /// LIVE連動動作状態指令を受信にする
        /// </summary>
        public void SvLiveAlarmExecNty(SvLiveAlarmExecNtyData data)
        {
            // The linkage state data is forwarded as received.
            SvLiveAlarmExecNtyEvent(data);
        }

        /// <summary>
        /// コンテキストメニューの表示 & CONTENT変更を受信するイベント
        /// </summary>
        public static event SvSetContextMenuNtyData.DelegateSvSetContextMenuNtyEvent SvSetContextMenuNtyEvent;

        /// <summary>
        /// コンテキストメニューの表示 & 選択カメラの変更を受信する
        /// </summary>
        public void SvSetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType type)
        {
            // Only the menu type arrives; the handler picks the menu change from it.
            SvSetContextMenuNtyEvent(type);
        }

        /// <summary>
        /// アラーム枠表示制御指令を受信するイベント
        /// </summary>
        public static event SvAlarmFrameNtyData.DelegateSvAlarmFrameNtyEvent SvAlarmFrameNtyEvent;

        /// <summary>
        /// アラーム枠表示制御指令を受信する
        /// </summary>
        public void SvAlarmFrameNty(SvAlarmFrameNtyData data)
        {
            // The frame data is forwarded unchanged.
            SvAlarmFrameNtyEvent(data);
        }

        /// <summary>
        /// クリア枠表示制御指令を受信するイベント
        /// </summary>
        public static event SvClearFrameNtyData.DelegateSvClearFrameNtyEvent SvClearFrameNtyEvent;

        /// <summary>
        /// クリア枠表示制御指令を受信する
        /// </summary>
        public void SvClearFrameNty(SvClearFrameNtyData data)
        {
            // Its own event, separate from the alarm frame event above.
            SvClearFrameNtyEvent(data);
        }

        /// <summary>
        /// シーケンス制御指令を受信するイベント
        /// </summary>
        public static event SvSetSeqModeNtyData.DelegateSvSetSeqModeNtyEvent SvSetSeqModeNtyEvent;

        /// <summary>
        /// シーケンス制御指令を受信する
        /// </summary>
        public void SvSetSeqModeNty(int screenMode)
        {
            // The screen mode int is forwarded with no range check.
            SvSetSeqModeNtyEvent(screenMode);
        }

        /// <summary>
        /// 起動カメラ数変更を受信するイベント
        /// </summary>
        public static event SvChangeRaiseNumberOfAreaData.DelegateSvChangeRaiseNumberOfAreaEvent SvChangeRaiseNumberOfAreaNtyEvent;

        /// <summary>
        /// 起動カメラ数変更を受信する
        /// </summary>
        public void SvChangeRaiseNumberOfAreaNty(SvChangeRaiseNumberOfAreaData data)
        {
            // The count data is forwarded to the handler.
            SvChangeRaiseNumberOfAreaNtyEvent(data);
        }

        /// <summary>
        /// 可視化補正情報取得要求を受信するイベント
        /// </summary>
        public static event SvGetEnhancementNtyData.DelegateSvGetEnhancementNtyEvent SvGetEnhancementNtyEvent;

        /// <summary>
        /// 可視化補正情報取得要求を受信する
        /// </summary>
        public void SvGetEnhancementNty(SvGetEnhancementNtyData data)
        {
            // The request data is forwarded; any reply has to be sent by the handler.
            SvGetEnhancementNtyEvent(data);
        }

        /// <summary>
        /// カメラ操作判定指令受信イベント
        /// </summary>
        public static event SvCamCtlJudgeImaegNtyData.DelegateSvCamCtlJudgeImaegNtyEvent SvCamCtlJudgeImaegNtyEvent;

        /// <summary>
        /// カメラ操作判定指令通知を送信する
        /// </summary>
        public void SvCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data)
        {
            // The type comes from the client-side data class while data is the server-side one;
            // both are passed through unchanged.
            SvCamCtlJudgeImaegNtyEvent(type, data);
        }

        /// <summary>
        /// 表示倍率表示変更要求
        /// </summary>
        public static event SvSetDisplayScaleNtyData.DelegateSvSetDisplayScaleNtyEvent SvSetDisplayScaleNtyEvent;

        /// <summary>
        /// 表示倍率表示変更要求
        /// </summary>
        public void SvSetDisplayScaleNty(Double scale)
        {
            // The scale is forwarded as received, zero or negative included, since nothing here
            // checks it.
            SvSetDisplayScaleNtyEvent(scale);
        }

        /// <summary>
        /// グループを起動する要求
        /// </summary>
        public static event SvSetStartGroupNtyData.DelegateSvSetStartGroupNtyEvent SvSetStartGroupNtyEvent;

        /// <summary>
        /// グループを起動する要求
        /// </summary>
        /// <param name="data"></param>
        public void SvSetStartGroupNty(SvSetStartGroupNtyData data)
        {
            // The group start data is forwarded unchanged.
            SvSetStartGroupNtyEvent(data);
        }

        /// <summary>
        /// シーケンスを起動する要求
        /// </summary>
        public static event SvSetStartSequenceNtyData.DelegateSvSetStartSequenceNtyEvent SvSetStartSequenceNtyEvent;

        /// <summary>
        /// シーケンスを起動する要求
        /// </summary>
        /// <param name="data"></param>
        public void SvSetStartSequenceNty(SvSetStartSequenceNtyData data)
        {
            // The sequence start data goes straight to the subscriber.
            SvSetStartSequenceNtyEvent(data);
        }

        /// <summary>
        /// 放送停止中画像送信要求
        /// </summary>
        public static event SvAudioStopNtyData.DelegateSvAudioStopNtyEvent SvAudioStopNtyEvent;

        /// <summary>
        /// 放送停止中画像要求
        /// </summary>
        public void SvAudioStopNty(SvAudioStopNtyData.AudioStatus status)
        {
            // Only the audio status arrives, and it is forwarded as is.
            SvAudioStopNtyEvent(status);
        }

        /// <summary>
        /// 暗号化情報設定要求指令を受信するイベント
        /// </summary>
        public static event SvSetCipherKeyNtyData.DelegateSvSetCipherKeyNtyEvent SvSetCipherKeyNtyEvent;

        /// <summary>
        /// 暗号化情報設定要求指令を受信する
        /// </summary>
        public void SvSetCipherKeyNty(SvSetCipherKeyNtyData data)
        {
            // The key data is forwarded to the handler; this method neither stores nor logs it.
            SvSetCipherKeyNtyEvent(data);
        }

        /// <summary>
        /// 映像情報表示変更を受信するイベント
        /// </summary>
        public static event SvSetImageInfoDisplayNtyData.DelegateSvSetImageInfoDisplayNtyEvent SvSetImageInfoDisplayNtyEvent;

        /// <summary>
        /// 映像情報表示変更を受信する
        /// </summary>
        public void SvSetImageInfoDisplayNty(SvSetImageInfoDisplayNtyData data)
        {
            // The display data is forwarded unchanged.
            SvSetImageInfoDisplayNtyEvent(data);
        }
		/// <summary>
        /// メニューパネル表示変更を受信するイベント
        /// </summary>
        public static event SvMenuPanelNtyData.DelegateSvMenuPanelNtyDataEvent SvMenuPanelNtyDataEvent;

        /// <summary>
        /// メニューパネル表示変更を受信する
        /// </summary>
        public void SvMenuPanelNty(Boolean open)
        {
            // The open flag is forwarded; the handler chooses between showing and hiding.
            SvMenuPanelNtyDataEvent(open);
        }

        /// <summary>
        ///グループ情報変更要求受信イベント
        /// </summary>
        public static event SvChangeIndividualGroupInfoNtyData.DelegateSvChangeIndividualGroupInfoNtyEvent SvChangeIndividualGroupInfoNtyEvent;

        /// <summary>
        /// グループ情報変更要求を受信する
        /// </summary>
        public void SvChangeIndividualGroupInfoNty()
        {
            // Takes no arguments and, like every other forwarder here, throws
            // NullReferenceException if no handler is attached.
            SvChangeIndividualGroupInfoNtyEvent();
        }
        #endregion
    }
}
