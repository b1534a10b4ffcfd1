/*
 * Receives camera, exclusion and area notices and acts on them in the live display form. Most
 * handlers queue their work with BeginInvoke so it runs on the UI thread; SvAreaImageNtyEvent
 * instead calls SvAreaRefleshNtyEvent directly on the calling thread. The focus, zoom and
 * auto-move handlers each read an area mode and a selected area from the notice data. They convert
 * these with FullAreaNoToChildLayoutNo to a child layout number, then switch on the notice type to
 * call an OperatesCamera* method of uiaImageArea. The sequence-timer notice and the three
 * exclusion-end notices are passed on to every client in Server.ServerImpl.Clients. The stop-all
 * notice stops every area, or only some of the time, and can then close the form.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FromMain = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using LogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;
using Data = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Client = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Server = Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    #region LiveMainForm
    /// <summary>
    /// WPANELMAIN[01]-LIVEIP表示FORM
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region client


        /// <summary>
        /// フリック移動用ノードリストにセットしたノード通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamAutoMoveNtyEvent(Data.SvCamAutoMoveNtyData.MoveType type, Data.SvCamAutoMoveNtyData data)
        {
            // RnoteOverLIVEIP runs here on the caller's thread and again at the start of the
            // queued delegate, so it is recorded once for the notice and once when the UI thread
            // handles it.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                APLog.RnoteOverLIVEIP();

                // The try covers the mode check, the conversion and every camera command, so any
                // exception is logged at ERROR level and then dropped. BeginInvoke has already
                // returned by then, so the sender gets no sign of the failure.
                try
                {
                    APLog.Print("TRACE", LogLevel.DETAIL, "[WCF] SvCamAutoMoveNtyEvent() ");
                    APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                    //ﾌﾙｴﾘｱモード
                    FromMain.ImageAreaUC.AreaModeType mode = (FromMain.ImageAreaUC.AreaModeType)data.areaMode;
                    //選択エリア
                    int pos = data.selectArea;

                    //引数に正しい値が渡された場合、
                    if ((mode >= 0) && (pos >= 0))
                    {
                        //入力パラメータを子画面レイアウト番号に変換し
                        int n = FullAreaNoToChildLayoutNo(mode, pos);

                        //ﾌﾙｴﾘｱNoが正しい場合下記処理する。
                        if (n != -1)
                        {
                            // The switch is reached only when the mode and the position are both
                            // non-negative and the conversion did not give -1. For example,
                            // data.selectArea = -1 skips every case, and only the START and END
                            // lines are logged. Each case passes n, the child layout number, to
                            // the image area instead of the raw position from the notice.
                            switch (type)
                            {
                                //フリック移動用ノードリストにセットしたノードに移動するノード通知
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_FLICK_MOVE_LIST:
                                    //ﾏｰｶﾓｰﾄﾞ対象エリア＋オートトラック設定=ONの場合
                                    if ((uiaImageArea.ImageCount <= uiaImageArea.MarkerModeArea)
                                        && (uiaImageArea.GetAutoTrackSetting() == 1))
                                    {
                                        //ﾏｰｶ中心ｵｰﾄﾄﾗｯｸ用ｺﾏｰﾝﾄﾞ(停止ﾎﾟｼﾞｼｮﾆﾝｸﾞ即時実行)の内部ｺﾏｰﾝﾄﾞ実行
                                        if (uiaImageArea.GetMarkerMode(n) == 1
                                           && uiaImageArea.SelectAreaElectronicZoom == FromMain.ImageAreaUC.ElectronicZoomType.OneTimes)
                                        {
                                            //タイマインスタンス［手動ロックオン要求通知待ちタイマ］の開始処理を実行する。
                                            uiaImageArea.OperatesCameraManualLockOnCenter(n);
                                        }
                                        //オートトラックコマンド実行
                                        else
                                        {
                                            //オートトラック開始あるいは停止
                                            uiaImageArea.OperatesCameraAutoAutoTrack(n);
                                        }

                                        //操作ログ出力
                                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true);
                                    }
                                    //ﾌﾙｴﾘｱ/ﾑｰﾋﾞﾝｸﾞ以降のﾏｰｶﾓｰﾄﾞ/ｵｰﾄﾄﾗｯｸ設定=OFFの場合
                                    else
                                    {
                                        //フォーカスオートコマンド実行
                                        uiaImageArea.OperatesCameraFocusAuto(n);

                                        //操作ログ出力
                                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true);
                                    }
                                    // The list case has the same auto-track branch as the next
                                    // case but adds a fallback. If ImageCount is greater than
                                    // MarkerModeArea, or the auto-track setting is not 1, it runs
                                    // focus auto and writes the focus-auto operation log instead.
                                    break;

                                //フリック移動用ノードリストにセットしたノードにオートトラックで移動
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_FLICK_MOVE_AUTO_TRACK:
                                    // Marker-centred lock-on is used only when area n is in marker
                                    // mode 1 and the electronic zoom is OneTimes. Otherwise the
                                    // auto-track command is sent. For example, the same area at a
                                    // zoom other than OneTimes goes to
                                    // OperatesCameraAutoAutoTrack.
                                    if ((uiaImageArea.ImageCount <= uiaImageArea.MarkerModeArea) && (uiaImageArea.GetAutoTrackSetting() == 1))
                                    {
                                        //ﾏｰｶ中心ｵｰﾄﾄﾗｯｸ用ｺﾏｰﾝﾄﾞ(停止ﾎﾟｼﾞｼｮﾆﾝｸﾞ即時実行)の内部ｺﾏｰﾝﾄﾞ実行
                                        if (uiaImageArea.GetMarkerMode(n) == 1
                                           && uiaImageArea.SelectAreaElectronicZoom == FromMain.ImageAreaUC.ElectronicZoomType.OneTimes)
                                        {
                                            //タイマインスタンス［手動ロックオン要求通知待ちタイマ］の開始処理を実行する。
                                            uiaImageArea.OperatesCameraManualLockOnCenter(n);
                                        }
                                        //オートトラックコマンド実行
                                        else
                                        {
                                            //オートトラック開始あるいは停止
                                            uiaImageArea.OperatesCameraAutoAutoTrack(n);
                                        }

                                        //操作ログ出力
                                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true);
                                    }
                                    // This case has no fallback. When the ImageCount or auto-track
                                    // test fails, no command is sent and no operation log is
                                    // written.
                                    break;

                                //フリック移動用ノードリストにセットしたノードにフォーカスオートで移動
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_FLICK_MOVE_FOCUS_AUTO:
                                    //フォーカスオートコマンド実行
                                    uiaImageArea.OperatesCameraFocusAuto(n);

                                    //操作ログ出力
                                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true);
                                    // Focus auto is sent whatever the marker-mode and auto-track
                                    // settings are, and the same focus-auto operation log as the
                                    // list fallback is written.
                                    break;

                                //テレスコ、IP Box、人物画像検索ﾌﾘｯｸ移動
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_MOVE_FLICK:
                                    //オートトラックコマンド実行
                                    uiaImageArea.OperatesCameraAutoAutoTrack(n);
                                    // Unlike the flick cases above, this case sends auto track
                                    // without testing ImageCount, the auto-track setting or marker
                                    // mode, and it writes no operation log.
                                    break;

                                //AI Bird View検索画面(一致度バーの近似の写真リスト画面)ﾌﾘｯｸ移動
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_MOVE_FLICK_SIMILAR:
                                    //オートパン、オートズームを開始する
                                    if (uiaImageArea.OperatesCameraAutoStart(n))
                                    {
                                        //エラーメッセージ表示Timer起動
                                        _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                                        // The timer's message is driven by a true result from
                                        // OperatesCameraAutoStart. Both message keys are stored in
                                        // fields before the timer starts, so they are in place
                                        // when it first ticks.
                                        _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                                        // The interval is in milliseconds, so the message path
                                        // begins about 100 ms after this handler returns instead
                                        // of inside it.
                                        msgTimerstillErrorMessage.Interval = 100;
                                        msgTimerstillErrorMessage.Start();
                                    }
                                    break;

                                //自動プリセットパトロール
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_MOVE_AUTO_PRSETSEQUENCE:
                                    //オートパン、オートズームを開始する
                                    if (uiaImageArea.OperatesCameraAutoPresetSequence(n))
                                    {
                                        //エラーメッセージ表示Timer起動
                                        _stillErrorMessageCaption = "MF_MSG_AUTOMODE_ERR";
                                        // The preset-sequence case uses the same caption key, text
                                        // key, interval and timer as the similar-flick case, so
                                        // both failures look the same to the user.
                                        _stillErrorMessageText = "MF_MSG_FISHEYEDECODE_AUTOMODE_ERR";
                                        msgTimerstillErrorMessage.Interval = 100;
                                        msgTimerstillErrorMessage.Start();
                                    }
                                    break;

                                //自動パン、オートズーム中の自動並べ替え
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_SORT_REQ:
                                    //自動並べ替え停止処理を実行
                                    //自動並べ替え停止処理を実行(オートトラックも停止)
                                    uiaImageArea.OperatesCameraAutoSort(n);
                                    // Auto sort takes the converted layout number n, as the
                                    // single-area commands above do.
                                    break;

                                //自動パン、オートズーム中のらくらくパトロール
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_RAKURAKU_PATROL_REQ:
                                    // The standard rakuraku patrol request also uses n. The three
                                    // variants below do not.
                                    uiaImageArea.OperatesCameraAutoPatrol(n);
                                    break;

                                //自動パン、オートズーム中のらくらくパトロール(推し優先ﾓｰﾄﾞ)
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_RAKURAKU_PATROL_OSHI:
                                    // The patrol variants pass uiaImageArea.SelectPositon instead
                                    // of n, so the notice's area only decides whether the call is
                                    // made. The second argument is 2 here, and 3 and 4 in the next
                                    // two cases, which sets the variant apart.
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon,
                                        2);
                                    break;

                                //自動パン、オートズーム中のらくらくパトロール(別位置優先ﾓｰﾄﾞ)
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_RAKURAKU_PATROL_BETSUICHI:
                                    // This variant uses the same SelectPositon target as the one
                                    // above and differs only in the value 3.
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon,
                                        3);
                                    break;

                                //自動パン、オートズーム中のらくらくパトロール(等間隔優先ﾓｰﾄﾞ)
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_RAKURAKU_PATROL_TOKANNKAKU:
                                    // This variant again targets SelectPositon and differs only in
                                    // the value 4.
                                    uiaImageArea.OperatesCameraAutoPatrolExtend(uiaImageArea.SelectPositon,
                                        4);
                                    break;

                                //自動パン、オートズーム中の自動パトロール
                                case Data.SvCamAutoMoveNtyData.MoveType.SV_CAM_AUTO_PATROL_REQ:
                                    //自動パトロール停止処理を実行
                                    //「自動パトロール停止処理」を実行(オートトラックも停止)
                                    uiaImageArea.OperatesCameraAutoEnd(n);
                                    // An auto-patrol request is handled by OperatesCameraAutoEnd
                                    // on area n, not by a patrol start method.
                                    break;
                                // An unknown move type does nothing, but the START and END trace
                                // lines are still written.
                                default:
                                    break;
                            }
                        }
                    }
                    // The END line is written only when nothing threw. On an exception, only the
                    // ERROR line from the catch appears.
                    APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception e)
                {
                    // The message carries only e.Message, so the stack trace and the notice type
                    // are not in the log.
                    APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvCamAutoMoveNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// フォーカスNear又はFar停止要求によるフォーカスNear又はFar停止通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamFocusNtyEvent(Data.SvCamFocusNtyData.FocusType type, Data.SvCamFocusNtyData data)
        {
            // Unlike the zoom and auto-move handlers, the queued delegate below does not call
            // RnoteOverLIVEIP a second time.
            APLog.RnoteOverLIVEIP();

            // Like the zoom and auto-move notices, this handler is marshalled through
            // BeginInvoke, so the focus commands run on the UI thread.
            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
            // This has the same mode, position and layout-number checks as the auto-move handler,
            // so bad input is ignored without an error log.
            try
            {
                APLog.Print("TRACE", LogLevel.DETAIL, "[WCF] SvCamFocusNtyEvent() ");
                APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                //ﾌﾙｴﾘｱモード
                FromMain.ImageAreaUC.AreaModeType mode = (FromMain.ImageAreaUC.AreaModeType)data.areaMode;
                //選択エリア
                int pos = data.selectArea;

                //引数に正しい値が渡された場合、
                if ((mode >= 0) && (pos >= 0))
                {
                    //入力パラメータを子画面レイアウト番号に変換し
                    int n = FullAreaNoToChildLayoutNo(mode, pos);

                    //ﾌﾙｴﾘｱNoが正しい場合下記処理する。
                    if (n != -1)
                    {
                        // The NEAR and FAR cases start focus movement, and the stop case ends it.
                        // A caller that sends a start is expected to send
                        // SV_CAM_FOCUS_FAR_NEAR_STOP for the same area later.
                        switch (type)
                        {
                            //フォーカスAUTO
                            case Data.SvCamFocusNtyData.FocusType.SV_CAM_FOCUS_AUTO:
                                //フォーカスオートコマンド実行
                                uiaImageArea.OperatesCameraFocusAuto(n);
                                // Focus auto here is the same call that the auto-move handler
                                // makes for its focus-auto cases.
                                break;

                            //フォーカスNEAR
                            case Data.SvCamFocusNtyData.FocusType.SV_CAM_FOCUS_NEAR_STRAT:
                                //フォーカス操作（フォーカスNEAR開始）のタイマ開始処理を実行する
                                uiaImageArea.OperatesCameraFocusNear(n);
                                // NEAR start goes to OperatesCameraFocusNear for area n. It is
                                // matched with the shared stop case below.
                                break;

                                //フォーカスFAR
                            case Data.SvCamFocusNtyData.FocusType.SV_CAM_FOCUS_FAR_START:
                                //フォーカス操作（フォーカスFAR開始）のタイマ開始処理を実行する
                                uiaImageArea.OperatesCameraFocusFar(n);
                                // FAR start goes to OperatesCameraFocusFar, and it too ends only
                                // through the shared stop case.
                                break;

                                //フォーカスNEAR或はフォーカスFAR停止要求によるフォーカスNEAR或はフォーカスFAR停止通知
                            case Data.SvCamFocusNtyData.FocusType.SV_CAM_FOCUS_FAR_NEAR_STOP:
                                //フォーカス操作（フォーカスFAR/NEAR停止）のタイマ開始処理を実行する
                                uiaImageArea.OperatesCameraFocusEnd(n);
                                // NEAR and FAR share one stop type, so the notice does not say
                                // which direction is being stopped. OperatesCameraFocusEnd is
                                // called either way.
                                break;

                            // Any other focus type is ignored.
                            default:
                                break;
                        }
                    }
                }

                // As in the other camera handlers, END is logged only on the success path.
                APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (System.Exception e)
            {
                // Exceptions are swallowed after logging. Because this runs after BeginInvoke
                // has returned, the caller still sees a normal return.
                APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvCamFocusNtyEvent()" + e.Message);
            }
            }));
        }

        /// <summary>
        /// ズームMINUS或はPLUS停止要求によるズームMINUS或はPLUS停止通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamZoomNtyEvent(Data.SvCamZoomNtyData.ZoomType type, Data.SvCamZoomNtyData data)
        {
            // This is recorded on the caller's thread before the work is queued to the UI thread.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again once the UI thread takes up the queued delegate.
                APLog.RnoteOverLIVEIP();

                // Any exception from the conversion or the zoom calls is caught below and logged.
                try
                {
                    // The TRACE line is written at DETAIL level before the START line, as in the
                    // other camera handlers.
                    APLog.Print("TRACE", LogLevel.DETAIL, "[WCF] SvCamZoomNtyEvent() ");
                    // START is written only once the delegate runs on the UI thread, not when the
                    // notice arrives.
                    APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                    //ﾌﾙｴﾘｱモード
                    FromMain.ImageAreaUC.AreaModeType mode = (FromMain.ImageAreaUC.AreaModeType)data.areaMode;
                    //選択エリア
                    int pos = data.selectArea;

                    //引数に正しい値が渡された場合、
                    if ((mode >= 0) && (pos >= 0))
                    {
                        //入力パラメータを子画面レイアウト番号に変換し
                        int n = FullAreaNoToChildLayoutNo(mode, pos);

                        //ﾌﾙｴﾘｱNoが正しい場合下記処理する。
                        if (n != -1)
                        {
                            // The zoom types follow the focus pattern: MINUS or PLUS starts
                            // zooming, END stops it, and RESET is a separate one-shot request.
                            switch (type)
                            {
                                //ズームMINUS
                                case Data.SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_MINUS:
                                    //ズーム操作（ズームMINUS）のタイマ開始処理を実行する
                                    uiaImageArea.OperatesCameraZoomMinus(n, false);
                                    // MINUS and PLUS both pass false as the second argument to
                                    // their zoom methods.
                                    break;

                                //ズームPLUS
                                case Data.SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_PLUS:
                                    //ズーム操作（ズームPLUS）のタイマ開始処理を実行する
                                    uiaImageArea.OperatesCameraZoomPlus(n, false);
                                    // PLUS is the counterpart of MINUS and stops through the same
                                    // SV_CAM_ZOOM_END notice.
                                    break;

                                //ズームMINUS或はPLUS停止要求によるズームMINUS或はPLUS停止通知
                                case Data.SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_END:
                                    //ズーム操作（ズームMINUS/PLUS停止）のタイマ開始処理を実行する
                                    uiaImageArea.OperatesCameraZoomEnd(n);
                                    // One END type stops either direction, just as the focus
                                    // handler has one shared stop type.
                                    break;

                                //ズームRESET
                                case Data.SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_RESET:
                                    //タイマインスタンス［ズーム操作（ズームRESET）］の開始処理を実行する。
                                    uiaImageArea.OperatesCameraZoomReset(n);
                                    // RESET needs no matching stop notice.
                                    break;
                                // Unknown zoom types are ignored without logging.
                                default:
                                    break;
                            }
                        }
                    }
                    // The END line is skipped when an exception was thrown.
                    APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception e)
                {
                    // Only e.Message is logged, and the exception is not passed back to the
                    // sender.
                    APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvCamZoomNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// シーケンスタイマ設定通知
        /// </summary>
        /// <param name="tabId"></param>
        public void SvSetSequenceTimerNtyEvent(int tabId)
        {
            // The index is tested on the caller's thread before anything is queued. Any instance
            // whose _LiveMonitorIPIdx is not 0 drops the notice without logging it.
            APLog.RnoteOverLIVEIP();

            //先頭のLIVE画面の場合のみ通知する
            if (_LiveMonitorIPIdx == 0)
            {
                //UIスレッドからコールされるのを保証する
                BeginInvoke((Action)(() =>
                {
                    // This is recorded again when the delegate runs on the UI thread.
                    APLog.RnoteOverLIVEIP();

                    // This handler has no try/catch of its own.
                    APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");
                    // The sequence arrow is logged once before the loop, not once for each client.
                    APLog.SeqArrowLiveIpToOpe("ClSetSequenceTimerNty");
                    // Clients are called one after another on the UI thread, in the order
                    // Server.ServerImpl.Clients lists them. There is no per-client catch in this
                    // loop.
                    foreach (Client.IClient client in Server.ServerImpl.Clients)
                    {
                        // Each client receives the same tabId that arrived with the notice.
                        client.ClSetSequenceTimerNty(tabId);
                    }
                    APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
                }));
            }
        }

        /// <summary>
        /// 外部要求による排他制御の終了通知を送信
        /// </summary>
        public void SvEndExclusionCtlExternalNtyEvent()
        {
            // The exclusion-end notices return at once. All of their work is queued to the UI
            // thread and then passed to a new thread.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again on the UI thread before the forwarding thread is created.
                APLog.RnoteOverLIVEIP();

                // START is logged on the UI thread, before the forwarding thread exists.
                APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                // The client calls run on a new thread so the UI thread returns at once instead of
                // waiting for each connected station in turn. Clients are called one after another
                // in the order of Server.ServerImpl.Clients. An exception from one client is
                // logged and the remaining clients are still called.
                var thread = new Thread(() =>
                {
                    // The sequence arrow is logged on the new thread, so it can appear after the
                    // END line below.
                    APLog.SeqArrowLiveIpToOpe("★SvEndExclusionCtlExternalNtyEvent");
                    // The client collection is read on the new thread, not on the UI thread, so a
                    // client added or removed in between may or may not be included.
                    foreach (Client.IClient client in Server.ServerImpl.Clients)
                    {
                        try
                        {
                            // Each client is called inside its own try, so a failure for one
                            // client does not stop the rest.
                            client.ClEndExclusionCtlExternalNty();
                        }
                        catch (System.Exception e)
                        {
                            // The error text names this handler and holds only the exception
                            // message.
                            APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvEndExclusionCtlExternalNtyEvent()" + e.Message);
                        }
                    }
                });
                // Start is called once. The handler does not wait for the thread, so the UI thread
                // goes on straight away.
                thread.Start();
                // END is logged right after the thread starts, so it does not mean any client has
                // been notified yet.
                APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>
        /// GUI操作で排他を開始したクライアントから
        /// 排他終了が通知されたことを受信して、さらに他Equipmentに通知する
        /// </summary>
        public void SvEndExclusionCtlGuiNtyEvent()
        {
            // This handler works like the external exclusion-end notice above but calls
            // ClEndExclusionCtlGuiNty on each client.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again on the UI thread.
                APLog.RnoteOverLIVEIP();

                // START is logged before the forwarding thread is created.
                APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                // Clients are notified on a new thread, one at a time, and each call has its own
                // catch.
                var thread = new Thread(() =>
                {
                    // The arrow is logged from the forwarding thread.
                    APLog.SeqArrowLiveIpToOpe("★SvEndExclusionCtlGuiNtyEvent");
                    // The client list is enumerated when the new thread runs, not when the notice
                    // was received.
                    foreach (Client.IClient client in Server.ServerImpl.Clients)
                    {
                        try
                        {
                            // A failure here is logged and the loop moves on to the next client.
                            client.ClEndExclusionCtlGuiNty();
                        }
                        catch (Exception ex)
                        {
                            // This error line names the client method, not this handler.
                            APLog.Print("TRACE", LogLevel.ERROR, "[WCF] ClEndExclusionCtlGuiNty()" + ex.Message);
                        }
                    }
                });
                // The thread is started but not joined.
                thread.Start();
                // END is logged as soon as the thread has started.
                APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>
        /// StartImagePicking以外のイベントから排他を開始したクライアントから
        /// イベント側から要求を出して完了したことを受けて、さらに他Equipmentに通知する
        /// </summary>
        public void SvEndExclusionCtlEventNtyEvent()
        {
            // This is the third exclusion-end variant, with the same threading and error handling
            // as the GUI and external ones.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again on the UI thread.
                APLog.RnoteOverLIVEIP();

                // START is logged on the UI thread.
                APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                // A new thread forwards ClEndExclusionCtlEventNty to every client in list order.
                var thread = new Thread(() =>
                {
                    // The arrow is logged from the forwarding thread.
                    APLog.SeqArrowLiveIpToOpe("★SvEndExclusionCtlEventNtyEvent");
                    // The list is read on the forwarding thread.
                    foreach (Client.IClient client in Server.ServerImpl.Clients)
                    {
                        try
                        {
                            // Each client call is wrapped in its own catch, so one client's
                            // failure does not affect the others.
                            client.ClEndExclusionCtlEventNty();
                        }
                        catch (Exception ex)
                        {
                            // The error line names the client method that failed.
                            APLog.Print("TRACE", LogLevel.ERROR, "[WCF] ClEndExclusionCtlEventNty()" + ex.Message);
                        }
                    }
                });
                // The thread is started and not waited for.
                thread.Start();
                // END does not wait for the clients to be notified.
                APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }
        #endregion

        #region server

        /// <summary>
        /// ｺﾝﾃﾅﾒﾆｭ・ｺﾝﾃﾅﾒﾆｭｽﾄﾘｯﾌﾟを閉じる通知
        /// </summary>
        public void SvCloseContextMenuNtyEvent()
        {
            // This is recorded on the caller's thread before the close is queued.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again when the UI thread runs the delegate.
                APLog.RnoteOverLIVEIP();

                // If uiaImageArea.ContextMenuStrip is null, the NullReferenceException from Close
                // is caught and logged like any other error.
                try
                {
                    // The TRACE line is written before the START line.
                    APLog.Print("TRACE", LogLevel.DETAIL, "[WCF] SvCloseContextMenuNtyEvent() ");
                    // START is logged inside the UI-thread delegate.
                    APLog.Print("WCF   ←", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " START");

                    //ｺﾝﾃｷｽﾄﾒﾆｭｰのｽﾄﾘｯﾌﾟを閉じる
                    uiaImageArea.ContextMenuStrip.Close();

                    // END is logged only if closing the strip did not throw.
                    APLog.Print("WCF   　", LogLevel.DETAIL, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception e)
                {
                    // Only the message is logged.
                    APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvCloseContextMenuNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// 記録映像表示領域再描画通知(FMからのCALLBACK)
        /// </summary>
        /// <param name="val"></param>
        public void SvAreaImageNtyEvent(bool val)
        {
            // This handler has no BeginInvoke of its own. The call below runs on whatever thread
            // delivered the notice.
            APLog.RnoteOverLIVEIP();

            // The START and END lines here wrap the forwarded call.
            APLog.Print("WCF   ←", LogLevel.DETAIL, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");
            // 子画面数が変更されていても、レイアウト変更前のものは表示させない。
            SvAreaRefleshNtyEvent(val);
            // END is logged after SvAreaRefleshNtyEvent returns. No exception is caught here, so
            // one from that call reaches this handler's caller.
            APLog.Print("WCF   　", LogLevel.DETAIL, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>
        /// ﾌﾙｴﾘｱ停止要求通知
        /// </summary>
        /// <param name="val"></param>
        /// <param name="isClose"></param>
        public void SvStopAllAreaNtyEvent(int val, bool isClose)
        {
            // This is recorded on the caller's thread before the stop is queued.
            APLog.RnoteOverLIVEIP();

            //UIスレッドからコールされるのを保証する
            BeginInvoke((Action)(() =>
            {
                // This is recorded again on the UI thread.
                APLog.RnoteOverLIVEIP();

                // The try covers both the mode test and StopAllArea. The finally below runs
                // whether they succeed or throw.
                try
                {
                    // The raw val is logged, so it can be checked against the mode chosen below.
                    APLog.Print("TRACE", LogLevel.DETAIL, "[WCF] StopAllAreaNotifyEvent() " + val);
                    // START is logged after the TRACE line that carries val.
                    APLog.Print("WCF   ←", LogLevel.DETAIL, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");
                    // A positive val names a target mode. Zero or a negative value stops all areas
                    // without any comparison.
                    if (val > 0)
                    {
                        // The value is cast to the main mode type first and then mapped to its IP
                        // counterpart. The comparison is made against that mapped value.
                        FromMain.ImageAreaUC.AreaModeType nowmode = (FromMain.ImageAreaUC.AreaModeType)val;
                        // For example, if the mapped mode equals uiaImageArea.AreaMode, nothing is
                        // stopped. If it differs, every area is stopped.
                        FromMain.ImageAreaUC.AreaModeType nextmode = AreaModeToAreaModeIP(nowmode);
                        //現状態とショートカットキーで指示された状態が異なる時に全画面を停止させる。
                        if (uiaImageArea.AreaMode != nextmode)
                        {
                            //全画面停止実行
                            uiaImageArea.StopAllArea();
                        }
                    }
                    else
                    {
                        //全画面停止実行
                        uiaImageArea.StopAllArea();
                    }
                    // END is logged only when the stop path did not throw.
                    APLog.Print("WCF   　", LogLevel.DETAIL, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception e)
                {
                    // A failure in the stop step is logged here, and the close in the finally
                    // block still runs.
                    APLog.Print("TRACE", LogLevel.ERROR, "[WCF] SvStopAllAreaNtyEvent()" + e.Message);
                }
                finally
                {
                    // isClose is checked in finally, so the form closes even if stopping the areas
                    // threw.
                    if (isClose)
                    {
                        // The close is logged at WARN level, which makes it stand out from the
                        // DETAIL trace lines.
                        APLog.Print("TRACE", LogLevel.WARN, "[WCF] SvStopAllAreaNtyEvent() Process end.");
                        // Close runs inside the UI-thread delegate, after the stop step, so the
                        // areas are handled before the form shuts.
                        Close();
                    }
                }
            }));
        }

        #endregion
    }
    #endregion
}
