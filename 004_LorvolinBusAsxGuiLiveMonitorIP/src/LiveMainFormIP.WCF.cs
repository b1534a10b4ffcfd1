/*
 * Handles notifications and requests from the WCF live-monitor server for the live main form,
 * mostly by queuing work onto the form's UI thread with BeginInvoke and acting on the image area
 * control uiaImageArea. The queued handlers return to the caller at once, and their work later
 * runs inside a try/catch that logs failures. SvPlaytimeReqEvent, SvForcusCamExistNtyEvent and
 * SvEquipExclusionClearNtyEvent run on the caller's thread instead. SvGetStatusNtyEvent builds a
 * status object, pushes it to every client in ServerImpl.Clients on a new background thread, then
 * queues UI post-processing. Area numbers from messages are turned into child layout positions by
 * FullAreaNoToChildLayoutNo, and a result of -1 skips the pane action.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region WCFイベント
        /// <summary>
        /// ワイパー通知
        /// </summary>
        /// <param name="type">通知タイプ</param>
        /// <param name="data">通知データ</param>
        public void SvWiperNtyEvent(SvWiperNtyData.Type type, SvWiperNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // BeginInvoke queues the work on the form's UI thread and returns at once, so the WCF
            // caller is not held while the image area changes; exceptions inside the action are
            // caught and logged there and never reach the caller.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvWiperNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // The raw integers in the message are cast straight to the enums; a cast does
                    // not check the value, so an unknown number passes through as an unnamed enum
                    // value rather than failing.
                    AreaModeType areaMode = (AreaModeType)data.areaMode;
                    int selectPositon = data.selectArea;
                    ImageAreaUC.WiperCtrlType wiperType = (ImageAreaUC.WiperCtrlType)data.wiperType;
                    int childPosition = 0;
                    APLog.Print("SvWiperNtyEvent", APLog.LogLevel.Debug,
                        "type = " + type.ToString() +
                        " , areaMode = " + areaMode.ToString() +
                        " , selectPositon = " + selectPositon.ToString() +
                        " , wiper = " + wiperType.ToString());

                    // Any notification type other than WiperOn is handled as wiper off.
                    if (type == SvWiperNtyData.Type.WiperOn)
                    {
                        APLog.Print("SvWiperNtyEvent", APLog.LogLevel.Debug, "ワイパーON");
                        // Both branches map the area the same way; a result of -1 skips the start
                        // call, and any other value is passed to the image area with the wiper
                        // type.
                        childPosition = FullAreaNoToChildLayoutNo(areaMode, selectPositon);
                        APLog.Print("SvWiperNtyEvent", APLog.LogLevel.Debug, "childPosition = " + childPosition.ToString());
                        if (childPosition != -1)
                        {
                            uiaImageArea.OperatesCameraWiperStart(childPosition, wiperType);
                        }
                    }
                    else
                    {
                        APLog.Print("SvWiperNtyEvent", APLog.LogLevel.Debug, "ワイパーOFF");
                        childPosition = FullAreaNoToChildLayoutNo(areaMode, selectPositon);
                        APLog.Print("SvWiperNtyEvent", APLog.LogLevel.Debug, "childPosition = " + childPosition.ToString());
                        if (childPosition != -1)
                        {
                            // Stopping needs only the pane position; the wiper type from the
                            // message is logged but not used here.
                            uiaImageArea.OperatesCameraWiperStop(childPosition);
                        }
                    }
                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged; the caller has already returned and
                    // sees nothing of the failure.
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvWiperNtyEvent()" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// Clears the registered client list at once on the caller's thread, then queues the area
        /// stop and video disposal on the UI thread; a status broadcast that reads
        /// ServerImpl.Clients after this point finds the list empty.
        /// </summary>
        public void SvCloseNtyEvent()
        {
            APLog.RnoteOverLIVEIP();

            // 登録済みのクライアントすべてを削除
            ServerImpl.Clients.Clear();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvCloseNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // StopAllArea runs before EvVideoDispose, so the areas are stopped while the
                    // video objects still exist.
                    uiaImageArea.StopAllArea();

                    //deviceクローズ
                    uiaImageArea.EvVideoDispose();

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvCloseNtyEvent()" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// Shows or hides the image area as the server asks and, when this form holds the selection
        /// frame, raises the window to the top and repaints it.
        /// </summary>
        public void SvAreaRefleshNtyEvent(bool visible)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvAreaRefleshNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    // Face frames are cleared only when all four tests hold: the FACEDETECTER
                    // option is licensed, face operations are permitted, _LiveMonitorIdx is 10,
                    // and face detection is not running; if any test fails the frames stay as they
                    // are.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FACEDETECTER)
                        && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)
                        && _LiveMonitorIdx == 10 && !uiaImageArea.FaceDetectStartFlg)
                    {
                        uiaImageArea.ClearFaceFrame();
                    }

                    // Visibility is set before the selection check, so a form without the
                    // selection frame still shows or hides its image area.
                    uiaImageArea.Visible = visible;
                    if (uiaImageArea.SelectFrame)
                    {
                        // SetWindowPos with HWND_TOP and SWP_NOSIZE | SWP_NOMOVE (0x0001 | 0x0002
                        // = 0x0003) moves the window to the top of the Z order and ignores the
                        // zero position and size arguments.
                        const uint SWP_NOSIZE = 0x0001;
                        const uint SWP_NOMOVE = 0x0002;
                        SetWindowPos(Handle, HWND_TOP, 0, 0,
                                  0, 0, SWP_NOSIZE | SWP_NOMOVE);
                        // Refresh forces an immediate repaint after the Z-order change.
                        this.Refresh();
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvAreaRefleshNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// Answers synchronously on the calling thread with the play time of the selected area;
        /// result starts false and becomes true only when this form holds the selection frame and
        /// Playtime is not null.
        /// </summary>
        public SvPlaytimeReqDataRes SvPlaytimeReqEvent()
        {
            APLog.RnoteOverLIVEIP();
            SvPlaytimeReqDataRes res = new SvPlaytimeReqDataRes();
            res.result = false;
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvPlaytimeReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                // 選択枠を持つ
                if (uiaImageArea.SelectFrame)
                {
                    AsDateTime playTime = uiaImageArea.Playtime;
                    if (playTime != null)
                    {
                        //長さが合わない為XML化して送信
                        res.playTime = playTime.Gmt;
                        res.timeZone = playTime.TimeZone;
                        if (playTime.Summertime == false)
                        {
                            res.summertime = 0;
                        }
                        else
                        {
                            res.summertime = 1;
                        }
                        res.result = true;
                    }
                    else
                    {
                        res.result = false;
                    }
                }
                else
                {
                    res.result = false;
                }

                APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // res is returned even after an exception; result stays false unless it was
                // already set true before the failure.
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvPlaytimeReqEvent()" + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Clears one pane by starting it with an empty image description, in which every ID, type
        /// and channel is 0, every name and text is empty, and isLive is false.
        /// </summary>
        public void SvAreaClearSearchNtyEvent(SvAreaClearSearchNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvAreaClearSearchNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    var areaMode = (AreaModeType)data.areaMode;
                    // When the mapping returns -1 no pane is touched and the handler only logs its
                    // end.
                    var childPosition = FullAreaNoToChildLayoutNo(areaMode, data.selectArea);
                    if (childPosition != -1)
                    {
                        ImageInfo imageInfo = new ImageInfo();
                        imageInfo.equipmentID = 0;
                        imageInfo.equipmentName = string.Empty;
                        imageInfo.equipmentType = 0;
                        imageInfo.cameraID = 0;
                        imageInfo.cameraCH = 0;
                        imageInfo.cameraName = string.Empty;
                        imageInfo.type = string.Empty;
                        imageInfo.iconType = string.Empty;
                        // additionImageInfo is written through without being created here, so it
                        // must already exist once ImageInfo is constructed; otherwise the
                        // exception is caught and logged and StartLiveSingularImage is not called.
                        imageInfo.additionImageInfo.alarmMessage = string.Empty;
                        imageInfo.getTarget = 0;
                        imageInfo.streamType = 0;
                        imageInfo.isLive = false;

                        uiaImageArea.StartLiveSingularImage(imageInfo, childPosition);
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvAreaClearSearchNtyEvent()" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// With the selection frame, collects the play status and sends it to every registered
        /// client on a new thread, then queues the focus-frame switch; without it, sends null to
        /// every client instead, so each still gets a notification.
        /// </summary>
        public void SvGetStatusNtyEvent(SvGetStatusReqData data)
        {
            ClGetStatusNtyData res = new ClGetStatusNtyData();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvGetStatusReqEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                if (!uiaImageArea.SelectFrame)
                {
                    // A separate thread makes the client calls so this method returns without
                    // waiting on them; the LINQ query over ServerImpl.Clients is lazy and is read
                    // only when the thread's foreach runs.
                    Thread thE = new Thread(delegate ()
                    {
                        IEnumerable<IClient> list;
                        list = from c in ServerImpl.Clients
                               select c;
                        foreach (IClient element in list)
                        {
                            try
                            {
                                // A failing client is logged and the loop goes on to the next one.
                                element.ClGetStatusNty(null);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClGetStatusNty()" + ex.Message);
                            }
                        }
                    });
                    thE.Start();
                    // Returning here skips the END log line below.
                    return;
                }
                else
                {
                    // A null request on the selected form returns without notifying any client or
                    // running the post-processing.
                    if (data == null)
                    {
                        return;
                    }

                    // The request values are copied out first and _volume2317 is read now, so the
                    // queued post-processing uses this request's values even if the field changes
                    // before it runs.
                    int iAreaMode = data.areaMode;
                    int iSelectArea = data.selectArea;
                    bool blFlgDownloadForm = data.flgDownloadForm;
                    bool blControlPanelChecked = data.controlPanelChecked;
                    bool blLivePlay = data.livePlay;
                    int iSoundState = data.soundState;
                    int iVolume = data.volume;
                    int iVolume2317 = _volume2317;

                    // selectFrame is set before the position check, but the status is only sent if
                    // that check passes.
                    res.PlaytimeData.selectFrame = true;

                    // Status goes out only for area modes 19 to 22, or for any mode when
                    // _LiveMonitorIPIdx is GROUP_TYPES.ALL; for example, mode 5 on a form whose
                    // index is not ALL returns here with no client notified, while mode 20
                    // continues.
                    if ((iAreaMode != 19) &&
                       (iAreaMode != 20) &&
                       (iAreaMode != 21) &&
                       (iAreaMode != 22) &&
                       (_LiveMonitorIPIdx != (int)GROUP_TYPES.ALL)
                       )
                    {
                        // 外部位置はステータスを返さない。
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "SvGetStatusReqEvent() : outer position.");
                        return;
                    }

                    // 再生時刻
                    AsDateTime playTime = uiaImageArea.Playtime;
                    // With no play time the PlaytimeData time fields keep their defaults and the
                    // status is still sent.
                    if (playTime != null)
                    {
                        //長さが合わない為XML化して送信
                        res.PlaytimeData.playTime = playTime.Gmt;
                        res.PlaytimeData.timeZone = playTime.TimeZone;
                        if (playTime.Summertime == false)
                        {
                            res.PlaytimeData.summertime = 0;
                        }
                        else
                        {
                            res.PlaytimeData.summertime = 1;
                        }
                    }

                    // The form's group index and current selected position go into the status,
                    // then GetPlayStatus may change res further through the ref parameter.
                    res.liveMonitorIPIdx = _LiveMonitorIPIdx;
                    res.selectPositon = uiaImageArea.SelectPositon;

                    this.GetPlayStatus(ref res);

                    // res is complete before this thread starts and nothing in this method writes
                    // it afterward, so every client receives the same status.
                    Thread thS = new Thread(delegate ()
                    {
                        IEnumerable<IClient> list;
                        list = from c in ServerImpl.Clients
                               select c;
                        foreach (IClient element in list)
                        {
                            // A client that fails is logged; the others still get the status.
                            try
                            {
                                element.ClGetStatusNty(res);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvGetStatusReqEvent()" + ex.Message);
                            }
                        }
                    });
                    thS.Start();

                    // The focus-frame switch is queued after the broadcast thread starts; the two
                    // run independently, so a client may receive the status before or after the
                    // switch.
                    this.BeginInvoke(new Action(() =>
                    {
                        //フォーカス枠の切り替えを行う
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "[START WCF] SvGetStatusNtyEvent() ");

                        // The lambda reads data only for changeLiveImage; the other arguments are
                        // the locals copied above.
                        SvGetStatusNtyEventPostProcessing(
                                    data.changeLiveImage,
                                    iSelectArea,
                                    iAreaMode,
                                    iSoundState,
                                    iVolume,
                                    iVolume2317
                                );

                        APLog.Print("TRACE", APLog.LogLevel.Debug, "[END WCF] SvGetStatusNtyEvent() ");
                    }));
                }

                APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvGetStatusReqEvent()" + ex.Message);
            }
        }
        /// <summary>
        /// Stores the server's flag and mirrors it into the Enabled state of cmnClear, directly on
        /// the calling thread with no BeginInvoke.
        /// </summary>
        public void SvForcusCamExistNtyEvent(SvForcusCamExistNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvForcusCamExistNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                m_forcusCameraExistFlg = data.forcusCameraExistFlg;
                cmnClear.Enabled = m_forcusCameraExistFlg;
                APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvForcusCamExistNtyEvent()" + ex.Message);
            }
        }
        /// <summary>
        /// Sets a device's health state on the image area; Failure and Recover map to the matching
        /// HealthCheckStatus, and any other type leaves the switch with no change.
        /// </summary>
        public void SvHealthCheckNtyEvent(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvHealthCheckNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        case SvHealthCheckNtyData.HealthCheckSetType.Failure:// 故障登録
                            uiaImageArea.HealthCheckStatusSet(data.equipmentID, HealthCheckStatus.Failure);
                            break;

                        case SvHealthCheckNtyData.HealthCheckSetType.Recover:// 故障解除
                            uiaImageArea.HealthCheckStatusSet(data.equipmentID, HealthCheckStatus.Recover);
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvHealthCheckNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 機器選択解除
        /// ※外しても残すのでこちらの単独処理方式
        ///     他のメインにイベントを流さない事とする。
        ///     NTY待ちフラグをＯＦＦする。
        /// </summary>
        public void SvEquipExclusionClearNtyEvent()
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvEquipExclusionClearNtyEvent() ");
                APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                // NTY待ちフラグOFF
                WaitMutex(m_shareMemMutex, Timeout.Infinite);
                // Runs after WaitMutex has taken m_shareMemMutex with Timeout.Infinite, which
                // blocks with no time limit; ReleaseMutex follows at once, so the mutex is held
                // only for this call.
                EquipmentIDProcWaitFlgAllOff();
                ReleaseMutex(m_shareMemMutex);

                APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvEquipExclusionClearNtyEvent()" + ex.Message);
            }
        }
        /// <summary>
        /// (初期化)
        /// 画像エリアの初期化
        /// </summary>
        public void SvImageAreaClearNtyEvent()
        {
            APLog.RnoteOverLIVEIP();

            // Clear runs on the UI thread through BeginInvoke, as the other image area changes in
            // this file do.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvImageAreaClearNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    uiaImageArea.Clear();

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvImageAreaClearNtyEvent()" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// Dispatches fisheye pad and fisheye camera commands by type on the UI thread; a type not
        /// listed in the switch changes nothing.
        /// </summary>
        public void SvFisheyeCtlNtyEvent(SvFisheyeCtlNtyData.FisheyeCtlDataType type, SvFisheyeCtlNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvFisheyeCtlNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_ChangeLayout://レイアウト変更、全画面変更、プレイ変更
                            // Layout changes restore the pad only on forms with _LiveMonitorIdx 10
                            // or 11 and _LiveMonitorIPIdx 0; every other form ignores this type.
                            if ((_LiveMonitorIdx == 10)
                            || (_LiveMonitorIdx == 11))
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    //fisheye操作パッドの変更
                                    FishEyeCropPosManager.Instance.GetRegistry();
                                    // After GetRegistry, the pad is reopened at the saved point
                                    // and size only when the saved display flag is 1 and the image
                                    // area is not running a sequence.
                                    if (FishEyeCropPosManager.Instance.FishEyeControlDisplay == 1)
                                    {
                                        if (!uiaImageArea.Sequence)
                                        {
                                            Point point = new Point(FishEyeCropPosManager.Instance.FishEyeControlX, FishEyeCropPosManager.Instance.FishEyeControlY);
                                            int size = FishEyeCropPosManager.Instance.FishEyeControlSize;

                                            DisplayFishEyeControl(point, size);
                                        }
                                    }
                                }
                            }
                            break;

                        // Saves the pad state that ChangeLayout checks: an open pad stores display
                        // 1 with its location and ImageAreaSizeCurrent and is then closed, while a
                        // missing pad stores display 0 with zero position and size, so
                        // ChangeLayout's test for 1 fails and no pad opens.
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_ThrowFormControl://ﾌｵｰﾑ側が残った時の対応
                            if ((_LiveMonitorIdx == 10)
                            || (_LiveMonitorIdx == 11))
                            {
                                if (_LiveMonitorIPIdx == 0)
                                {
                                    if (_fishEyeForm != null)
                                    {
                                        //調整値のレジストリ登録
                                        FishEyeCropPosManager.Instance.FishEyeControlDisplay = 1;
                                        FishEyeCropPosManager.Instance.FishEyeControlX = _fishEyeForm.Location.X;
                                        FishEyeCropPosManager.Instance.FishEyeControlY = _fishEyeForm.Location.Y;
                                        FishEyeCropPosManager.Instance.FishEyeControlSize = _fishEyeForm.ImageAreaSizeCurrent;
                                        FishEyeCropPosManager.Instance.SetRegistry();

                                        //fisheye操作パッドの終了
                                        _fishEyeForm.Close();
                                    }
                                    else
                                    {
                                        //調整値のレジストリ登録
                                        FishEyeCropPosManager.Instance.FishEyeControlDisplay = 0;
                                        FishEyeCropPosManager.Instance.FishEyeControlX = 0;
                                        FishEyeCropPosManager.Instance.FishEyeControlY = 0;
                                        FishEyeCropPosManager.Instance.FishEyeControlSize = 0;
                                        FishEyeCropPosManager.Instance.SetRegistry();
                                    }
                                }
                            }
                            break;

                        // 全天囲型パン・チルト・レンズ連続制御(ショートカット)
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_SwitchOpen:
                            // Only the form with the selection frame reacts; the pad work is
                            // queued again with a nested BeginInvoke, so it runs after the current
                            // queued action finishes.
                            if (uiaImageArea.SelectFrame)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    ImageAreaUC.FishEyeReceiveModeType receiveMode;
                                    ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                    uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out receiveMode, out decodeMode);

                                    // 全画面サイズの通常の画像の場合、全天囲操作パッドを起動する
                                    if (uiaImageArea.GetFishEyeImageSize(uiaImageArea.SelectPositon) > 640 &&
                                        ImageAreaUC.ElectronicZoomType.OneTimes == uiaImageArea.SelectAreaElectronicZoom &&
                                        uiaImageArea.GetDistortionCorrectionEnable(uiaImageArea.SelectPositon) &&
                                        (ImageAreaUC.FishEyeReceiveModeType.FishEyeImage == receiveMode) &&
                                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                                    {
                                        DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint,
                                                                MaintenanceData.Instance.FishEyeFormImageSize);
                                        UpdateFishEyeControl(true);
                                        OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true, false, false);
                                    }
                                    else
                                    {
                                        // No pad opens here; the error caption and text keys are
                                        // stored in fields and msgTimerstillErrorMessage is
                                        // started with a 100 ms interval, and nothing is shown
                                        // directly in this handler.
                                        _stillErrorMessageCaption = "MF_MSG_FISHEYE_PAD_ERR_TITLE";
                                        _stillErrorMessageText = "MF_MSG_FISHEYE_PAD_ERR";
                                        msgTimerstillErrorMessage.Interval = 100;
                                        msgTimerstillErrorMessage.Start();
                                    }
                                }));
                            }
                            break;

                        // 歪みワイド映像選択呼び出し
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_ChangeReceiveMode:
                            // _selectCameraID is set before the receive mode changes, so it holds
                            // the requested camera ID even if ChangeFishEyeReceiveMode throws.
                            _selectCameraID = data.cameraID;
                            uiaImageArea.ChangeFishEyeReceiveMode(data.cameraID);
                            break;

                        // 歪みクロップ情報一時保存リスト全クリア
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_AllClearCropPosListPlay:
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            break;

                        // 全天囲型カメラのスムーズ動作開始要求
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_SmoothMovingStart:
                            // Smooth moving is turned on for the camera; then a positive
                            // _fisheyeSmoothMovingFlag is reset to 0, zero or negative values are
                            // left alone, and the timeout count is read again from
                            // FishEyeSmoothMoveTimeoutCount.
                            uiaImageArea.ChangeFishEyeSmoothMoving(data.cameraID, true);
                            // スムーズ動作制御フラグをクリアする
                            if (_fisheyeSmoothMovingFlag > 0)
                            {
                                _fisheyeSmoothMovingFlag = 0;
                            }
                            // 全天囲型カメラのスムーズ動作タイムアウトカウントを取得して保存する
                            _fisheyeSmoothMovingTimeoutCount = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMoveTimeoutCount");
                            break;

                        // 全天囲型カメラのスムーズ動作終了要求
                        case SvFisheyeCtlNtyData.FisheyeCtlDataType.FisheyeCtlDataType_SmoothMovingStop:
                            // Stopping only turns smooth moving off for the camera; the flag and
                            // timeout count set at start are left unchanged.
                            uiaImageArea.ChangeFishEyeSmoothMoving(data.cameraID, false);
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvFisheyeCtlNtyEvent()" + ex.Message);
                }
            }));
        }
        #endregion /WCFイベント
    }
}
