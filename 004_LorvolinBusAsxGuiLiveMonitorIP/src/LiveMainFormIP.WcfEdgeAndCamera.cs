/*
 * Receives playback, Edge recording, area-selection and camera-control notifications for
 * LiveMainFormIP and turns each one into calls on the image area control uiaImageArea. Handlers
 * that change playback or layout, and the pan/tilt handler, queue their work onto the form's UI
 * thread with BeginInvoke. The privacy, auto back focus, super dynamic, compensation and
 * area-select handlers run on the thread that delivered the callback. Several handlers act only
 * when _LiveMonitorIPIdx is 0. Camera handlers turn the sender's (areaMode, selectArea) pair into
 * a local layout number with FullAreaNoToChildLayoutNo and drop the request when that returns -1.
 * SvPlayContinueStartNtyEvent sets PlayContinueState and SvPlayContinueEndNtyEvent clears it.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    // ******************************************************************* 
    // [WCF用] ISvLiveIPコールバック
    // ******************************************************************* 
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// [WCF] Edge録画制御結果受信
        /// </summary>
        /// <param name="data"></param>
        public void SvEdgeRecordingCtlNtyEvent(SvEdgeRecordingCtlNtyData data)
        {
            // Runs on the calling thread before the work is queued. The lambda below repeats the
            // call once the work runs on the UI thread.
            APLog.RnoteOverLIVEIP();

            // BeginInvoke queues the body onto the UI thread and returns at once, so the caller
            // does not wait for playback control. The try/catch is inside the lambda, so only
            // exceptions raised while the queued body runs are caught and logged.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    // WCF_NTY_TRACE
                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvEdgeRecordingCtlNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Only the instance whose _LiveMonitorIPIdx is 0 acts on this. Other instances
                    // and a null payload just log START and END.
                    if (_LiveMonitorIPIdx == 0 && data != null)
                    {
                        int moveAreaNo = data.areaNo;
                        int ctrlType = data.ctrlType;
                        int directStep = data.directStep;
                        int addSeconds = data.addSeconds;
                        AsDateTime nextPlayTime = null;
                        DateTime tmpPlayTime = data.playTime;
                        // The notification carries summer time as an int. Any nonzero value counts
                        // as true, so 1 or 2 gives true and only 0 gives false.
                        bool isSummerTime = false;
                        if (data.summertime != 0)
                        {
                            isSummerTime = true;
                        }
                        // Combines the raw play time with the sender's time zone and summer-time
                        // flag into an AsDateTime. That value, not the bare DateTime, is what
                        // PlayControlForEdge receives.
                        nextPlayTime = new AsDateTime(data.playTime, data.TimeZone, isSummerTime);
                        // Forwards the target area number, control type, direct step and added
                        // seconds unchanged. This handler does no range checks of its own.
                        this.uiaImageArea.PlayControlForEdge(moveAreaNo, ctrlType, directStep, addSeconds, nextPlayTime);
                    }

                    // Reached only when nothing above threw. If an exception is thrown, the catch
                    // writes an Error entry instead of this END line.
                    APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, and the exception is not rethrown. A
                    // failure here leaves the image area in whatever state it reached before the
                    // throw.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvEdgeRecordingCtlNtyEvent()" + e.Message);
                }
            }));
        }


        /// <summary>
        /// [WCF] Edge録画開始結果受信
        /// </summary>
        /// <param name="data"></param>
        public void SvEdgeRecordingNtyEvent(SvEdgeRecordingNtyData data)
        {
            // Called on the delivering thread. The same call is repeated inside the queued lambda
            // on the UI thread.
            APLog.RnoteOverLIVEIP();

            // All work that touches uiaImageArea is queued onto the UI thread. Exceptions thrown
            // inside the lambda are caught there.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    // WCF_NTY_TRACE
                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvEdgeRecordingNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Defaults to None and is overwritten only when a payload is present and this
                    // is instance 0.
                    SdSearchStatus sdSearchStatus = SdSearchStatus.None; //SD再生状態

                    // Only instance 0 starts Edge playback. Other instances build nothing and only
                    // log.
                    if (_LiveMonitorIPIdx == 0)
                    {
                        // Built before the null check, so with a null payload an empty ImageInfo
                        // is created and then discarded.
                        ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                        if (data != null)
                        {
                            int sdStream = 0;
                            int sdDstType = 0;
                            imageInfo.equipmentID = data.equipmentID;
                            // The equipment name and type are looked up from the incoming
                            // equipmentID rather than taken from the payload. The camera name is
                            // likewise looked up from cameraID.
                            imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
                            imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
                            imageInfo.cameraCH = data.cameraCH;
                            imageInfo.cameraID = data.cameraID;
                            imageInfo.cameraName = GetCameraName(imageInfo.cameraID);
                            // The entry is marked with COMMAND_TYPE_LIVE even though it is passed
                            // to an Edge playback start below.
                            imageInfo.type = COMMAND_TYPE_LIVE;
                            // The icon type is read from EquipmentManager's stored "IconType"
                            // entry for this equipment ID.
                            imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType");
                            // The alarm message is set to an empty string, and getTarget is set to
                            // 0.
                            imageInfo.additionImageInfo.alarmMessage = "";
                            imageInfo.getTarget = 0;
                            AsDateTime searchTime = null;
                            DateTime tmpPlayTime = data.searchTime;
                            bool isSummerTime = false;
                            // Same rule as in the recording-control handler: any nonzero
                            // summertime value means summer time.
                            if (data.summertime != 0)
                            {
                                isSummerTime = true;
                            }
                            // The search start time is built from searchTime, the sender's time
                            // zone and the summer-time flag.
                            searchTime = new AsDateTime(data.searchTime, data.TimeZone, isSummerTime);

                            // The int from the payload is cast straight to SdSearchStatus with no
                            // range check. An out-of-range number still becomes an enum value.
                            sdSearchStatus = (SdSearchStatus)data.sdSearchStatus;
                            sdStream = data.sdStream; //Edgeストリーム
                            sdDstType = data.sdDstType;

                            // The order matters. Every area is stopped, the control is cleared,
                            // and the layout is set to OneMode before
                            // StartPlaySingularImageForEdge runs, so the Edge stream starts on a
                            // fresh OneMode layout and not on top of existing views.
                            this.uiaImageArea.StopAllArea();
                            this.uiaImageArea.Clear();
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            // Passes the built image info, the search time, the SD status, stream
                            // and destination type from the payload, and a constant 0.
                            this.uiaImageArea.StartPlaySingularImageForEdge(imageInfo, searchTime, sdSearchStatus, 0, sdStream, sdDstType);
                        }
                    }


                    APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvEdgeRecordingNtyEvent()" + e.Message);
                }
            }));
        }


        /// <summary>
        /// [WCF] 再生通知受信
        /// </summary>
        /// <param name="data"></param>
        public void SvPlayContinueNtyEvent(SvPlayContinueNtyData data)
        {
            // Unlike the Edge handlers, this handler's logging and checks run on the calling
            // thread. Only the command send below is queued onto the UI thread.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvPlayContinueNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // A null payload skips both the command and the detail log line. START and END are
                // still written.
                if (data != null)
                {
                    int mode = data.playMode;
                    int speed = data.playSpeed;
                    // GetPlayEquipmentID is read on the calling thread, and its value is used only
                    // in the trace line below.
                    int unifiedEquipmentID_Continue = this.uiaImageArea.GetPlayEquipmentID();
                    // -1 in either field means there is nothing to send. For example, mode 2 with
                    // speed -1 sends no command, but the trace line still logs both values.
                    if (mode != -1 && speed != -1)
                    {
                        // mode and speed are captured as locals, so the queued lambda uses the
                        // values from this notification even if another one arrives first.
                        this.BeginInvoke(new Action(() =>
                        {
                            // Runs later on the UI thread, after this method has already logged
                            // END.
                            this.uiaImageArea.SendCommandAfterPlayContinue(mode, speed);
                        }));
                    }

                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "LiveMainFormIP.WndProc.WM_MAIN_P_PLAY_CONTINUE unifiedEquipmentID_Continue = " + unifiedEquipmentID_Continue + " , mode = " + mode + " , speed = " + speed);
                }

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvPlayContinueNtyEvent()" + e.Message);
            }
        }


        /// <summary>
        /// [WCF] 再生通知受信(継続中の受信開始)
        /// </summary>
        public void SvPlayContinueStartNtyEvent()
        {
            // Marks the start of a play-continue sequence. SvPlayContinueEndNtyEvent later sets
            // the flag back to false.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvPlayContinueStartNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Set directly on the calling thread with no BeginInvoke, and set on every
                // instance whatever its _LiveMonitorIPIdx.
                uiaImageArea.PlayContinueState = true;

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvPlayContinueStartNtyEvent()" + e.Message);
            }
        }


        /// <summary>
        /// [WCF] 再生通知受信(継続中の集約)
        /// </summary>
        /// <param name="data"></param>
        public void SvPlayContinueEndNtyEvent(SvPlayContinueEndNtyData data)
        {
            // Ends a play-continue sequence. It applies the final play state and then clears
            // PlayContinueState.
            APLog.RnoteOverLIVEIP();

            // Queued onto the UI thread because it restarts playback in uiaImageArea.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    // WCF_NTY_TRACE
                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvPlayContinueEndNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // data.val is cast to PlayStateType with no null check. A null payload throws
                    // here, the catch logs it, and PlayContinueState keeps its current value.
                    ImageAreaUC.PlayStateType playState = (ImageAreaUC.PlayStateType)data.val;

                    // The default PlayStateType value is applied on every instance. Any other
                    // state is applied only on instance 0.
                    if (playState == default(ImageAreaUC.PlayStateType) || _LiveMonitorIPIdx == 0)
                    {
                        uiaImageArea.PlayState = playState;
                        // Restart runs after PlayState has been assigned, so it works from the new
                        // state. The Play check below reads PlayState after Restart has run.
                        uiaImageArea.Restart();

                        if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            // The stream-checked flags are cleared only when playback has ended up
                            // in Play.
                            this.ClearStreamCheckedFlag();
                        }
                    }

                    // Cleared on every instance, including those that skipped the state update
                    // above. This ends the sequence opened by SvPlayContinueStartNtyEvent.
                    uiaImageArea.PlayContinueState = false;

                    APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvPlayContinueEndNtyEvent()" + e.Message);
                }
            }));
        }



        /// <summary>
        /// [WCF] プライバシーマスク形態受信
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamPrivacyModeNtyEvent(SvCamPrivacyModeNtyData.PrivacyModeType type, SvCamPrivacyModeNtyData data)
        {
            // Runs on the calling thread with no BeginInvoke. A null data throws at the first
            // field read and is caught and logged.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvCamPrivacyModeNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullAreaNo = data.selectArea;
                // Both the area mode and the selected area must be non-negative. For example,
                // selectArea -1 means no area is selected and the request is ignored.
                if ((int)areaMode >= 0 && fullAreaNo >= 0)
                {
                    // Converts the sender's full-screen area number into this window's child
                    // layout number. -1 means the area is not shown here, so nothing is changed.
                    int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (layoutNo != -1)
                    {
                        // Only Start and End are handled. Any other PrivacyModeType value falls
                        // through the switch with no action.
                        switch (type)
                        {
                            case SvCamPrivacyModeNtyData.PrivacyModeType.Start:
                                {
                                    this.uiaImageArea.OperatesCameraPrivacyModeOn(layoutNo);
                                    break;
                                }
                            case SvCamPrivacyModeNtyData.PrivacyModeType.End:
                                {
                                    this.uiaImageArea.OperatesCameraPrivacyModeOff(layoutNo);
                                    break;
                                }
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCamPrivacyModeNtyEvent()" + e.Message);
            }
        }


        /// <summary>
        /// [WCF] LVSD AREA 選択通知受信
        /// ここから、4分割HMIを操作する
        /// </summary>
        /// <param name="data"></param>
        public void SvAreaSelectNtyEvent(SvAreaSelectNtyData data)
        {
            // Keeps this window's focus and selection frame in step with an area selection made in
            // any instance. Runs on the calling thread.
            APLog.RnoteOverLIVEIP();
 
            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvAreaSelectNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    int view_area = data.selectArea;

                    // procIdx names the instance where the selection was made. When it is another
                    // instance, this one gives up focus and its own selection frame.
                    if (data.procIdx != this._LiveMonitorIPIdx)
                    {
                        m_focusProc = false;
                        if (this.uiaImageArea.SelectFrame == true)
                        {
                            // Pan/tilt standby is turned off while SelectFrame is still true, and
                            // only then is the flag cleared.
                            this.uiaImageArea.Asr500PanTiltStandbyOff();
                            this.uiaImageArea.SelectFrame = false;

                            APLog.Print("TRACE", APLog.LogLevel.UserOperation, "LiveMainFormIP.WndProc.WMP_MAIN_P_AREA_SELECT(selectframe=false)");
                        }

                        // Tries to draw the surrounding frame for the remote selection. A return
                        // of -1 means it could not be placed here, so the frame is reset with -1
                        // positions and false.
                        if (AroundFrameInfoSet(areaMode, view_area, 0x00, true, 0) == -1)
                        {
                            this.uiaImageArea.SetAroundFrame(-1, -1, 0x00, false, 0);
                        }
                    }
                    else
                    {
                        // The selection came from this instance, so it takes focus and removes any
                        // surrounding frame.
                        m_focusProc = true;
                        this.uiaImageArea.SetAroundFrame(-1, -1, 0x00, false, 0);
                    }

                    // #95523 顔画像編集機能　決定ボタンをenable(有効)にする
                    if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FMPanel))
                    {
                        IVideoActiveX videoCommand;
                        // Checks the currently selected position. The out parameter is left null
                        // when no video command applies, and in that case nothing is sent.
                        this.uiaImageArea.CheckCroppingAreaEnable(this.uiaImageArea.SelectPositon, out videoCommand);
                        if (videoCommand != null)
                        {
                            // The reply uses the FaceMatching camera type and the video command's
                            // PCMORLearnStat, with 0 and null for the remaining arguments.
                            ReturnInfo newReturnInfo = new ReturnInfo((int)ControllerTcpDataInfo.CameraType.FaceMatching,
                                                                      videoCommand.PCMORLearnStat, 0, null);
                            // The reply is sent only if a client named "MainAPRemoteObject" is
                            // registered. Otherwise it is dropped without logging.
                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(newReturnInfo);
                            }
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvAreaSelectNtyEvent()" + e.Message);
            }
        }



        /// <summary>
        /// [WCF] ASR500自動AF受信
        /// </summary>
        /// <param name="data"></param>
        public void SvCamAutoBackForcusNtyEvent(SvCamAutoBackForcusNtyData data)
        {
            // Runs on the calling thread. The payload is read without a null check, so a null data
            // is caught and logged.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvCamAutoBackForcusNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullAreaNo = data.selectArea;
                // Same guard as the other camera handlers: a negative area mode or selected area
                // ignores the request.
                if ((int)areaMode >= 0 && fullAreaNo >= 0)
                {
                    int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (layoutNo != -1)
                    {
                        // Called only when the area maps to a layout slot in this window. There is
                        // no Start/End variant here.
                        this.uiaImageArea.OperatesCameraAutoBackFocus(layoutNo);
                    }
                }


                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCamAutoBackForcusNtyEvent()" + e.Message);
            }
        }


        /// <summary>
        /// [WCF] スーパーダイナミック形態受信
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamSuperdynamicNtyEvent(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data)
        {
            // Runs on the calling thread. type selects whether super dynamic is switched on or off
            // for the mapped layout slot.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvCamSuperdynamicNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullAreaNo = data.selectArea;
                // Negative area mode or area number means there is no target, and nothing is done.
                if ((int)areaMode >= 0 && fullAreaNo >= 0)
                {
                    int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (layoutNo != -1)
                    {
                        // Only Start and End map to calls. Any other SuperdynamicType value is
                        // ignored.
                        switch (type)
                        {
                            case SvCamSuperdynamicNtyData.SuperdynamicType.Start:
                                {
                                    this.uiaImageArea.OperatesCameraSuperDynamicON(layoutNo);
                                    break;
                                }
                            case SvCamSuperdynamicNtyData.SuperdynamicType.End:
                                {
                                    this.uiaImageArea.OperatesCameraSuperDynamicOFF(layoutNo);
                                    break;
                                }
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCamSuperdynamicNtyEvent()" + e.Message);
            }
        }


        /// <summary>
        /// [WCF] 画質調整受信
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCamCompensationNtyEvent(SvCamCompensationNtyData.CompensationType type, SvCamCompensationNtyData data)
        {
            // Runs on the calling thread. All three compensation actions pass the same
            // data.compensationValue to the image area.
            APLog.RnoteOverLIVEIP();

            try
            {
                // WCF_NTY_TRACE
                APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvCamCompensationNtyEvent() ");

                APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int fullAreaNo = data.selectArea;
                // Same non-negative check, followed by the layout mapping, as the other camera
                // handlers.
                if ((int)areaMode >= 0 && fullAreaNo >= 0)
                {
                    int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                    if (layoutNo != -1)
                    {
                        // MODEON, MODEOFF and CHANGE each call a different OperatesCamera method.
                        // Any other CompensationType value is ignored.
                        switch (type)
                        {
                            case SvCamCompensationNtyData.CompensationType.MODEON:
                                {
                                    this.uiaImageArea.OperatesCameraCompensationOn(layoutNo, data.compensationValue);
                                    break;
                                }
                            case SvCamCompensationNtyData.CompensationType.MODEOFF:
                                {
                                    this.uiaImageArea.OperatesCameraCompensationOff(layoutNo, data.compensationValue);
                                    break;
                                }
                            case SvCamCompensationNtyData.CompensationType.CHANGE:
                                {
                                    this.uiaImageArea.OperatesCameraSetCompensationValue(layoutNo, data.compensationValue);
                                    break;
                                }
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCamCompensationNtyEvent()" + e.Message);
            }
        }



        /// <summary>
        /// [WCF] LIVE D-STEP FF/FR開始結果受信
        /// </summary>
        /// <param name="data"></param>
        public void SvDirectFirstPlayNtyEvent(SvDirectFirstPlayNtyData data)
        {
            // Queues the direct fast-play start onto the UI thread.
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    // WCF_NTY_TRACE
                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvDirectFirstPlayNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    // Any instance other than 0 stops all of its areas and returns at once. The
                    // END log line is therefore not written on those instances.
                    if (_LiveMonitorIPIdx != 0)
                    {
                        uiaImageArea.StopAllArea();
                        return;
                    }

                    if (data != null)
                    {
                        // Only instance 0 with a payload applies the play flags and direct step
                        // through DirectFastPlaySetting.
                        DirectFastPlaySetting(data.playFlags, data.directStep);
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvDirectFirstPlayNtyEvent()" + e.Message);
                }
            }));
        }


        /// <summary>
        /// [WCF] PANTILT受信
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvCtrlerPantiltNtyEvent(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data)
        {
            // Unlike the other camera handlers, pan/tilt work is queued onto the UI thread.
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    // WCF_NTY_TRACE
                    APLog.Print("TRACE", APLog.LogLevel.UserOperation, "[WCF] SvCtrlerPantiltNtyEvent() ");

                    APLog.Print("WCF   ←", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    int fullAreaNo = data.selectArea;
                    // A negative area mode or area number skips the request. Because this check
                    // runs inside the lambda, a null data fails only when the queued body runs,
                    // and the catch there logs it.
                    if ((int)areaMode >= 0 && fullAreaNo >= 0)
                    {
                        int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, fullAreaNo);
                        if (layoutNo != -1)
                        {
                            switch (type)
                            {
                                case SvCtrlerPantiltNtyData.PantiltType.Start:
                                    {
                                        // Start passes pan, tilt, zoom and direct unchanged to the
                                        // controller call for the mapped layout slot.
                                        this.uiaImageArea.ControllerCameraPanTiltStart(layoutNo, data.pan, data.tilt, data.zoom, data.direct);
                                        break;
                                    }
                                case SvCtrlerPantiltNtyData.PantiltType.End:
                                    {
                                        // End needs only the layout slot. Any other PantiltType
                                        // value is ignored.
                                        this.uiaImageArea.ControllerCameraPanTiltEnd(layoutNo);
                                        break;
                                    }
                            }
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.UserOperation, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCtrlerPantiltNtyEvent()" + e.Message);
                }
            }));
        }
    }

}
