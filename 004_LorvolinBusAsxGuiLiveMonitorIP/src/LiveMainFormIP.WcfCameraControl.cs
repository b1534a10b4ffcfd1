/*
 * Handles camera-control requests and notifications that arrive over the WCF live service. Each
 * request's area mode and area position are resolved to a tile of the image area control, and that
 * tile is then driven. The pan-tilt, auxiliary, preset and enhancement handlers queue their work
 * onto the UI thread with BeginInvoke, while the judge-image and luminance handlers run on the
 * calling thread. Every handler rejects a negative area mode or position, and a tile lookup result
 * of -1, before touching the image area. Replies to connected clients are built first and then
 * pushed from a new background thread that walks ServerImpl.Clients.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{

    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// F/W_拡張分割画像取得通知イベント
        /// </summary>
        /// <param name="data"></param>
        public void SvGetEnhancementNty(SvGetEnhancementNtyData data)
        {
            // BeginInvoke returns at once and runs the lambda later on the form's UI thread, so
            // the WCF caller never waits for the image area work. Exceptions are caught inside the
            // lambda, so none reach the message loop unhandled.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvGetEnhancementNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // The reply is filled in completely on the UI thread before the sending thread
                    // starts. That thread only reads it, and every client receives the same
                    // object.
                    var result = new ClGetEnhancementNtyData();

                    // The raw integer is cast without a range check. The enum comparison below
                    // only filters out negative values, so an undefined non-negative value still
                    // reaches the tile lookup.
                    AreaModeType mode = (AreaModeType)data.areaMode;
                    // areaMode and enable are echoed back unchanged, but the reply is only sent
                    // when a tile is resolved below.
                    result.areaMode = data.areaMode;
                    result.enable = data.enable;
                    int selectPostion = data.selectArea;
                    // A negative mode or position ends the request silently: nothing is computed
                    // and no client is notified. Only the START and END log lines appear.
                    if (mode >= 0 && selectPostion >= 0)
                    {
                        // The lookup turns the area mode and position pair into the child layout
                        // index that the image area methods expect. All handlers here treat -1 as
                        // "no tile for this pair".
                        int childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                        if (childLayout != -1)
                        {
                            // judgeImage reflects the acquired-image state of the resolved tile at
                            // the moment this runs on the UI thread.
                            result.judgeImage = uiaImageArea.JudgeAcquireImage(childLayout);
                            IVideoActiveX vo;
                            // The cropping check reads the tile named by the request (childLayout),
                            // so judgeCropping matches the tile used for judgeImage.
                            uiaImageArea.CheckCroppingAreaEnable(childLayout, out vo);
                            // judgeCropping is only assigned when the tile has a video object with
                            // a positive camera id. For an empty tile or a camera id of 0, it
                            // keeps whatever the new reply object started with.
                            if (vo != null && vo.CameraId > 0)
                            {
                                result.judgeCropping = CroppingComponent.Instance.CroppingMode;
                            }

                            // A new thread is created for each notification, so calls to clients
                            // happen off the UI thread. A blocking client therefore stalls only
                            // this thread and not the form.
                            Thread notify = new Thread(() =>
                            {
                                foreach (var x in ServerImpl.Clients)
                                {
                                    // Each client call has its own try, so one disconnected or
                                    // failing client is logged and the loop moves on to the next.
                                    try
                                    {
                                        x.ClSvGetEnhancementNty(result);
                                    }
                                    catch (Exception ex)
                                    {
                                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSvGetEnhancementNty()" + ex.Message);
                                    }
                                }
                            });
                            // The thread is started and not joined. The END log below can be
                            // written before any client has been notified.
                            notify.Start();
                        }
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    // Any failure in the tile lookup or the image area calls lands here. No
                    // notification is sent in that case, because the thread is only started after
                    // those steps succeed.
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvGetEnhancementNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// 判別状況通知イベント
        /// </summary>
        /// <param name="type">通知種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data)
        {
            // Unlike the other handlers, this one has no BeginInvoke. The tile lookup and
            // JudgeAcquireImage run on whatever thread delivered the WCF event.
            APLog.RnoteOverLIVEIP();

            try
            {
                APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvCamCtlJudgeImaegNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                // The same validation as the other handlers applies. A negative mode or position
                // means no reply is sent.
                AreaModeType mode = (AreaModeType)data.areaMode;
                int selectPostion = data.selectArea;
                if (mode >= 0 && selectPostion >= 0)
                {
                    var childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                    if (childLayout != -1)
                    {
                        // The reply carries only judgeImage. The notification type received is
                        // passed through unchanged as the first argument of each client call.
                        var result = new ClCamCtlJudgeImaegNtyData();
                        result.judgeImage = uiaImageArea.JudgeAcquireImage(childLayout);

                        Thread notify = new Thread(() =>
                        {
                            // The sequence log entry is written once per notification on the
                            // sending thread, before any client is called.
                            APLog.SeqArrowLiveIpToOpe("ClCamCtlJudgeImaegNty");
                            foreach (var x in ServerImpl.Clients)
                            {
                                try
                                {
                                    // type is captured from the handler's parameter, so every
                                    // client receives the same method type that arrived in the
                                    // request.
                                    x.ClCamCtlJudgeImaegNty(type, result);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClCamCtlJudgeImaegNty()" + ex.Message);
                                }
                            }
                        });
                        notify.Start();
                    }
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamCtlJudgeImaegNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// カメラ制御(パンチルト)通知イベント
        /// </summary>
        /// <param name="type">制御種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamPantiltNtyEvent(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data)
        {
            // RnoteOverLIVEIP is called here on the calling thread and again inside the queued
            // action on the UI thread.
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvCamPantiltNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    AreaModeType mode = (AreaModeType)data.areaMode;
                    int selectPostion = data.selectArea;
                    if (mode >= 0 && selectPostion >= 0)
                    {
                        var childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                        if (childLayout != -1)
                        {
                            // Each of the eight fixed directions maps one-to-one onto
                            // ImageAreaUC.PanTiltType. A type not listed here falls through the
                            // switch, does nothing and still logs END.
                            switch (type)
                            {
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_Up:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.Up);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_RightUp:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.RightUp);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_Right:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.Right);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_RightDown:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.RightDown);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_Down:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.Down);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_LeftDown:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.LeftDown);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_Left:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.Left);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_LeftUp:
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, ImageAreaUC.PanTiltType.LeftUp);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_PanTiltMove:
                                    // Free movement uses the overload that takes the X and Y
                                    // values from the request instead of a fixed direction.
                                    uiaImageArea.OperatesCameraPanTilt(childLayout, data.X, data.Y);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_PadEnd:
                                    // PadEnd and Stop both end a movement but call different image
                                    // area methods, so the two request types must stay distinct.
                                    uiaImageArea.OperatesCameraPanTiltPadEnd(childLayout);
                                    break;
                                case SvCamPantiltNtyData.PantiltPantiltType.Type_Stop:
                                    uiaImageArea.OperatesCameraPanTiltEnd(childLayout);
                                    break;
                            }
                        }
                    }
                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamPantiltNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// カメラ制御(補助機能)通知イベント
        /// </summary>
        /// <param name="type">制御種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamAuxNtyEvent(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvCamAuxNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    AreaModeType mode = (AreaModeType)data.areaMode;
                    int selectPostion = data.selectArea;
                    int auxId = data.auxtId;
                    // auxId is checked as well, so an auxiliary id of -1 rejects the whole request
                    // before the tile lookup.
                    if (mode >= 0 && selectPostion >= 0 && auxId >= 0)
                    {
                        int childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                        if (childLayout != -1)
                        {

                            // Only Open and Close act on the tile. Any other aux type is ignored
                            // after a successful lookup.
                            switch (type)
                            {
                                case SvCamAuxNtyData.AuxType.Type_Open:
                                    uiaImageArea.OperatesCameraAuxOpen(childLayout, auxId);
                                    break;
                                case SvCamAuxNtyData.AuxType.Type_Close:
                                    uiaImageArea.OperatesCameraAuxClose(childLayout, auxId);
                                    break;
                            }
                        }
                    }
                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamAuxNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// カメラ制御(プリセット)要求イベント
        /// </summary>
        /// <param name="type">制御種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamPresetReqEvent(SvCamPresetReqData.PresetType type, SvCamPresetReqData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                // The reply is created before the try block so that the catch can mark it failed.
                // It is sent after the try/catch, whatever happened inside it.
                ClPresetSuccessNtyData responce = new ClPresetSuccessNtyData();
                try
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvCamPresetReqEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    AreaModeType mode = (AreaModeType)data.areaMode;
                    int selectPostion = data.selectArea;
                    int selectIndex = data.presetId;
                    string presetName = data.presetName;
                    // The request is logged before validation, so rejected requests with negative
                    // values still appear in the log.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット情報 "
                               + "areaMode = " + mode.ToString() + ", selectPosition = " + selectPostion + ", "
                               + "selectIndex = " + selectIndex + ", presetName = " + presetName + ", "
                               + "presetType = " + type.ToString());

                    // presetId must be non-negative too. If any of the three checks fails,
                    // presetSuccess is never assigned before the reply may be sent.
                    if (mode >= 0 && selectPostion >= 0 && selectIndex >= 0)
                    {
                        int childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                        APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット情報 childPosition = " + childLayout);

                        if (childLayout != -1)
                        {
                            // presetFailed can only become true in the Save case. Goto and Delete
                            // count as successful if they do not throw.
                            bool presetFailed = false;
                            switch (type)
                            {
                                case SvCamPresetReqData.PresetType.Type_Goto:
                                    uiaImageArea.OperatesCameraPreset(childLayout, selectIndex);
                                    break;
                                case SvCamPresetReqData.PresetType.Type_Save:
                                    // The explicit cast throws if a non-null result of another
                                    // type comes back. The catch below then marks the reply
                                    // failed.
                                    var info = (PresetEntryInfoCommon)uiaImageArea.OperatesCameraPresetSave(childLayout, selectIndex, presetName);	// プリセット登録
                                    // A null result leaves presetFailed false, so the save is
                                    // reported as a success.
                                    if (info != null)
                                    {
                                        // Any result other than OK (Error, a refused crop mode
                                        // or one of the two codes below) fails the save.
                                        presetFailed = info.Result != PresetEntryResult.OK;
                                        // Two specific result codes also raise an error message on
                                        // screen. They differ only in the text resource key
                                        // stored.
                                        if (info.Result == PresetEntryResult.GUI_AREA_STATUS)
                                        {
                                            _stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                                            _stillErrorMessageText = "MF_MSG_PRESETENTRY_ERR";
                                            // The caption and text keys are stored in the form's
                                            // fields, and a Windows Forms timer is started with a
                                            // 100 ms interval. Any on-screen message then follows
                                            // from a later tick on the UI thread, not from inside
                                            // this handler.
                                            msgTimerstillErrorMessage.Interval = 100;
                                            msgTimerstillErrorMessage.Start();
                                        }
                                        else if(info.Result == PresetEntryResult.FISHEYECAMERASET)
                                        {
                                            _stillErrorMessageCaption = "MF_MSG_PRESETENTRY_TITLE";
                                            _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_PRESET_ERR";
                                            msgTimerstillErrorMessage.Interval = 100;
                                            msgTimerstillErrorMessage.Start();
                                        }
                                    }
                                    break;
                                case SvCamPresetReqData.PresetType.Type_Delete:
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFO, "プリセット削除処理");
                                    // Delete's outcome is not inspected. Only an exception turns
                                    // it into a failure.
                                    uiaImageArea.DeleteCameraPreset(childLayout, selectIndex); 	//プリセット削除
                                    break;
                            }
                            APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                            // presetSuccess becomes true whenever a tile was resolved and nothing
                            // threw, except for a save whose result was not OK. It also includes a
                            // preset type the switch does not handle.
                            responce.presetSuccess = !presetFailed;
                        }
                    }
                    APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamPresetReqEvent()" + e.Message);
                    // Any exception during validation, lookup or the preset call forces the reply
                    // to report failure.
                    responce.presetSuccess = false;
                }

                // A reply is only sent when the request asks for one. With returnFlag false, the
                // outcome is only visible in the log.
                if (data.returnFlag)
                {
                    try
                    {
                        // The reply object is shared by all clients and is not changed after this
                        // point, because the UI-thread lambda finishes right after starting the
                        // thread.
                        Thread notify = new Thread(() =>
                        {
                            APLog.SeqArrowLiveIpToOpe("ClPresetSuccessNty");
                            foreach (var x in ServerImpl.Clients)
                            {
                                try
                                {
                                    x.ClPresetSuccessNty(responce);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClPresetSuccessNty()" + ex.Message);
                                }
                            }
                        });
                        notify.Start();
                    }
                    catch (Exception e)
                    {
                        APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamPresetReqEvent()" + e.Message);
                    }
                }
            }));
        }

        /// <summary>
        /// カメラ制御(輝度)指示イベント
        /// </summary>
        /// <param name="type">制御種別</param>
        /// <param name="data">受信データ</param>
        public void SvCamLumiNtyEvent(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data)
        {
            // This handler also runs on the caller's thread without BeginInvoke. No reply is sent
            // to clients for luminance commands.
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.INFO, "[WCF] SvCamLumiNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                AreaModeType mode = (AreaModeType)data.areaMode;
                int selectPostion = data.selectArea;
                if (mode >= 0 && selectPostion >= 0)
                {
                    var childLayout = FullAreaNoToChildLayoutNo(mode, selectPostion);
                    if (childLayout != -1)
                    {
                        // Down, Normal and Up change the tile's luminance, and Stop calls the
                        // separate end method. Other types are ignored.
                        switch (type)
                        {
                            case SvCamLumiNtyData.LumiType.Type_Down:
                                uiaImageArea.OperatesCameraLuminosityDown(childLayout);
                                break;
                            case SvCamLumiNtyData.LumiType.Type_Normal:
                                uiaImageArea.OperatesCameraLuminosityNormal(childLayout);
                                break;
                            case SvCamLumiNtyData.LumiType.Type_Up:
                                uiaImageArea.OperatesCameraLuminosityUp(childLayout);
                                break;
                            case SvCamLumiNtyData.LumiType.Type_Stop:
                                uiaImageArea.OperatesCameraLuminosityEnd(childLayout);
                                break;
                        }
                    }
                }
                APLog.Print("WCF   \u3000", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                // An exception here is only logged. The request has no reply, so the sender is not
                // told about the failure.
                APLog.Print(APLog.SeqLogDevType.TRACE, APLog.LogLevel.ERROR, "[WCF] SvCamLumiNtyEvent()" + e.Message);
            }
        }

#region メンバ変数
        /// <summary>クラスのインスタンス</summary>
		public static LiveMainFormIP Instance { get; set; }
		/// <summary>画像エリアユーザコントロール</summary>
        private ImageAreaUC uiaImageArea;
        /// <summary>静止画エラーメッセージ表示タイマー</summary>
        private System.Windows.Forms.Timer msgTimerstillErrorMessage;
#endregion
    }
}
