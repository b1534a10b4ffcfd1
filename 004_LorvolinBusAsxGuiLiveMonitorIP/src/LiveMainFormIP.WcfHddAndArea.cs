/*
 * Handles notifications and one request that arrive over WCF for the live monitor form, turning
 * each into calls on the image area control uiaImageArea or on form controls. Most handlers queue
 * their work with BeginInvoke so it runs on the form's UI thread, and they return to the caller at
 * once. SvJudgePcMorModeReqEvent, SvSelectCamIdNtyEvent and SvPresetLinkageNtyEvent instead run on
 * the calling thread. Each handler's main work sits in a try/catch that only logs the message. Two
 * fields are shared between handlers: _selectCameraID, written by the camera-selection
 * notification and read by the cropping FRAME case, and _selectPositionChangeRunning, which keeps
 * at most one area-change delegate pending.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// Applies one playback or recording command to uiaImageArea on the UI thread; data is only
        /// read for the jump and update-interval commands, which take their value from data.IParam.
        /// </summary>
        public void SvHddCommandNtyEvent(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // BeginInvoke queues the delegate and returns without waiting, so the caller gets no
            // result or error back; type and data are captured by the closure and read later on
            // the UI thread.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvHddCommandNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // On a form whose _LiveMonitorIPIdx is not 0, START does not start playback:
                    // it stops every area and returns before the switch, which also skips the END
                    // log. Other commands still go through the switch.
                    if (_LiveMonitorIPIdx != 0 && type == SvHddCommandNtyData.CommandType.START)
                    {
                        uiaImageArea.StopAllArea();
                        return;
                    }

                    // The face frame is cleared before any command is applied, but only when the
                    // FaceDetect licence option, the face-operation permission and the LIVE3 index
                    // all hold and face detection has not been started.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                        && _LiveMonitorIdx == (int)ContentType.LIVE3
                        && uiaImageArea.FaceDetectStartFlg == false)
                    {
                        uiaImageArea.ClearFaceFrame();
                    }

                    switch (type)
                    {
                        case SvHddCommandNtyData.CommandType.GO_TO_LAST:
                            {
                                uiaImageArea.GoToLast();
                                // Going to the last position clears the stream-checked flag, while
                                // START sets it from the stream type that is playing, so the flag
                                // follows whichever of the two ran most recently.
                                ClearStreamCheckedFlag();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.BACK_FAST:
                            {
                                uiaImageArea.BackFastPlay();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.BACK_SKIP:
                            {
                                uiaImageArea.BackSkip();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.BACK_PLAY:
                            {
                                uiaImageArea.BackPlay();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.START:
                            {
                                uiaImageArea.StartPlay();
                                SetStreamCheckedFlag(uiaImageArea.PlayStreamType);
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.SKIP:
                            {
                                uiaImageArea.Skip();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.FAST:
                            {
                                uiaImageArea.FastPlay();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.BACK_JUMP:
                            {
                                // IParam is narrowed to int and converted by
                                // ChangesCboJumpIntervalTextIntoTime before the jump; JUMP below
                                // uses the same conversion, so both directions read the value the
                                // same way.
                                uiaImageArea.BackJump(ChangesCboJumpIntervalTextIntoTime((int)data.IParam));
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.BACK_FRAME_PLAY:
                            {
                                uiaImageArea.BackFramePlay();
                                // After stepping back one frame, face detection is run again on
                                // the new frame when the licence option, permission and LIVE3
                                // index all hold; FRAME_PLAY repeats this check after stepping
                                // forward.
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                                    && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                                    && _LiveMonitorIdx == (int)ContentType.LIVE3)
                                {
                                    uiaImageArea.FaceDetect();
                                }
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.PAUSE:
                            {
                                // The pausing state of the selected area's equipment is read
                                // before Pause() is called, so status reflects the state before
                                // this command. Face detection then runs only when that equipment
                                // was not already pausing.
                                var status = uiaImageArea.CheckPlayStatusPausing(uiaImageArea.SelectAreaInfo.equipmentID);
                                uiaImageArea.Pause();
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                                    && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                                    && _LiveMonitorIdx == (int)ContentType.LIVE3 && status == false)
                                {
                                    uiaImageArea.FaceDetect();
                                }
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.STOP:
                            {
                                // STOP only calls StopPlay; unlike GO_TO_LAST it leaves the
                                // stream-checked flag as it is.
                                uiaImageArea.StopPlay();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.FRAME_PLAY:
                            {
                                uiaImageArea.FramePlay();
                                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                                    && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                                    && _LiveMonitorIdx == (int)ContentType.LIVE3)
                                {
                                    uiaImageArea.FaceDetect();
                                }
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.JUMP:
                            {
                                uiaImageArea.Jump(ChangesCboJumpIntervalTextIntoTime((int)data.IParam));
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.SPEED_UP_UPDATE_INTERVAL:
                            {
                                // Unlike the jump commands, the update-interval commands pass
                                // IParam to uiaImageArea as a plain int with no conversion.
                                uiaImageArea.SpeedupUpdateInterval((int)data.IParam);
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.SPEED_DOWN_UPDATE_INTERVAL:
                            {
                                uiaImageArea.SpeedDownUpdateInterval((int)data.IParam);
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.MANUAL_RECORDING_START:
                            {
                                uiaImageArea.RecordingStart();
                                break;
                            }
                        case SvHddCommandNtyData.CommandType.MANUAL_RECORDING_STOP:
                            {
                                uiaImageArea.RecordingStop();
                                break;
                            }
                        // Command types with no case do nothing, but the END log line is still
                        // printed.
                        default:
                            {
                                break;
                            }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");

                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvHddCommandNtyEvent()" + ex.Message);
                    // The exception is only logged, since inside the queued delegate it would surface
                    // on the UI thread and not to the WCF caller.
                }
            }));
        }

        /// <summary>
        /// Shows or hides the camera information overlay on the UI thread, keeping the menu check
        /// mark matched to it.
        /// </summary>
        public void SvCamDateChangeNtyEvent(SvCamDateChangeNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamDateChangeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // Both branches set ImageInformation and the menu item to the same value, so
                    // the two never differ after this runs. A null data throws here, inside the
                    // try, and is only logged.
                    if (data.statusIndication == true)
                    {
                        uiaImageArea.ImageInformation = true;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        uiaImageArea.ImageInformation = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = false;
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamDateChangeNtyEvent()" + ex.Message);
                    return;
                }
            }));
        }

        /// <summary>
        /// Moves the area selection to the area named by data's area mode and area number, dropping
        /// the notification when an earlier one is still pending.
        /// </summary>
        public void SvAreaChangeNtyEvent(SvAreaChangeNtyData data)
        {
            // _selectPositionChangeRunning is set here, before queueing, and cleared in the
            // delegate's finally block. A notification that arrives in between returns here, is
            // dropped rather than queued and writes no log line.
            if (_selectPositionChangeRunning)
            {
                return;
            }

            _selectPositionChangeRunning = true;

            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvAreaChangeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    if (data != null)
                    {
                        ImageAreaUC.AreaModeType modeType = (ImageAreaUC.AreaModeType)data.areaMode;
                        // FullAreaNoToChildLayoutNo maps the area mode and area number to an index
                        // for this form's layout; -1 means there is no match, and then nothing
                        // changes.
                        int i = FullAreaNoToChildLayoutNo(modeType, data.selectArea);

                        if (i != -1)
                        {
                            uiaImageArea.ChangeSelectAreaCommon(i, true);
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAreaChangeNtyEvent()" + ex.Message);
                    return;
                }
                finally
                {
                    // Clearing the flag in finally means it is released after success, after a
                    // logged exception and after a null data, so later notifications are accepted
                    // again.
                    _selectPositionChangeRunning = false;
                }
            }));
        }

        /// <summary>
        /// Draws the crop frame with the given number on the addressed area, but only when that
        /// area is in a fisheye four-crop mode.
        /// </summary>
        public void SvAreaChange4PtzNtyEvent(SvAreaChange4PtzNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvAreaChange4PtzNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    if (data != null)
                    {
                        ImageAreaUC.AreaModeType modeType = (ImageAreaUC.AreaModeType)data.areaMode;
                        int i = FullAreaNoToChildLayoutNo(modeType, data.selectArea);

                        if (i != -1)
                        {
                            ImageAreaUC.FishEyeReceiveModeType fishEyeType;
                            ImageAreaUC.FishEyeDecodeModeType fishEyeDecodeType;
                            uiaImageArea.GetFishEyeMode(i, out fishEyeType, out fishEyeDecodeType);
                            // The frame is drawn in two cases: receive mode FishEyeW1 together
                            // with decode mode FishEyeCrop4, or receive mode FishEyeCrop4 whatever
                            // the decode mode. In any other combination the notification is
                            // ignored.
                            if ((fishEyeType == ImageAreaUC.FishEyeReceiveModeType.FishEyeW1 &&
                                fishEyeDecodeType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4) ||
                                (fishEyeType == ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4))
                            {
                                // FishEyeCropNumber is set before Draw4PtzFrame so that the draw
                                // uses the number from this notification.
                                uiaImageArea.FishEyeCropNumber = data.ptzNumber;
                                uiaImageArea.Draw4PtzFrame(i);
                            }
                        }
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAreaChange4PtzNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Answers synchronously on the calling thread, with no BeginInvoke, because the caller
        /// needs the returned value.
        /// </summary>
        public SvJudgePcMorModeReqDataRes SvJudgePcMorModeReqEvent()
        {
            APLog.RnoteOverLIVEIP();
            SvJudgePcMorModeReqDataRes resultData = new SvJudgePcMorModeReqDataRes();
            // result starts as false, so the reply keeps false when this form's _LiveMonitorIPIdx
            // is not 0 or when an exception is logged. The caller should read judgePcMor only when
            // result is true.
            resultData.result = false;
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvJudgePcMorModeReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                if (_LiveMonitorIPIdx == 0)
                {
                    // judgePcMor is filled before result is set to true, so an exception in
                    // CheckPCMORAllAreaEnable leaves result false.
                    resultData.judgePcMor = uiaImageArea.CheckPCMORAllAreaEnable();

                    resultData.result = true;
                }
                else
                {
                    resultData.result = false;
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvJudgePcMorModeReqEvent()" + ex.Message);
            }

            return resultData;
        }

        /// <summary>
        /// Records the selected camera ID directly on the calling thread; the SvCroppingNtyEvent
        /// FRAME case reads this value later when it checks cropping.
        /// </summary>
        public void SvSelectCamIdNtyEvent(SvSelectCamIdNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvSelectCamIdNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    // Convert.ToInt32 raises an exception on a value it cannot convert; the catch
                    // logs it and _selectCameraID keeps its previous value. A null data leaves the
                    // field unchanged without an error.
                    this._selectCameraID = Convert.ToInt32(data.cameraId);
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSelectCamIdNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// Passes the equipment ID, camera channel and PTZ preset from data to
        /// OperatesPresetLinkage, running on the calling thread rather than through BeginInvoke.
        /// </summary>
        public void SvPresetLinkageNtyEvent(SvPresetLinkageNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvPresetLinkageNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                if (data != null)
                {
                    int equipmentID = data.equipmentID;
                    int cameraCh = data.cameraCh;
                    int ptzPreset = data.ptzPreset;
                    uiaImageArea.OperatesPresetLinkage(equipmentID, cameraCh, ptzPreset);
                }

                APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvPresetLinkageNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// Applies a volume value from data on the UI thread, in one of two ways chosen by type.
        /// </summary>
        public void SvVolumeNtyEvent(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvVolumeNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    // ADJUSTEDVOLUME passes the value to the AdjustedVolume method, while VOLUME
                    // assigns it to the Volume property; any other type changes nothing.
                    switch (type)
                    {
                        case SvVolumeNtyData.VolumeType.ADJUSTEDVOLUME:
                            {
                                uiaImageArea.AdjustedVolume(data.volume);
                                break;
                            }
                        case SvVolumeNtyData.VolumeType.VOLUME:
                            {
                                uiaImageArea.Volume = data.volume;
                                break;
                            }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVolumeNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Selects the area showing the given camera and brings the form to the front when that
        /// succeeds.
        /// </summary>
        public void SvChangeSelectAreaNtyEvent(SvChangeSelectAreaNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvChangeSelectAreaNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    if (data != null)
                    {
                        // Activate is called only when ChangeSelectArea returns true, so a camera
                        // that no area matches neither changes the selection nor raises the form.
                        if (uiaImageArea.ChangeSelectArea(data.CameraID))
                        {
                            Activate();
                        }
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvChangeSelectAreaNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Handles several cropping notifications on the UI thread, where type chooses how
        /// data.msgdata is parsed and used.
        /// </summary>
        public void SvCroppingNtyEvent(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // The area mode and area number are copied before queueing and stay -1 when data is
            // null; the FRAME case needs both to be 0 or more.
            Int32 iAreaMode = -1;
            Int32 iSelectArea = -1;

            if (data != null)
            {
                iAreaMode = data.areaMode;
                iSelectArea = data.selectArea;
            }

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCroppingNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        case SvCroppingNtyData.CroppingAreaType.WINDOW:
                            {
                                if (data != null)
                                {
                                    // msgdata is a comma-separated list. Field 0 is the serialize
                                    // ID; when field 1 is a nonzero integer, fields 2 and 3 are
                                    // the position and layout indexes. For example "7,1,2,0"
                                    // creates cropping area 7 and then returns position 2 with
                                    // layout 0. A field that is missing or not a number throws,
                                    // and the catch only logs it.
                                    string[] datas = data.msgdata.Split(',');
                                    int serializeid = Convert.ToInt32(datas[0]);
                                    uiaImageArea.CroppingAreaCreate(serializeid);

                                    if ((datas.Length > 1) && Convert.ToBoolean(Convert.ToInt32(datas[1])))
                                    {
                                        int positionIndex = Convert.ToInt32(datas[2]);
                                        int layoutIndex = Convert.ToInt32(datas[3]);
                                        ReturnInfo info = new ReturnInfo(15, positionIndex, 0, null, new int[] { layoutIndex });
                                        // The return message is sent only when the
                                        // "MainAPRemoteObject" client is registered; if it is not,
                                        // the cropping area is still created and nothing else
                                        // happens.
                                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                        {
                                            var ptz = (MainAPRemoteObject)RemoteObjectManager.Instance
                                                .GetRemoteObjectClient("MainAPRemoteObject");
                                            ptz.NotifyMessageReturn(info);
                                        }
                                    }
                                }
                                break;
                            }

                        case SvCroppingNtyData.CroppingAreaType.FRAME:
                            {
                                // FRAME is handled only on the LIVE3 and LIVE4 monitor indexes,
                                // and only when the area maps to this form's layout. The check
                                // uses the camera ID recorded by SvSelectCamIdNtyEvent.
                                if (_LiveMonitorIdx == (int)ContentType.LIVE3 || _LiveMonitorIdx == (int)ContentType.LIVE4)
                                {
                                    if ((data != null) && (iAreaMode >= 0) && (iSelectArea >= 0) &&
                                        FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)iAreaMode, iSelectArea) != -1)
                                    {
                                        uiaImageArea.CheckSelectedAreaCroppingEnable(false, this._selectCameraID);
                                    }
                                }
                                break;
                            }

                        case SvCroppingNtyData.CroppingAreaType.DISPLAY:
                            {
                                if (null != data)
                                {
                                    // msgdata is parsed as an integer and then as a boolean: "0"
                                    // unchecks the display mode item and any other integer checks
                                    // it.
                                    Boolean enable = Convert.ToBoolean(Convert.ToInt32(data.msgdata));
                                    this.cmnCroppingRectDisplayMode.Checked = enable;
                                }
                                break;
                            }

                        case SvCroppingNtyData.CroppingAreaType.GROUP:
                            {
                                // GROUP, like FRAME, applies only on the LIVE3 and LIVE4 monitor
                                // indexes; on other forms the group ID is ignored.
                                if (_LiveMonitorIdx == (int)ContentType.LIVE3 || _LiveMonitorIdx == (int)ContentType.LIVE4)
                                {
                                    if (null != data)
                                    {
                                        Int32 groupId = Convert.ToInt32(data.msgdata);
                                        uiaImageArea.GroupID = groupId;
                                    }
                                }
                                break;
                            }

                        case SvCroppingNtyData.CroppingAreaType.CROPPINGRESOLUTION:
                            {
                                if (null != data)
                                {
                                    // msgdata is read as "camera,type". For example "12,3" builds
                                    // a model with CameraID 12 and CroppingType 3 and writes it
                                    // through the ASDB remote object from the UI thread.
                                    string[] datas = data.msgdata.Split(',');
                                    CroppingResolutionModel model = new CroppingResolutionModel();
                                    model.CameraID = Convert.ToInt32(datas[0]);
                                    model.CroppingType = Convert.ToInt32(datas[1]);
                                    ASDBRemoteObjectManager.Instance.ASDB.SetCroppingType(model);
                                }
                                break;
                            }

                        default:
                            {
                                // nop
                                break;
                            }
                    }
                    // The END log is written only when the chosen case finishes without an
                    // exception, including the default case, which does nothing.
                    APLog.Print("WCF   　", APLog.LogLevel.INFO, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCroppingNtyEvent()" + ex.Message);
                }
            }));
        }
    }
}
