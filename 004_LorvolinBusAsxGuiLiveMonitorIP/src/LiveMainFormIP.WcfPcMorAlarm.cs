/*
 * Handles WCF notifications from the main application and applies them to the `uiaImageArea`
 * control and the form's menus. The PCMOR and fisheye checks, the live alarm and the context-menu
 * switch are posted to the form's UI thread with `BeginInvoke`. The sequence-state,
 * live-monitor-state and SD-recording handlers run on the thread that calls them. Check results go
 * back through the `MainAPRemoteObject` client's `NotifyMessageReturn`, but only while
 * `RemoteObjectManager` reports that client as registered. Every handler logs START and END and
 * catches exceptions, logging only their message and never rethrowing.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LIVE IP画面
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region [メソッド]
        #region [WCF通知受信時の処理]
        /// <summary>
        /// PcMorFlagチェック依頼通知受信処理
        /// </summary>
        /// <param name="type">処理内容</param>
        /// <param name="data">通知データ</param>
        public void SvMorPcNtyEvent(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // BeginInvoke queues the work on the form's UI thread and returns at once, so the WCF
            // caller never waits for the checks or sees their exceptions; those are caught by the
            // try inside the posted action.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvMorPcNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");
                    // A type with no case here does nothing beyond the START and END log lines.
                    switch (type)
                    {
                        case SvMorPcNtyData.MorPcType.eCheckPcMorFlag:
                            //データ有無チェック
                            if (data != null)
                            {
                                //PCMORチェック有効無効変更
                                IVideoActiveX accessCamera;
                                // The flag is stored on the image area before anything else, and
                                // the condition checks further down read it back through
                                // `uiaImageArea.PCMORCheckFlag`, so they see this same value.
                                bool WkPcMorFlag = data.pcMorFlag;

                                uiaImageArea.PCMORCheckFlag = WkPcMorFlag;
                                // `areaNoList` may be null; both loops below are guarded, and a
                                // null list means no play restart, no PCMOR run and no result
                                // messages.
                                int[] areaNoList = uiaImageArea.GetAreaNo(uiaImageArea.AreaMode);

                                //enableCheckTrueの場合
                                if (WkPcMorFlag && areaNoList != null)
                                {
                                    // 撮像停止状態の場合、プレイモード切り替え
                                    foreach (int areaNo in areaNoList)
                                    {
                                        // Only the first paused area found triggers a restart:
                                        // `StartPlay`, clearing the stream-check flags and the
                                        // image wait all happen once, and `break` ends the search.
                                        // The wait is a `Thread.Sleep` on the UI thread, so the
                                        // form does not repaint until it ends.
                                        if (uiaImageArea.CheckPlayStatusPausing(uiaImageArea.AreaImageData[areaNo].imageInfo.equipmentID))
                                        {
                                            uiaImageArea.StartPlay();      // 撮像状態変更
                                            ClearStreamCheckedFlag();      // ストリームチェックフラグをクリア
                                            Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);  //画像取得待ち
                                            break;
                                        }
                                    }
                                }

                                #region [PCMOR]
                                // PCMORチェック処理
                                Dictionary<int, List<int>> noCameraList = new Dictionary<int, List<int>>();
                                // All three keys are created up front so the Add and Count calls
                                // below cannot hit a missing key. Key 0 collects areas whose
                                // `StartPCMOR` result was not 0, key 1 areas failing the image
                                // format condition, and key 2 areas failing the resolution
                                // condition.
                                noCameraList.Add(0, new List<int>());
                                noCameraList.Add(1, new List<int>());
                                noCameraList.Add(2, new List<int>());
                                if (areaNoList != null)
                                {
                                    // `CheckCroppingAreaEnable` returns the area's camera through
                                    // the out parameter. An area for which it gives null is
                                    // skipped entirely and appears in no list.
                                    foreach (int areaNo in areaNoList)
                                    {
                                        //PCMOR許可カメラかどうかチェック
                                        uiaImageArea.CheckCroppingAreaEnable(areaNo, out accessCamera);
                                        //カメラが取得できた場合
                                        if (accessCamera != null)
                                        {
                                            //PcMorFlag=true、カメラは紐づいている場合
                                            if (uiaImageArea.PCMORCheckFlag)
                                            {
                                                //PCMOR実施条件１An：「画像フォーマットX」かどうかをチェックする
                                                if (!PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(accessCamera))
                                                {
                                                    // A format failure ends the work for this area:
                                                    // `continue` skips the resolution check and
                                                    // `StartPCMOR`, so such an area appears only in list
                                                    // 1.
                                                    noCameraList[1].Add(areaNo);
                                                    continue;
                                                }
                                                //PCMOR実施条件２An：分解能がXかどうかをチェックする
                                                if (!PCMORComponent.Instance.CheckPCMORConditionFromResolution(accessCamera))
                                                {
                                                    // A resolution failure has no `continue`, so
                                                    // `StartPCMOR` still runs and the area can also land
                                                    // in list 0. Example: with the flag set, area 3
                                                    // fails the format check and area 5 fails resolution
                                                    // with a `StartPCMOR` result of 1, giving list1=[3],
                                                    // list2=[5] and list0=[5]. With the flag cleared,
                                                    // both checks are skipped and `StartPCMOR` runs for
                                                    // every area that has a camera.
                                                    noCameraList[2].Add(areaNo);
                                                }
                                            }
                                            //PCMORシミュレーションを実施
                                            int result = uiaImageArea.StartPCMOR(accessCamera, accessCamera.CameraId);
                                            //戻り値が成功以外（未実施か実施失敗）の場合、noCameraListに追加
                                            if (result != 0)
                                            {
                                                // Any nonzero return counts, so areas where PCMOR
                                                // was not run and areas where it failed are reported
                                                // together.
                                                noCameraList[0].Add(areaNo);
                                            }
                                        }
                                    }
                                }
                                //NGリストが０以上は結果表示処理
                                if (noCameraList[0].Count > 0)
                                {
                                    // Up to three separate `PcMorResult` messages are sent, in the
                                    // order 0, 1, 2. The second argument tells which list the
                                    // message carries and the last carries its area numbers. An
                                    // empty list sends nothing, and when the remote client is not
                                    // registered the result is not delivered.
                                    ReturnInfo inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.PcMorResult, 0, 0, null, noCameraList[0].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                    }
                                }
                                
                                // The same message shape as above, with 1 marking areas that
                                // failed the image format condition.
                                if (noCameraList[1].Count > 0)
                                {
                                    ReturnInfo inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.PcMorResult, 1, 0, null, noCameraList[1].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                    }
                                }

                                // The same message shape again, with 2 marking areas that failed
                                // the resolution condition.
                                if (noCameraList[2].Count > 0)
                                {
                                    ReturnInfo inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.PcMorResult, 2, 0, null, noCameraList[2].ToArray());
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                    }
                                }
                                #endregion
                            }
                            break;

                        case SvMorPcNtyData.MorPcType.eCheckFishEyeAdjust:
                            //データ有無チェック
                            if (data != null)
                            {
                                // Only the null check uses `data`; the answer depends solely on
                                // the fisheye modes of the area at `SelectPositon`.
                                int isDirectAdjust = 0;
                                ImageAreaUC.FishEyeReceiveModeType receiveMode;
                                ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out receiveMode, out decodeMode);
                                // `isDirectAdjust` is 1 only when the receive mode is `FishEye`
                                // and the decode mode is `FishEyeCrop1` or `FishEyeCrop4`; every
                                // other combination gives 0.
                                if (ImageAreaUC.FishEyeReceiveModeType.FishEye == receiveMode)
                                {
                                    if (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                                    {
                                        isDirectAdjust = 1;
                                    }
                                    else
                                    {
                                        isDirectAdjust = 0;
                                    }
                                }
                                else
                                {
                                    isDirectAdjust = 0;
                                }
                                // The answer goes back as a `FishEyeAdjustChedk` message whose
                                // second argument carries the 0 or 1. It is sent only if the
                                // remote client is registered.
                                ReturnInfo inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.FishEyeAdjustChedk, isDirectAdjust, 0, null, null);
                                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                {
                                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                }
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.eCheckMorArea:
                            if (data != null)
                            {
                                ReturnInfo inforet;
                                // Conditions are checked for the single camera in the
                                // notification. The dictionary created here is replaced by the out
                                // argument, and the keys 1 and 2 read below must exist in what
                                // `CheckAreaPCMORCondition` returns.
                                int cameraId = data.cameraId;
                                Dictionary<int, List<int>> noCameraList = new Dictionary<int, List<int>>();
                                // When the check returns true nothing is sent. When it returns
                                // false only lists 1 and 2 are reported; unlike the
                                // eCheckPcMorFlag case, no PCMOR is started and no list 0 message
                                // is sent.
                                if (!uiaImageArea.CheckAreaPCMORCondition(cameraId, out noCameraList))
                                {
                                    //実施条件1を満たしていないカメラがあった場合
                                    if (noCameraList[1].Count > 0)
                                    {
                                        // `inforet` is reused for both messages, and each one is
                                        // built and sent before the next is created.
                                        inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.PcMorResult, 1, 0, null, noCameraList[1].ToArray());
                                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                        {
                                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                        }
                                    }
                                    //実施条件2を満たしていないカメラがあった場合
                                    if (noCameraList[2].Count > 0)
                                    {
                                        inforet = new ReturnInfo((int)ReturnInfo.ReturnMessageType.PcMorResult, 2, 0, null, noCameraList[2].ToArray());
                                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                        {
                                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(inforet);
                                        }
                                    }
                                }
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.eOutPcmorTextInSingleSIL:
                            if (data != null)
                            {
                                //チェック文言設定
                                string culture = SettingData.Instance.Culture;
                                // The text type, camera and position come straight from the
                                // notification; the culture is read from the current settings at
                                // the moment the message arrives.
                                uiaImageArea.PCMORTextDisplay(data.txtType, data.cameraId, data.txtPosition, culture);
                            }
                            break;
                        case SvMorPcNtyData.MorPcType.ePCMORLearningInIP:
                            //データ有無チェック
                            if (data != null)
                            {
                                // Only the camera id from the notification is used here.
                                uiaImageArea.PCMORLearnInitialization(data.cameraId);
                            }
                            break;
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // An exception skips the remaining steps, including any result messages not
                    // yet sent and the END log line.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvMorPcNtyEvent()" + ex.Message);
                }
            }));

        }
        
        /// <summary>
        /// シーケンス(先行部)制御状態通知処理
        /// </summary>
        /// <param name="data">通知データ</param>
        public void SvSequenceStateNtyEvent(SvSequenceStateNtyData data)
        {
            // Unlike the PCMOR handler, this one is not posted with `BeginInvoke`, so the form
            // fields and control properties below are set on whatever thread delivers the
            // notification.
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvSequenceStateNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");

                // シーケンスでない場合
                if (data.statusIndication == false)
                {
                    // When `statusIndication` is false the mode returns to `Live` and sequence
                    // display is turned off. The selection frame is turned back on only when
                    // `m_focusProc` is set, and the full-screen menu item is left as it is.
                    _fullScreenMode = FromMain.ImageAreaUC.PlayStateType.Live;
                    uiaImageArea.Sequence = false;
                    if (m_focusProc)
                    {
                        uiaImageArea.SelectFrame = true;
                    }
                }
                else
                {
                    // In sequence mode the selection frame is hidden and the full-screen menu item
                    // is checked.
                    _fullScreenMode = FromMain.ImageAreaUC.PlayStateType.SequenceLive;
                    uiaImageArea.Sequence = true;
                    uiaImageArea.SelectFrame = false;
                    mnuFullScreenToolStripMenuItem.Checked = true;
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSequenceStateNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// ライブ画像制御状態（先行部)通知処理
        /// </summary>
        /// <param name="data">通知データ</param>
        public void SvLiveMonitorStateNtyEvent(SvLiveMonitorStateNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvLiveMonitorStateNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");

                // The monitor counts and area-mode dictionary are stored first, because
                // `CheckRestartForThinning` runs right after and fills `equipmentId` and
                // `cameraId` through its ref arguments.
                uiaImageArea.LiveMonitorCount = data.monitorCount;
                uiaImageArea.LiveMonitorAreaCount = data.areaCount;
                uiaImageArea.LiveMonitorAreaModeDic = data.liveMonitorAreaModeDic;
                int equipmentId = 0;
                int cameraId = 0;
                //「間引き強弱強制設定機能」が有効になる場合
                if (uiaImageArea.CheckRestartForThinning(ref equipmentId, ref cameraId))
                {
                    //エリア状態が未再生か、他画面上にある場合
                    if (uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Stop || _LiveMonitorIPIdx == 0)
                    {
                        // The restart runs only when the area is stopped or `_LiveMonitorIPIdx` is
                        // 0. It is queued on the UI thread, so it runs after this method has
                        // logged END, and the surrounding try does not cover it.
                        this.BeginInvoke(new Action(() =>
                        {
                            uiaImageArea.DeleteAreaAndRestart(equipmentId, cameraId, false);

                            // `PlayState` is read after `DeleteAreaAndRestart` returns, so
                            // stream-check flags are cleared only if the area is playing once the
                            // restart has been done.
                            if (uiaImageArea.PlayState == FromMain.ImageAreaUC.PlayStateType.Play)
                            {
                                ClearStreamCheckedFlag();      // ストリームチェックフラグをクリア
                            }

                        }));
                    }
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // Only exceptions raised before the restart is queued are logged here.
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvLiveMonitorStateNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// ライブ画像アラーム発報処理
        /// </summary>
        /// <param name="data">通知データ</param>
        public void SvLiveAlarmExecNtyEvent(SvLiveAlarmExecNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvLiveAlarmExecNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");
                    ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;
                    int dispScrNo = 0;
                    int equipmentId = 0;
                    int cameraId = 0;
                    int autoLiveScreenCount = 0;
                    string strMessage = "";

                    // The alarm's area mode, screen number, equipment, camera and message are all
                    // taken from the notification; the defaults above are overwritten before use.
                    areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    dispScrNo = data.dispScrNo;
                    equipmentId = data.equipmentID;
                    cameraId = data.cameraID;
                    strMessage = data.message;

                    ImageAreaUC.ImageInfo wkImageInfo;

                    // From `NormalState`, `GroupState` or `SequenceState` the form switches to
                    // `AlarmState`, clears the focus, sets the parent image count from the alarm's
                    // area mode and closes the popup menu. In any other state, such as an alarm
                    // already showing, it only focuses `dispScrNo`. `maxScrAreaMode` starts as the
                    // alarm's mode but is always replaced before use.
                    ImageAreaUC.AreaModeType maxScrAreaMode = areaMode;

                    // 通常モードの場合
                    if (_monitaStateType == MonitaStateType.NormalState || _monitaStateType == MonitaStateType.GroupState || _monitaStateType == MonitaStateType.SequenceState)
                    {

                        // アラーム状態に遷移する
                        this.ChageMonitaState(MonitaStateType.AlarmState);
                        // フォーカスを解除する
                        uiaImageArea.SelectPositon = 0;
                        // 画面分割数を取得する
                        uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);
                        // 画面右クリックメニューを非表示にする
                        mnuLiveMainPopUp.Close();
                    }
                    else
                    {
                        // アラーム画像対象のエリアをフォーカスする
                        uiaImageArea.SelectPositon = dispScrNo;
                    }

                    // The screen count comes from the system settings, not from the notification.
                    autoLiveScreenCount = _systemSettingModel.AutoLiveScreenCount;

                    // アラーム対象マス表示画面数は 103 or 203 の場合は3とする
                    if (autoLiveScreenCount == 103 || autoLiveScreenCount == 203)
                    {
                        // Settings 103 and 203 are first collapsed to 3 so that the cap and
                        // `judgeDispScrNo` below work with a plain count.
                        autoLiveScreenCount = 3;
                    }

                    // 表示画面数がライブ表示設定画面数以上の場合はライブ表示設定画面数を用いる
                    if (_liveMaxScreenNumber <= autoLiveScreenCount)
                    {
                        // The count is capped at the live maximum. For example, a setting of 16
                        // with a maximum of 9 gives 9, which later selects `NineMode`.
                        autoLiveScreenCount = _liveMaxScreenNumber;
                    }

                    // When `judgeDispScrNo` rejects the screen number for this count, the alarm is
                    // dropped: `return` leaves the posted action before the END log line.
                    if (!judgeDispScrNo(autoLiveScreenCount, dispScrNo))
                    {
                        return;
                    }

                    maxScrAreaMode = ImageAreaUC.AreaModeType.OneMode;

                    // A count of 3 is expanded again using the original setting: 103 becomes 301
                    // (`ThreeAMode`), and anything else becomes 302 (`ThreeBMode`). This includes
                    // 203, and also a setting reduced to 3 by the cap, so a value of 3 never
                    // reaches the switch.
                    if (autoLiveScreenCount == 3)
                    {
                        if (_systemSettingModel.AutoLiveScreenCount == 103)
                        {
                            autoLiveScreenCount = 301;
                        }
                        else
                        {
                            autoLiveScreenCount = 302;
                        }
                    }

                    // A count with no case here, such as 2, 8 or 12, leaves `maxScrAreaMode` at
                    // `OneMode`.
                    switch (autoLiveScreenCount)
                    {
                        case 1:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                        case 201:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.TwoAMode;
                            break;
                        case 202:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.TwoBMode;
                            break;
                        case 301:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                            break;
                        case 302:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            break;
                        case 303:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.ThreeCMode;
                            break;
                        case 4:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourMode;
                            break;
                        case 401:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourAMode;
                            break;
                        case 402:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourBMode;
                            break;
                        case 403:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourCMode;
                            break;
                        case 404:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourDMode;
                            break;
                        case 405:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourEMode;
                            break;
                        case 406:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FourMMode;
                            break;
                        case 5:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FiveMode;
                            break;
                        case 6:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixMode;
                            break;
                        case 601:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixAMode;
                            break;
                        case 602:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        case 603:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixCMode;
                            break;
                        case 7:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SevenMode;
                            break;
                        case 701:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SevenAMode;
                            break;
                        case 9:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.NineMode;
                            break;

                        case 999:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;

                        case 10:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.TenMode;
                            break;
                        case 13:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                            break;
                        case 16:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        case 25:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                            break;
                        case 36:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                            break;
                        case 49:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                            break;
                        case 64:
                            maxScrAreaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                            break;
                    }

                    // アラームのメッセージをセットにし、アラームカメラを１画面表示開始する
                    int physicalAreaIndex = FullAreaNoToChildLayoutNo(maxScrAreaMode, dispScrNo);
                    // A result of -1 means `dispScrNo` has no slot in the layout built from
                    // `maxScrAreaMode`; the alarm is then dropped without the END log line.
                    if (physicalAreaIndex == -1)
                    {
                        return;
                    }

                    // The image info is built from the notification ids, with names, type, channel
                    // and icon type looked up from them. It is marked as a live command and
                    // carries the alarm message.
                    wkImageInfo = new ImageAreaUC.ImageInfo();
                    wkImageInfo.equipmentID = equipmentId;
                    wkImageInfo.equipmentName = GetEquipmentName(equipmentId);
                    wkImageInfo.equipmentType = GetEquipmentType(equipmentId);
                    wkImageInfo.cameraID = cameraId;
                    wkImageInfo.cameraCH = GetCameraCh(cameraId);
                    wkImageInfo.cameraName = GetCameraName(cameraId);
                    wkImageInfo.type = COMMAND_TYPE_LIVE;
                    wkImageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentId, "IconType");
                    wkImageInfo.additionImageInfo.alarmMessage = strMessage;

                    // The alarm camera starts as a single live image in the slot computed above.
                    uiaImageArea.StartLiveSingularImage(wkImageInfo, physicalAreaIndex);

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvLiveAlarmExecNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 操作通常/操作エリア右クリックメニュー指定通知処理
        /// </summary>
        /// <param name="type">処理内容</param>
        public void SvSetContextMenuNtyEvent(SvSetContextMenuNtyData.ContextMenuType type)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvSetContextMenuNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");

                    // 表示メニューを切り替える
                    SvSetContextMenuNtyData.ContextMenuType wkType = type;

                    // `Normal` installs `cmnImageArea`, sets the monitor to `AppLive2` and
                    // unchecks its all-screen item. `Control` installs `mnuPopUp` and sets
                    // `AppLive1`. `ControlCheckClear` only unchecks
                    // `mnuAllScreenToolStripMenuItem` and keeps the menu currently installed.
                    switch (wkType)
                    {
                        case SvSetContextMenuNtyData.ContextMenuType.Normal:
                            uiaImageArea.ContextMenuStrip = cmnImageArea;
                            uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.AppLive2;
                            cmnAllScreenStripMenuItem.Checked = false;
                            break;
                        case SvSetContextMenuNtyData.ContextMenuType.Control:
                            uiaImageArea.ContextMenuStrip = mnuPopUp;
                            uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.AppLive1;
                            break;
                        case SvSetContextMenuNtyData.ContextMenuType.ControlCheckClear:
                            // 「全画面表示」にチェックを入れない
                            this.mnuAllScreenToolStripMenuItem.Checked = false;
                            break;
                    }

                    // For every type, including `ControlCheckClear`, each video control in every
                    // list is given the image area's current menu, so a right-click on a video
                    // shows the same menu as on the area around it.
                    foreach (VideoCtrs aImageList in uiaImageArea.GetVideoCtrList())
                    {
                        foreach (var aWk in aImageList.iVideoActiveX)
                        {
                            aWk.ContextMenuStrip = uiaImageArea.ContextMenuStrip;
                        }
                    }

                    APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSetContextMenuNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// カメラSD記録制御通知処理
        /// </summary>
        /// <param name="type">処理内容</param>
        /// <param name="data">通知データ</param>
        public void SvSdRecordingCtlNtyEvent(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data)
        {
            // This handler is not posted with `BeginInvoke`; the recording calls run on the thread
            // that delivers the notification.
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Normal, "[WCF] SvSdRecordingCtlNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType wkAreaModeType;
                int selectArea;
                // The area mode and selected area are read through the `BaseData` view of `data`.
                wkAreaModeType = (ImageAreaUC.AreaModeType)((BaseData)data).areaMode;
                selectArea = ((BaseData)data).selectArea;
                // Both values must be non-negative; otherwise no slot lookup is made and no
                // recording command is sent.
                if (wkAreaModeType >= 0 && selectArea >= 0)
                {
                    // The area number is mapped to a slot in the child layout for that mode. A
                    // result of -1 means there is no such slot, and the command is then ignored.
                    int physicalAreaIndex = FullAreaNoToChildLayoutNo(wkAreaModeType, selectArea);
                    if (physicalAreaIndex != -1)
                    {
                        // Only `Rec` and `Stop` act on the camera in that slot; any other type
                        // does nothing.
                        switch (type)
                        {
                            case SvSdRecordingCtlNtyData.SdRecordingType.Rec:
                                uiaImageArea.OperatesCameraSDRedcordingStart(physicalAreaIndex);
                                break;
                            case SvSdRecordingCtlNtyData.SdRecordingType.Stop:
                                uiaImageArea.OperatesCameraSDRedcordingStop(physicalAreaIndex);
                                break;
                        }
                    }
                }

                APLog.Print("WCF   \u3000", APLog.LogLevel.Normal, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // An exception is logged with its message only, and the caller is not told that
                // the command failed.
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvSdRecordingCtlNtyEvent()" + ex.Message);
            }
        }

        #endregion [WCF通知受信時の処理]

        #endregion
    }
}
