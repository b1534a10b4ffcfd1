/*
 * Relays each incoming call to a subscriber. Each public method of ClientImpl raises one matching
 * event field and passes its arguments through unchanged. Request and ClCheckExclusionControlNty
 * also return the handler's result to the caller. Payload classes such as ClDownloadNtyData are
 * marked DataContract and DataMember for serialization, and they declare the delegate types these
 * events use. No method checks its event for null, so a handler must be attached before any caller
 * reaches it; otherwise invoking the null field throws NullReferenceException. Handlers run
 * synchronously on the calling thread, and an exception from a handler reaches the caller.
 */
using System;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client
{
    /// <summary>
    /// Holds no state besides its event fields. Each public method raises exactly one event, so the
    /// behaviour of every call depends entirely on what the subscriber attached to that event.
    /// </summary>
    public class ClientImpl : IClient
    {
        #region サーバ用EventHandler

        #region Requestメソッド

        /// <summary>
        /// The Request method returns this delegate's result as object, so whatever the handler
        /// returns flows back to the caller of Request.
        /// </summary>
        public event WcfDataClass.DelegateRequestEvent RequestEvent; 
        /// <summary>
        /// クライアントへのReq
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public object Request(WcfDataClass data)
        {
            // If several handlers are attached, only the last one's return value comes back here;
            // if a handler throws, the later handlers do not run.
            return RequestEvent(data);
        }
        #endregion

        //20200424 WCF修正 START
        #region Notifyメソッド

        public event WcfDataClass.DelegateNotifyEvent NotifyEvent;
        /// <summary>
        /// サーバへのNty　
        /// </summary>
        /// <param name="data">送信データ</param>
        public void Notify(WcfDataClass data)
        {
            // Returns only after every attached handler has finished, because multicast delegate
            // invocation is synchronous.
            NotifyEvent(data);
        }  
        #endregion
        //20200424 WCF修正 END

        #region ClEndExclusionCtlExternalNtyメソッド

        /// <summary>
        /// 排他制御終了通知通知デリゲート。
        /// </summary>
        public event WcfDataClass.DelegateEndExclusionCtlNtyEvent ClEndExclusionCtlExternalNtyEvent;

        /// <summary>
        /// サーバへのClEndExclusionCtlExternalNtyメソッド
        /// </summary>
        public void ClEndExclusionCtlExternalNty()
        {
            // ClEndExclusionCtlExternalNtyEvent, ClEndExclusionCtlGuiNtyEvent and
            // ClEndExclusionCtlEventNtyEvent share one delegate type but are separate events. A
            // handler attached to one never sees calls made through the others.
            ClEndExclusionCtlExternalNtyEvent();
        }
        #endregion

        #region ClEndExclusionCtlGuiNtyメソッド

        /// <summary>
        /// 排他制御終了通知(GUI上)通知デリゲート。
        /// </summary>
        public event WcfDataClass.DelegateEndExclusionCtlNtyEvent ClEndExclusionCtlGuiNtyEvent;
        /// <summary>
        /// サーバへのClEndExclusionCtlGuiNtyメソッド
        /// </summary>
        public void ClEndExclusionCtlGuiNty()
        {
            // Nothing in the call says which of the three end notifications fired. The handler can
            // only tell by which event it was attached to.
            ClEndExclusionCtlGuiNtyEvent();
        }
        #endregion

        #region ClEndExclusionCtlEventNty

        /// <summary>
        /// 排他制御終了通知(MouseClickイベント)通知デリゲート。
        /// </summary>
        public event WcfDataClass.DelegateEndExclusionCtlNtyEvent ClEndExclusionCtlEventNtyEvent;
        /// <summary>
        /// サーバのClEndExclusionCtlEventNtyメソッドを呼び出します。
        /// </summary>
        public void ClEndExclusionCtlEventNty() { ClEndExclusionCtlEventNtyEvent(); }
        #endregion

        #region ClForcusCamExistChkNtyメソッド

        /// <summary>
        /// フォーカスカメラ存在チェック通知デリゲート
        /// </summary>
        public event ClForcusCamExistChkNtyData.DelegateClForcusCamExistChkNtyEvent ClForcusCamExistChkNtyEvent;

        /// <summary>
        /// サーバへのClForcusCamExistChkNtyメソッド
        /// </summary>
        /// <param name="data">フォーカスカメラチェック通知データ</param>
        public void ClForcusCamExistChkNty(ClForcusCamExistChkNtyData data)
        {
            // The same ClForcusCamExistChkNtyData instance the caller passed reaches the handler,
            // since it is a class. Changes either side makes to forcusCameraExistFlg are visible
            // to the other.
            ClForcusCamExistChkNtyEvent(data);
        }
        #endregion

        #region ClFlgDownloadNtyメソッド

        /// <summary>
        /// フラグDL通知通知デリゲート
        /// </summary>
        public event ClFlgDownloadNtyData.DelegateClFlgDownloadNtyEvent ClFlgDownloadNtyEvent;
        /// <summary>
        /// サーバへのClFlgDownloadNtyメソッド
        /// </summary>
        public void ClFlgDownloadNty()
        {
            // The delegate takes no parameters, so this call carries no payload at all.
            ClFlgDownloadNtyEvent();
        }
        #endregion

        #region ClJudgeContinueNtyメソッド

        /// <summary>
        /// 継続判定通知通知デリゲート
        /// </summary>
        public event ClJudgeContinueNtyData.DelegateClJudgeContinueNtyEvent ClJudgeContinueNtyEvent;
        /// <summary>
        /// サーバへのClJudgeContinueNtyメソッド
        /// </summary>
        /// <param name="data">継続判定データ</param>
        public void ClJudgeContinueNty(ClJudgeContinueNtyData data)
        {
            // sendResult defaults to -1 in the data class, so a caller that never sets it delivers
            // -1 to the handler.
            ClJudgeContinueNtyEvent(data);
        }
        #endregion

        #region ClPopupNtyメソッド

        /// <summary>
        /// 右クリックPOPUP通知通知デリゲート
        /// </summary>
        public event ClPopupNtyData.DelegateClPopupNtyEvent ClPopupNtyEvent;

        /// <summary>
        /// サーバへのClPopupNtyメソッド
        /// </summary>
        /// <param name="data">右クリックPOPUP通知</param>
        public void ClPopupNty(ClPopupNtyData data)
        {
            // Forwards the popup data object exactly as received, without inspecting or copying
            // it.
            ClPopupNtyEvent(data);
        }
        #endregion

        #region ClFormEnableSetNtyメソッド

        /// <summary>
        /// Form有効無効設定通知通知デリゲート
        /// </summary>
        public event ClFormEnableSetNtyData.DelegateClFormEnableSetNtyEvent ClFormEnableSetNtyEvent;
        /// <summary>
        /// サーバへのClFormEnableSetNtyメソッド
        /// </summary>
        /// <param name="data">Form有効無効設定通知</param> 
        public void ClFormEnableSetNty(ClFormEnableSetNtyData data)
        {
            // Only enabledFlag travels with this call; it is false unless the caller set it.
            ClFormEnableSetNtyEvent(data);
        }
        #endregion

        #region ClSetSequenceTimerNtyメソッド

        /// <summary>
        /// シーケンスタイマ設定通知通知デリゲート
        /// </summary>
        public event WcfDataClass.DelegateClSetSequenceTimerNtyEvent ClSetSequenceTimerNtyEvent;

        /// <summary>
        /// サーバへのClSetSequenceTimerNtyメソッド
        /// </summary>
        /// <param name="tabId">監視画面のタブのインデックス</param> 
        public void ClSetSequenceTimerNty(int tabId)
        {
            // tabId goes to the handler as a raw int with no range check here, so negative or
            // out-of-range tab indexes reach the subscriber unchanged.
            ClSetSequenceTimerNtyEvent(tabId);
        }
        #endregion



        #region ClFaceTrackStartNtyメソッド

        /// <summary>
        /// 顔追尾開始通知
        /// </summary>
        public event ClFaceTrackStartNtyData.DelegateClFaceTrackStartNtyEvent ClFaceTrackStartNtyEvent;

        /// <summary>
        /// サーバへのClFaceTrackStartNtyメソッド
        /// </summary>
        public void ClFaceTrackStartNty()
        {
            // The delegate takes no parameters, so the Param field of ClFaceTrackStartNtyData
            // never travels with this call.
            ClFaceTrackStartNtyEvent();
        }
        #endregion

        #region ClMainExitNtyメソッド

        /// <summary>
        /// MainForm終了通知通知デリゲート
        /// </summary>
        public event ClMainExitNtyData.DelegateClMainExitNtyEvent ClMainExitNtyEvent;

        /// <summary>
        /// サーバへのClMainExitNtyメソッド
        /// </summary>
        public void ClMainExitNty()
        {
            // Carries no data; the handler is only told that the call happened.
            ClMainExitNtyEvent();
        }
        #endregion

        #region ClCroppingAreaClickNtyメソッド

        /// <summary>
        /// 切出しエリア選択通知通知デリゲート
        /// </summary>
        public event ClCroppingAreaClickNtyData.DelegateClCroppingAreaClickNtyEvent ClCroppingAreaClickNtyEvent;
        /// <summary>
        /// サーバへのClCroppingAreaClickNtyメソッド
        /// </summary>  
        public void ClCroppingAreaClickNty()
        {
            // As with face tracking, the delegate is parameterless, so
            // ClCroppingAreaClickNtyData.Param is not forwarded by this path.
            ClCroppingAreaClickNtyEvent();
        }
        #endregion

        #region ClJudgeCroppingModeNtyメソッド

        /// <summary>
        /// 切出しモード判定通知通知デリゲート
        /// </summary>
        public event ClJudgeCroppingModeNtyData.DelegateClJudgeCroppingModeNtyEvent ClJudgeCroppingModeNtyEvent;

        /// <summary>
        /// サーバへのClJudgeCroppingModeNtyメソッド
        /// </summary>
        /// <param name="data">切出しモード判定通知</param>
        public void ClJudgeCroppingModeNty(ClJudgeCroppingModeNtyData data)
        {
            // mode defaults to -1, so an unset cropping mode arrives at the handler as -1.
            ClJudgeCroppingModeNtyEvent(data);
        }
        #endregion

        #region ClPcMorModeNtyメソッド

        /// <summary>
        /// PC側モード通知通知デリゲート
        /// </summary>
        public event ClPcMorModeNtyData.DelegateClPcMorModeNtyEvent ClPcMorModeNtyEvent;
        /// <summary>
        /// サーバへのClPcMorModeNtyメソッド
        /// </summary>
        /// <param name="data">PC側モード通知</param>
        public void ClPcMorModeNty(ClPcMorModeNtyData data)
        {
            // Passes the mode data object straight through; any validation is up to the handler.
            ClPcMorModeNtyEvent(data);
        }
        #endregion

        #region ClDistortionCorrectionNtyメソッド

        /// <summary>
        /// 歪補正モード
        /// </summary>
        public event ClDistortionCorrectionNtyData.DelegateClDistortionCorrectionNtyEvenet ClDistortionCorrectionNtyEvent;

        /// <summary>
        /// 歪補正モード
        /// </summary>
        /// <param name="data">歪補正データ</param>
        public void ClDistortionCorrectionNty(ClDistortionCorrectionNtyData data)
        {
            // Param in ClDistortionCorrectionNtyData defaults to -1, which is what the handler
            // receives when the caller leaves it unset.
            ClDistortionCorrectionNtyEvent(data);
        }
        #endregion

        #region ClMorRectEditPrevAreaModeNtyメソッド

        /// <summary>
        /// MORクリック回避エリア（編集用プレビューの上）クリック通知
        /// </summary>
        public event ClMorRectEditPrevAreaModeNtyData.DelegateClMorRectEditPrevAreaModeNtyEvent ClMorRectEditPrevAreaModeNtyEvent;

        /// <summary>
        /// MORクリック回避エリア（編集用プレビューの上）クリック通知
        /// </summary>
        public void ClMorRectEditPrevAreaModeNty()
        {
            // Parameterless notification; no area or coordinates are passed with it.
            ClMorRectEditPrevAreaModeNtyEvent();
        }
        #endregion

        #region ClStateChangeNtyメソッド

        /// <summary>
        /// AlarmステータスNty
        /// </summary>
        public event ClStateChangeNtyData.DelegateClStateChangeNtyEvent ClStateChangeNtyEvent;

        /// <summary>
        /// AlarmステータスNty
        /// </summary>
        public void ClStateChangeNty(ClStateChangeNtyData data)
        {
            // Forwards the state-change data object unchanged to whichever handler is attached.
            ClStateChangeNtyEvent(data);
        }
        #endregion

        #region　ClAVMDFrameVisibleNtyメソッド

        /// <summary>
        /// AVMD Frame 表示通知通知デリゲート
        /// </summary>
        public event ClAVMDFrameVisibleNtyData.DelegateClAVMDFrameVisibleNtyEvent ClAVMDFrameVisibleNtyEvent;

        /// <summary>
        /// サーバへのClAVMDFrameVisibleNtyメソッド
        /// </summary>
        /// <param name="data">AVMD Frame 表示通知</param>
        public void ClAVMDFrameVisibleNty(ClAVMDFrameVisibleNtyData data)
        {
            // Param defaults to -1 in ClAVMDFrameVisibleNtyData, so the handler sees -1 when the
            // caller did not assign it.
            ClAVMDFrameVisibleNtyEvent(data);
        }

        #endregion

        #region ClAlarmResetNty

        /// <summary>
        /// サーバへのClAlarmResetNtyメソッド
        /// </summary>
        public event ClAlarmResetNtyData.DelegateClAlarmResetNtyEvent ClAlarmResetNtyEvent;
        /// <summary>
        /// サーバのClAlarmResetNtyメソッドを呼び出します。
        /// </summary>
        public void ClAlarmResetNty()
        {
            // ClAlarmResetNtyData declares only this delegate and no fields, so the reset carries
            // nothing.
            ClAlarmResetNtyEvent();
        }
        #endregion

        #region ClVideoOffNty

        /// <summary>
        /// ClVideoOffNtyイベント送信デリゲート。
        /// </summary>
        public event ClVideoOffNtyData.DelegateClVideoOffNtyEvent ClVideoOffNtyEvent;
        /// <summary>
        /// サーバのClVideoOffNtyイベントを送信します。
        /// </summary>
        public void ClVideoOffNty()
        {
            // Invoked with no arguments; the handler receives no payload.
            ClVideoOffNtyEvent();
        }
        #endregion

        #region ClLiveCloseNty

        /// <summary>
        /// ClLiveCloseNtyイベント送信デリゲート。
        /// </summary>
        public event ClLiveCloseNtyData.DelegateClLiveCloseNtyEvent ClLiveCloseNtyEvent;
        /// <summary>
        /// サーバのClLiveCloseNtyイベントを送信します。
        /// </summary>
        public void ClLiveCloseNty()
        {
            // ClLiveCloseNtyData has no members besides the delegate, so the close notification is
            // data-free.
            ClLiveCloseNtyEvent();
        }
        #endregion

        #region ClFullScreenNtyメソッド

        /// <summary>
        /// 全画面表示切替
        /// </summary>
        public event ClFullScreenNtyData.DelegateClFullScreenNtyEvent ClFullScreenNtyEvent;

        /// <summary>
        /// サーバのClFullScreenNtyイベントを送信します。
        /// </summary>
        public void ClFullScreenNty(ClFullScreenNtyData data)
        {
            // Only fullScreenFlg is carried; it is false by default.
            ClFullScreenNtyEvent(data);
        }
        #endregion

        #region ClGroupChangeNty

        /// <summary>
        /// サーバへのClGroupChangeNtyメソッド
        /// </summary>
        public event ClGroupChangeNtyData.DelegateClGroupChangeNtyEvent ClGroupChangeNtyEvent;

        /// <summary>
        /// サーバのClGroupChangeNtyメソッドを呼び出します。
        /// </summary>
        public void ClGroupChangeNty(ClGroupChangeNtyData data)
        {ClGroupChangeNtyEvent(data);}
        #endregion

        #region ClSequenceNty

        /// <summary>
        /// 自動繰り返し通知デリゲート
        /// </summary>
        public event ClSequenceNtyData.DelegateClSequenceNtyEvent ClSequenceNtyEvent;

        /// <summary>
        /// 自動繰り返し通知
        /// </summary>
        /// <param name="data">自動繰り返し</param>
        public void ClSequenceNty(ClSequenceNtyData data, ClSequenceNtyData.SequenceType type)
        {
            // data and type are forwarded in the same order they arrive. The handler must read
            // type to know which sequence action is meant.
            ClSequenceNtyEvent(data, type);
        }
        #endregion

        #region ClDownloadNty

        /// <summary>
        /// ダウンロード通知通知デリゲート。
        /// </summary>
        public event ClDownloadNtyData.DelegateClDownloadNtyEvent ClDownloadNtyEvent;
        /// <summary>
        /// ダウンロード通知通知。
        /// </summary>
        public void ClDownloadNty(ClDownloadNtyData data)
        {
            // In DownloadType, DownloadAll is declared equal to NormalDownload. A handler testing
            // for DownloadAll therefore also matches NormalDownload; only QuickDownload is
            // distinct.
            ClDownloadNtyEvent(data);
        }
        #endregion

        #region ClAreaSelectNty

        /// <summary>
        /// 決定エリア選択通知デリゲートデリゲート
        /// </summary>
        public event ClAreaSelectNtyData.DelegateClAreaSelectNtyEvent ClAreaSelectNtyEvent;
        /// <summary>
        /// 決定エリア選択通知
        /// </summary>
        /// <param name="data">決定エリア選択通知</param>
        public void ClAreaSelectNty(ClAreaSelectNtyData data)
        {
            // In ClAreaSelectNtyData, liveMonitorIPIdx and selectPositon default to -1. The
            // fish-eye ints default to 0 and both flags to false, so an unset position arrives as
            // -1.
            ClAreaSelectNtyEvent(data);
        }
        #endregion

        #region ClAreaClearNty

        /// <summary>
        /// 決定エリアクリア通知デリゲート
        /// </summary>
        public event ClAreaClearNtyData.DelegateClAreaClearNtyEvent ClAreaClearNtyEvent;
        /// <summary>
        /// 決定エリアクリア通知
        /// </summary>
        public void ClAreaClearNty()
        {
            // No payload is sent with the clear.
            ClAreaClearNtyEvent();
        }
        #endregion

        #region ClMoniVisibleNty

        /// <summary>
        /// 操作パネル表示設定デリゲート
        /// </summary>
        public event ClMoniVisibleNtyData.DelegateClMoniVisibleNtyEvent ClMoniVisibleNtyEvent;
        /// <summary>
        /// 操作パネル表示設定
        /// </summary>
        public void ClMoniVisibleNty(ClMoniVisibleNtyData data, ClMoniVisibleNtyData.VisibleType Type)
        {
            // VisibleType gives each value two names. For example, TraceLine equals AVMDTRACE and
            // Information equals GROUP, so a handler switch cannot list both names as separate
            // cases.
            ClMoniVisibleNtyEvent(data, Type);
        }
        #endregion

        #region ClNetworkErrorNty

        /// <summary>
        /// ネットワークエラー通知通知デリゲート
        /// </summary>
        public event ClNetworkErrorNtyData.DelegateClNetworkErrorNtyEvent ClNetworkErrorNtyEvent;
        /// <summary>
        /// ネットワークエラー通知通知
        /// </summary>
        /// <param name="data">ネットワークエラー通知</param>
        public void ClNetworkErrorNty(ClNetworkErrorNtyData data, ClNetworkErrorNtyData.NetworkErrorType type)
        {
            // Passes data first and the error type second, matching the delegate's parameter
            // order.
            ClNetworkErrorNtyEvent(data,type);
        }
        #endregion

        #region ClHardwareErrorNty

        /// <summary>
        /// HWエラー通知通知デリゲート
        /// </summary>
        public event ClHardwareErrorNtyData.DelegateClHardwareErrorNtyEvent ClHardwareErrorNtyEvent;
        /// <summary>
        /// HWエラー通知通知
        /// </summary>
        /// <param name="data">HWエラー通知</param>
        public void ClHardwareErrorNty(ClHardwareErrorNtyData data, ClHardwareErrorNtyData.HardwareErrorType type)
        {
            // In HardwareErrorType, NORMAL and Normal are both 0 and FULL is 1. Trouble is set
            // explicitly to 2, so it is a separate value, not another name for FULL.
            ClHardwareErrorNtyEvent(data,type);
        }
        #endregion

        #region  ClSdStreamErrorNty

        /// <summary>
        /// SDストリームエラー通知
        /// </summary>
        public event ClSdStreamErrorNtyData.DelegateClSdStreamErrorNtyEvent ClSdStreamErrorNtyEvent;

        /// <summary>
        /// SDストリームエラー通知
        /// </summary>
        public void ClSdStreamErrorNty(ClSdStreamErrorNtyData data, ClSdStreamErrorNtyData.SdStreamErrType type)
        {
            // The stream error type is forwarded untouched alongside its data.
            ClSdStreamErrorNtyEvent(data,type);
        }
        #endregion

        #region ClAlarmDispStateNty

        /// <summary>
        /// WindowのAlarm点滅状態の通知
        /// </summary>
        public event ClAlarmDispStateNtyData.DelegateClAlarmDispStateNtyEvent ClAlarmDispStateNtyEvent;

        /// <summary>
        /// WindowのAlarm点滅状態の通知
        /// </summary>
        public void ClAlarmDispStateNty(ClAlarmDispStateNtyData data)
        {
            // Carries only dispSts, which is false unless the caller set it.
            ClAlarmDispStateNtyEvent(data);
        }
        #endregion

        #region ClAlarmDispNumberNty

        /// <summary>
        /// 表示しているアラーム番号を通知
        /// </summary>
        public event ClAlarmDispNumberNtyData.DelegateClAlarmDispNumberNtyEvent ClAlarmDispNumberNtyEvent;

        /// <summary>
        /// 表示しているアラーム番号の通知
        /// </summary>
        public void ClAlarmDispNumberNty(ClAlarmDispNumberNtyData data)
        {
            // rank defaults to -1, so a caller that leaves it unset sends -1.
            ClAlarmDispNumberNtyEvent(data);
        }
        #endregion

        #region ClAlarmCamDispNty

        /// <summary>
        /// 画像送信ハンドルを送信
        /// </summary>
        public event ClAlarmCamDispNtyData.DelegateClAlarmCamDispNtyEvent ClAlarmCamDispNtyEvent;

        /// <summary>
        /// 画像送信ハンドルの送信
        /// </summary>
        public void ClAlarmCamDispNty(ClAlarmCamDispNtyData data)
        {
            // The payload holds handle, equipmentID, cameraId and message. The two ids default to
            // -1 and message to an empty string when not set.
            ClAlarmCamDispNtyEvent(data);
        }
        #endregion

        #region ClSequenceCloseNty

        /// <summary>
        /// 自動繰り返し終了通知デリゲート
        /// </summary>
        public event ClSequenceCloseNtyData.DelegateClSequenceCloseNtyEvent ClSequenceCloseNtyEvent;
        /// <summary>
        /// 自動繰り返し終了通知
        /// </summary>
        public void ClSequenceCloseNty()
        {
            // Parameterless; the handler learns only that the sequence ended.
            ClSequenceCloseNtyEvent();
        }
        #endregion

        #region ClChangeRaiseNumberOfAreaNty

        /// <summary>
        /// ClChangeRaiseNumberOfAreaNty通知デリゲート
        /// </summary>
        public event ClChangeRaiseNumberOfAreaData.DelegateClChangeRaiseNumberOfAreaNtyEvent ClChangeRaiseNumberOfAreaNtyEvent;
        /// <summary>
        /// ClChangeRaiseNumberOfAreaNty通知
        /// </summary>
        public void ClChangeRaiseNumberOfAreaNty(ClChangeRaiseNumberOfAreaData data)
        {
            // The data is usually built with the three-bool constructor of
            // ClChangeRaiseNumberOfAreaData; the parameterless constructor leaves all three flags
            // false.
            ClChangeRaiseNumberOfAreaNtyEvent(data);
        }
        #endregion

        #region ClGetEnhancementNtyメソッド

        /// <summary>
        /// 映像強調判定デリゲート。
        /// </summary>
        public event ClGetEnhancementNtyData.DelegateClGetEnhancementNtyEvent ClGetEnhancementNtyEvent;
        /// <summary>
        /// 映像強調判定通知。
        /// </summary>
        /// <param name="res">映像強調判定データ</param>
        public void ClSvGetEnhancementNty(ClGetEnhancementNtyData res)
        {
            // The method is named ClSvGetEnhancementNty but raises ClGetEnhancementNtyEvent, so
            // searching by one name will not find the other. judgeCropping and areaMode default to
            // -1.
            ClGetEnhancementNtyEvent(res);
        }
        #endregion

        #region ClCamCtlJudgeImaegNtyメソッド

        /// <summary>
        /// カメラ制御判定通知デリゲート
        /// </summary>
        public event ClCamCtlJudgeImaegNtyData.DelegateClCamCtlJudgeImaegNtyEvent ClCamCtlJudgeImaegNtyEvent;
        /// <summary>
        /// カメラ制御判定通知
        /// </summary>
        /// <param name="type">制御種別</param>
        /// <param name="res">カメラ制御判定データ</param>
        public void ClCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData res)
        {
            // type is passed before res, the reverse of the other paired calls here, because the
            // delegate declares MethodType first.
            ClCamCtlJudgeImaegNtyEvent(type, res);
        }
        #endregion

        #region ClGetStatusNtyメソッド

        /// <summary>
        /// ステータス取得通知デリゲート
        /// </summary>
        public event ClGetStatusNtyData.DelegateClGetStatusNtyEvent ClGetStatusNtyEvent;
        /// <summary>
        /// ステータス取得通知
        /// </summary>
        /// <param name="res">ステータスデータ</param>
        public void ClGetStatusNty(ClGetStatusNtyData res)
        {
            // Forwards the status object as received; nothing is read or changed here.
            ClGetStatusNtyEvent(res);
        }
        #endregion

        #region ClPresetSuccessNtyメソッド

        /// <summary>
        /// プリセット可否通知デリゲート
        /// </summary>
        public event ClPresetSuccessNtyData.DelegateClPresetSuccessNtyEvent ClPresetSuccessNtyEvent;
        /// <summary>
        /// プリセット可否通知
        /// </summary>
        /// <param name="res">プリセット可否通知</param>
        public void ClPresetSuccessNty(ClPresetSuccessNtyData res)
        {
            // The preset result object goes straight to the handler.
            ClPresetSuccessNtyEvent(res);
        }
        #endregion

        #region ClCamTextReqNtyメソッド

        /// <summary>
        /// カメラ文字有無通知
        /// </summary>
        public event ClCamTextReqNtyData.DelegateClCamTextReqNtyEvent ClCamTextReqNtyEvent;
        /// <summary>
        /// カメラ文字有無通知
        /// </summary>
        /// <param name="res">カメラ文字有無通知</param>
        public void ClCamTextReqEvent(ClCamTextReqNtyData res)
        {
            // The method name ClCamTextReqEvent differs from the event it raises,
            // ClCamTextReqNtyEvent.
            ClCamTextReqNtyEvent(res);
        }
        #endregion

        #region ClCheckExclusionControlNty

        /// <summary>
        /// 排他制御チェック通知デリゲート
        /// </summary>
        public event ClCheckExclusionControlNtyData.DelegateClCheckExclusionControlNtyEvent ClCheckExclusionControlNtyEvent;
        /// <summary>
        /// 排他制御チェック通知
        /// </summary>
        /// <returns>true:排他制御チェック結果　正常　false:排他制御チェック記憶　異常</returns>
        public bool ClCheckExclusionControlNty(ClCheckExclusionControlNtyData data)
        {
            // With several subscribers only the final handler's bool is returned, so a false from
            // an earlier handler does not reach the caller.
            return ClCheckExclusionControlNtyEvent(data);
        }

        #endregion

        #region ClRegIndividualGroupNty

        /// <summary>
        /// 個別表示用グループ登録通知デリゲート
        /// </summary>
        public event ClRegIndividualGroupNtyData.DelegateClRegIndividualGroupNtyEvent ClRegindividualGroupNtyEvent;
        /// <summary>
        /// 個別表示用グループ登録通知
        /// </summary>
        public void  ClRegIndividualGroupNty(ClRegIndividualGroupNtyData data)
        {
            // The event name spells Regindividual with a lowercase i, unlike the method and its
            // delegate type.
            ClRegindividualGroupNtyEvent(data);
        }
        #endregion

        #region ClVideoDisplaySwitchingNty

        /// <summary>
        /// 映像ON/OFF通知デリゲート
        /// </summary>
        public event ClVideoDisplaySwitchingNtyData.DelegateClVideoDisplaySwitchingNtyEvent ClVideoDisplaySwitchingNtyEvent;

        /// <summary>
        /// 映像ON/OFF
        /// </summary>
        public void ClVideoDisplaySwitchingNty(ClVideoDisplaySwitchingNtyData data) { this.ClVideoDisplaySwitchingNtyEvent(data); }

        #endregion

        #endregion
    }
}
