/*
 * Applies notifications from a WCF service to the live-monitor form and its image area control,
 * uiaImageArea. Most handlers log through APLog.RnoteOverLIVEIP and then queue their work with
 * BeginInvoke, so the caller returns before any control changes. SvImageInfoNtyEvent maps the
 * full-area layout it receives onto child layout slots, builds an ImageInfo array and starts the
 * multi-image display. It also updates oldAreaMode and m_focusProc, and it reads _fullScreenMode,
 * which SvSetSeqModeNtyEvent sets. The frame handlers turn full area numbers into child positions
 * with FullAreaNoToChildLayoutNo and also keep the around-frame state through AroundFrameInfoSet.
 * The group and sequence notifications reuse the form's menu click handlers.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP {
    using ASM970.control.GUI.FMPanel.FaceMatching;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Windows.Forms;

    /// <summary>
    /// ライブ（ＩＰ）用メインフォーム
    /// </summary>
    public partial class LiveMainFormIP : Form {

        /// <summary>
        /// 画像情報通知(WCF受信処理)
        /// </summary>
        public void SvImageInfoNtyEvent(SvImageInfoNtyData data) {
            // RnoteOverLIVEIP runs twice: once here on the calling thread, and again inside the
            // queued delegate on the UI thread.
            APLog.RnoteOverLIVEIP();
            // BeginInvoke returns at once. The lambda captures data and reads it later on the UI
            // thread, and any exception thrown there is caught and logged by the catch at the end
            // of the delegate.
            this.BeginInvoke(new Action(() => {
                APLog.RnoteOverLIVEIP();

                try {

                    APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "[WCF] SvImageInfoNtyEvent() ");
                    APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // Both modes default to OneMode. A negative data.areaMode keeps that default,
                    // because the cast below runs only for values of zero or more.
                    ImageAreaUC.AreaModeType tmpAreaMode = ImageAreaUC.AreaModeType.OneMode;
                    ImageAreaUC.AreaModeType tmpAreaModeIP = ImageAreaUC.AreaModeType.OneMode;
                    int equipmentID = 0;
                    int cameraID = 0;
                    string alarmMessage = "";

                    // The pan-tilt reset here is paired with ASR500PanTiltSet near the end of the
                    // delegate, which runs after the new images have been started.
                    uiaImageArea.ASR500PanTiltReset();

                    tmpAreaMode = ImageAreaUC.AreaModeType.OneMode;
                    tmpAreaModeIP = ImageAreaUC.AreaModeType.OneMode;
                    if (data.areaMode >= 0) {
                        // The integer is cast straight to the enum. No range check is made beyond
                        // the zero-or-more test.
                        tmpAreaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                    }

                    // When _LiveMonitorIPIdx is not zero, only the 25, 36, 49 and 64 area modes go
                    // on. Any other mode stops all areas, clears the selection, sets
                    // ParentImageCount from the mode's screen count, clears m_focusProc and
                    // returns without starting video. Index 0 accepts every mode.
                    if ((_LiveMonitorIPIdx != 0) && (tmpAreaMode != ImageAreaUC.AreaModeType.TwentyFiveMode) && (tmpAreaMode != ImageAreaUC.AreaModeType.ThirtySixMode) && (tmpAreaMode != ImageAreaUC.AreaModeType.FortyNineMode) && (tmpAreaMode != ImageAreaUC.AreaModeType.SixtyFourMode)) {
                        this.uiaImageArea.StopAllArea();
                        this.uiaImageArea.SelectFrame = false;
                        APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), Idx=" + _LiveMonitorIPIdx);
                        this.uiaImageArea.SelectPositon = 0;
                        this.uiaImageArea.ParentImageCount = AreaModeToScreenCnt(tmpAreaMode);
                        m_focusProc = false;
                        return;
                    }

                    // The requested mode is converted to its IP mode, and that mode's screen count
                    // sizes tmpInfo. Each element keeps its default values until the loop below
                    // fills it.
                    tmpAreaModeIP = AreaModeToAreaModeIP(tmpAreaMode);
                    int screenCnt = AreaModeToScreenCnt(tmpAreaModeIP);
                    ImageAreaUC.ImageInfo[] tmpInfo = new ImageAreaUC.ImageInfo[screenCnt];

                    int tmpCnt = 0;
                    var errorCameraList = new List<int>();
                    // The loop scans full area numbers 0 to 63, which covers the largest layout.
                    // childLayoutNoToFullAreaNo returns -1 for positions the current mode does not
                    // use. Each other position fills the next slot, and the scan stops once
                    // screenCnt slots are filled.
                    for (int iArea = 0; iArea < 64; iArea++) {

                        bool isFishEye = false;
                        int[] processLayout;
                        int nLayoutNo = childLayoutNoToFullAreaNo(tmpAreaMode,iArea, out processLayout, out isFishEye);
                        if (nLayoutNo != -1) {
                            // data.area is indexed by the full layout number, not by the child
                            // slot.
                            ImageAreaInfoData imageArea = data.area[nLayoutNo];
                            // A negative equipmentID marks an empty area, which gets a blanked
                            // slot in the else branch. An equipmentID of 0 still counts as
                            // occupied here.
                            if (imageArea.equipmentID >= 0) {

                                // Error cameras are collected for both normal and fish-eye areas,
                                // and the list goes to whichever start call runs below.
                                if (imageArea.IsError) {
                                    errorCameraList.Add(imageArea.cameraID);
                                }

                                equipmentID = 0;
                                cameraID = 0;
                                int getTarget = 0;
                                string type = "";
                                alarmMessage = "";

                                int tmpWidth = imageArea.width;
                                int tmpHeight = imageArea.height;
                                int locationX = imageArea.locationX;
                                int locationY = imageArea.locationY;

                                equipmentID = imageArea.equipmentID;
                                cameraID = imageArea.cameraID;
                                getTarget = imageArea.getTarget;
                                type = imageArea.type;
                                alarmMessage = imageArea.alarmMessage;

                                // Normal areas fill slots in scan order through tmpCnt. Fish-eye
                                // areas are placed at the index where processLayout holds
                                // nLayoutNo instead.
                                if (!isFishEye) {
                                    tmpInfo[tmpCnt].equipmentID = equipmentID;
                                    // Name, type and icon lookups run only for a positive
                                    // equipment ID. Zero gives blank text and type 0. The camera
                                    // lookups below run for every camera ID, including 0.
                                    if (equipmentID > 0) {
                                        tmpInfo[tmpCnt].equipmentName = GetEquipmentName(equipmentID);
                                        tmpInfo[tmpCnt].equipmentType = GetEquipmentType(equipmentID);
                                        tmpInfo[tmpCnt].iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                                    } else {
                                        tmpInfo[tmpCnt].equipmentName = "";
                                        tmpInfo[tmpCnt].equipmentType = 0;
                                        tmpInfo[tmpCnt].iconType = "";
                                    }

                                    tmpInfo[tmpCnt].cameraID = cameraID;
                                    tmpInfo[tmpCnt].cameraName = GetCameraName(cameraID);
                                    tmpInfo[tmpCnt].cameraCH = GetCameraCh(cameraID);

                                    tmpInfo[tmpCnt].getTarget = getTarget;
                                    tmpInfo[tmpCnt].type = type;
                                    tmpInfo[tmpCnt].additionImageInfo.alarmMessage = alarmMessage;
                                } else {
                                    int areaNo = 0;
                                    // Finds the slot for a fish-eye area. For example, if
                                    // processLayout is {5,6,9,10} and nLayoutNo is 9, then areaNo
                                    // becomes 2. If two entries match, the last one wins, and if
                                    // none match, the area goes to slot 0.
                                    for (int j = 0; j < processLayout.Length; j++) {
                                        if (processLayout[j] == nLayoutNo) {
                                            areaNo = j;
                                        }
                                    }
                                    tmpInfo[areaNo].equipmentID = equipmentID;
                                    if (equipmentID > 0) {
                                        tmpInfo[areaNo].equipmentName = GetEquipmentName(equipmentID);
                                        tmpInfo[areaNo].equipmentType = GetEquipmentType(equipmentID);
                                        tmpInfo[areaNo].iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");
                                    } else {
                                        tmpInfo[areaNo].equipmentName = "";
                                        tmpInfo[areaNo].equipmentType = 0;
                                        tmpInfo[areaNo].iconType = "";
                                    }

                                    tmpInfo[areaNo].cameraID = cameraID;
                                    tmpInfo[areaNo].cameraName = GetCameraName(cameraID);
                                    tmpInfo[areaNo].cameraCH = GetCameraCh(cameraID);

                                    tmpInfo[areaNo].getTarget = getTarget;
                                    tmpInfo[areaNo].type = type;
                                    tmpInfo[areaNo].additionImageInfo.alarmMessage = alarmMessage;
                                }
                            } else {
                                // An empty area clears the slot at tmpCnt. This is done in
                                // fish-eye modes as well, where slots are otherwise chosen through
                                // processLayout.
                                tmpInfo[tmpCnt].equipmentID = 0;
                                tmpInfo[tmpCnt].equipmentName = "";
                                tmpInfo[tmpCnt].equipmentType = 0;
                                tmpInfo[tmpCnt].iconType = "";
                                tmpInfo[tmpCnt].cameraID = 0;
                                tmpInfo[tmpCnt].cameraName = "";
                                tmpInfo[tmpCnt].cameraCH = 0;
                                tmpInfo[tmpCnt].getTarget = 0;
                                tmpInfo[tmpCnt].type = "";
                                tmpInfo[tmpCnt].additionImageInfo.alarmMessage = "";
                            }
                            // tmpCnt advances for every used position, fish-eye or not, so the
                            // loop also stops after screenCnt used positions in fish-eye modes.
                            tmpCnt++;
                            if (tmpCnt >= screenCnt) {
                                break;
                            }
                        }
                    }

                    // The selected full area is translated into the current child layout. If it
                    // falls outside that layout, position 0 is selected and m_focusProc is
                    // cleared. A negative selectArea also selects 0 but leaves m_focusProc as it
                    // is.
                    if (data.selectArea >= 0) {
                        int oldSelect = data.selectArea;
                        int nLayoutNo = FullAreaNoToChildLayoutNo(tmpAreaMode, oldSelect);

                        if (nLayoutNo >= 0) {
                            this.uiaImageArea.SelectPositon = nLayoutNo;
                        } else {
                            this.uiaImageArea.SelectPositon = 0;
                            m_focusProc = false;
                        }
                    } else {
                        this.uiaImageArea.SelectPositon = 0;
                    }

                    // A negative speedUp counts as 0, which means the normal start path below.
                    int nSpeedUp = 0;
                    if (data.speedUp >= 0) {
                        nSpeedUp = data.speedUp;
                    }

                    // ParentImageCount comes from ChangesParentAreaMode here, while the early
                    // return above uses AreaModeToScreenCnt.
                    this.uiaImageArea.ParentImageCount = ChangesParentAreaMode(tmpAreaMode);

                    APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false)");

                    // The speed-up path starts the IP-mode layout directly. It does not hide the
                    // area or work out an area-mode change.
                    if (nSpeedUp > 0) {
                        this.uiaImageArea.StartLiveIPMultiForSequenceSpeedup(tmpAreaModeIP, tmpInfo, errorCameraList);
                    } else {
                        this.uiaImageArea.Visible = false;

                        // isAreaModeChange is true only when both the new and old screen counts
                        // are 16 or less and sequence is not -1. For example, an old count of 4, a
                        // new count of 9 and sequence 0 give true, while a new count of 25 or a
                        // sequence of -1 gives false.
                        bool isAreaModeChange = false;
                        int newAreaModeCnt = AreaModeToScreenCnt(tmpAreaMode);
                        int oldAreaModeCnt = AreaModeToScreenCnt(this.oldAreaMode);
                        if ((newAreaModeCnt <= 16) &&
                                (oldAreaModeCnt <= 16) &&
                                (data.sequence != -1)) {
                            isAreaModeChange = true;
                        }

                        // A negative sequence counts as 0. Only a positive value passes true as
                        // the fourth argument.
                        int nSequence = 0;
                        if (data.sequence >= 0) {
                            nSequence = data.sequence;
                        }
                        if (nSequence > 0) {
                            this.uiaImageArea.StartLiveIPMultitudeImage(tmpAreaModeIP, tmpInfo, isAreaModeChange, true, errorCameraList);
                        } else {
                            this.uiaImageArea.StartLiveIPMultitudeImage(tmpAreaModeIP, tmpInfo, isAreaModeChange, false, errorCameraList);
                        }
                    }
                    // Recorded only after a start, and read by the next notification's area-change
                    // test. The early return above leaves it unchanged.
                    this.oldAreaMode = tmpAreaMode;

                    tmpInfo.Initialize();
                    tmpInfo = null;

                    // The selection is checked a second time, after the images have started, to
                    // set the frame state and m_focusProc for the selected position.
                    if (data.selectArea >= 0) {
                        int oldSelect = data.selectArea;
                        int nLayoutNo = FullAreaNoToChildLayoutNo(tmpAreaMode, oldSelect);

                        if (nLayoutNo >= 0) {
                            m_focusProc = true;
                            // In SequenceLive mode, which SvSetSeqModeNtyEvent stores, the
                            // selection frame stays off. Otherwise only _LiveMonitorIdx 10 or 11
                            // turns the frame on and resets the around frame.
                            if (_fullScreenMode != ImageAreaUC.PlayStateType.SequenceLive) {
                                if(_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
                                {
                                    this.uiaImageArea.SelectFrame_NoRefresh = true;

                                    this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                                    APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=true), child=" + nLayoutNo);
                                }
                                else
                                {
                                    this.uiaImageArea.SelectFrame_NoRefresh = false;
                                }
                            }else{
                                this.uiaImageArea.SelectFrame_NoRefresh = false;
                            }
                        } else {
                            this.uiaImageArea.SelectFrame_NoRefresh = false;

                            // The selected area has no child slot in this layout, so its
                            // around-frame info is set with color 0, effect on and mode 0. If that
                            // call returns -1, the around frame is cleared instead.
                            if (this.AroundFrameInfoSet(tmpAreaMode, oldSelect, 0, true, 0) == -1) {
                                this.uiaImageArea.SetAroundFrame(-1, -1, 0, false, 0);
                            }
                            APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "LiveMainFormIP.WndProc.WMP_IMAGE_INFO_SET(selectframe=false), child=" + nLayoutNo);
                        }
                    } else {
                        this.uiaImageArea.SelectFrame_NoRefresh = false;
                    }

                    this.uiaImageArea.ASR500PanTiltSet();

                    APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                } catch (Exception e) {
                    APLog.Print(MsgId.TRACE, APLog.LogLevel.ERROR, "[WCF] SvImageInfoNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// ライブ開始通知
        /// </summary>
        /// <param name="type">ライブ種別</param>
        /// <param name="data"></param>
        public void SvLiveStartNtyEvent(SvLiveStartNtyData.LiveType type, SvLiveStartNtyData data) {

            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() => {

                APLog.RnoteOverLIVEIP();

                try {

                    APLog.Print(MsgId.TRACE, APLog.LogLevel.DEBUG, "[WCF] SvLiveStartNtyEvent() LiveType = " + type);
                    APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // Types without a case below do nothing except the START and END logs.
                    switch (type) {

                        // シングルモード開始(広角対応)
                        case SvLiveStartNtyData.LiveType.SingleType:

                            this.uiaImageArea.ASR500PanTiltReset();
                            // Every case first resets pan-tilt and deletes the stored fish-eye
                            // crop positions before it shows the new image.
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            //次Main起動のときはLIVE起動中からシングル表示に移行してくる
                            if (_LiveMonitorIPIdx == 0) {
                                // The parent count is set to 1 before the one-element info array
                                // is started.
                                this.uiaImageArea.ParentImageCount = 1;
                                ImageAreaUC.ImageInfo[] tmpInfo = new ImageAreaUC.ImageInfo[1];
                                tmpInfo[0].equipmentID = data.equipmentID;
                                tmpInfo[0].equipmentName = GetEquipmentName(data.equipmentID);
                                tmpInfo[0].equipmentType = GetEquipmentType(data.equipmentID);
                                tmpInfo[0].cameraID = data.cameraID;
                                tmpInfo[0].cameraCH = GetCameraCh(data.cameraID);
                                tmpInfo[0].cameraName = GetCameraName(data.cameraID);
                                tmpInfo[0].type = COMMAND_TYPE_LIVE;
                                tmpInfo[0].iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                tmpInfo[0].additionImageInfo.alarmMessage = data.alarmMessage;
                                //必ずコールするメッソッドなので(一番ありえる箇所)
                                this.Refresh();
                                this.uiaImageArea.StartLiveMultitudeImage(tmpInfo);
                                tmpInfo.Initialize();
                                tmpInfo = null;
                                // The only slot is selected and focus is marked, so later frame
                                // logic treats position 0 as active.
                                this.uiaImageArea.SelectFrame = true;
                                this.uiaImageArea.SelectPositon = 0;
                                m_focusProc = true;

                            //LIVE起動中は高速開始待機中なので停止する
                            } else {
                                this.uiaImageArea.StopAllArea();
                                this.uiaImageArea.SelectFrame = false;
                                this.uiaImageArea.SelectPositon = 0;
                                m_focusProc = false;
                            }
                            // The pan-tilt set runs in both branches, after the display has been
                            // started or stopped.
                            this.uiaImageArea.ASR500PanTiltSet();

                            break;

                        // 再生起動時（高速再生)(広角対応)
                        case SvLiveStartNtyData.LiveType.PlaySingleType:

                            this.uiaImageArea.ASR500PanTiltReset();
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            // The fast-play start acts only while the selection frame is on.
                            // Otherwise nothing is started and the pan-tilt set is not called.
                            if (this.uiaImageArea.SelectFrame == true) {
                                ImageAreaUC.ImageInfo playInfo = new ImageAreaUC.ImageInfo();
                                playInfo.equipmentID = data.equipmentID;
                                playInfo.equipmentName = GetEquipmentName(data.equipmentID);
                                playInfo.equipmentType = GetEquipmentType(data.equipmentID);
                                playInfo.cameraID = data.cameraID;
                                playInfo.cameraCH = GetCameraCh(data.cameraID);
                                playInfo.cameraName = GetCameraName(data.cameraID);
                                playInfo.type = COMMAND_TYPE_LIVE;
                                playInfo.iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                playInfo.additionImageInfo.alarmMessage = data.alarmMessage;
                                this.uiaImageArea.StartLiveSingularImage(playInfo);
                                this.uiaImageArea.ASR500PanTiltSet();
                            }
                            break;

                        // 再生起動時（選択フレーム)(広角対応)
                        case SvLiveStartNtyData.LiveType.PlaySingularRightClickType:

                            this.uiaImageArea.ASR500PanTiltReset();
                            FishEyeCropPosManager.Instance.DleteCropPosListPlay();
                            // data.areaMode is cast without a range check. A result of -1 means
                            // the selected area has no slot in this layout, so nothing is started.
                            int areaNo = FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)data.areaMode, data.selectArea);
                            if (areaNo != -1) {
                                ImageAreaUC.ImageInfo playInfo = new ImageAreaUC.ImageInfo();
                                playInfo.equipmentID = data.equipmentID;
                                // An equipment ID of 0 gives blank name, type and icon here. The
                                // PlaySingleType case above looks them up whatever the ID is.
                                if (data.equipmentID != 0) {
                                    playInfo.equipmentName = GetEquipmentName(data.equipmentID);
                                    playInfo.equipmentType = GetEquipmentType(data.equipmentID);
                                    playInfo.iconType = EquipmentManager.Instance.GetInfo(data.equipmentID, "IconType");
                                }else{
                                    playInfo.equipmentName = "";
                                    playInfo.equipmentType = 0;
                                    playInfo.iconType = "";
                                }
                                playInfo.cameraID = data.cameraID;
                                playInfo.cameraCH = GetCameraCh(data.cameraID);
                                playInfo.cameraName = GetCameraName(data.cameraID);
                                playInfo.type = COMMAND_TYPE_LIVE;
                                playInfo.additionImageInfo.alarmMessage = data.alarmMessage;
                                this.uiaImageArea.StartLiveSingularImage(playInfo,areaNo);
                                this.uiaImageArea.ASR500PanTiltSet();
                            }
                            break;

                    }

                    APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");

                } catch (Exception e) {
                    APLog.Print(MsgId.TRACE, APLog.LogLevel.ERROR, "[WCF] SvLiveStartNtyEvent()" + e.Message);
                }
            }));
        }

        /// <summary>
        /// アラーム通知枠情報取得通知
        /// </summary>
        /// <param name="data">アラーム枠通知データ</param>
        public void SvSetFrameNtyEvent(SvAlarmFrameNtyData data) {
            APLog.RnoteOverLIVEIP();

            // The fields are copied on the calling thread, so the delegate uses the values as they
            // were when the notification arrived.
            int areaPosition = data.area;
            int tmpAreaMode = data.mode;
            uint color = data.color;
            bool effect = data.effect;

            this.BeginInvoke(new Action(() => {
                APLog.RnoteOverLIVEIP();
                APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // The full area number is converted to the child position in the given mode. -1
                // means the area is not shown in this layout.
                int Pos = FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)tmpAreaMode, areaPosition);
                if (Pos != -1) {
                    // The alarm frame is drawn on the child slot, and Refresh repaints the form at
                    // once.
                    this.uiaImageArea.SetAlarmFrame(Pos, color, effect);
                    this.Refresh();
                }
                // The around-frame info is updated with mode 1 for every notification, whether or
                // not a child slot exists.
                this.AroundFrameInfoSet((ImageAreaUC.AreaModeType)tmpAreaMode, areaPosition, color, effect, 1);

                APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>
        /// アラーム解除通知枠情報取得通知
        /// </summary>
        /// <param name="data">アラーム解除枠通知データ</param>
        public void SvClearFrameNtyEvent(SvClearFrameNtyData data) {
            // Like the other handlers, the control work is marshalled to the UI thread with
            // BeginInvoke.
            APLog.RnoteOverLIVEIP();
            // START and END are logged on the calling thread, so END can be written before the
            // queued clear has run.
            APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

            this.BeginInvoke(new Action(() => {
                // An area of -1 clears every alarm frame.
                if (data.area == -1) {
                    this.uiaImageArea.ClearAlarmFrame();
                } else {
                    int Pos = FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)data.mode, data.area);
                    if (Pos != -1) {
                        this.uiaImageArea.ClearAlarmFrame(Pos);
                    } else {
                        // An area outside the current layout clears its around frame instead,
                        // using color 0 and effect off.
                        this.AroundFrameInfoSet((ImageAreaUC.AreaModeType)data.mode, data.area, 0, false, 1);
                    }
                }
            }));

            APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>
        /// 動作モード取得通知
        /// </summary>
        /// <param name="screenMode">動作モード</param>
        public void SvSetSeqModeNtyEvent(int screenMode) {

            APLog.RnoteOverLIVEIP();
            APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

            // The screen mode is stored on the UI thread through BeginInvoke.
            // SequenceLive forces the selection frame off, and SvImageInfoNtyEvent reads this
            // value to decide on the frame.
            this.BeginInvoke(new Action(() => {
                // The integer is cast straight to PlayStateType without a range check.
                this._fullScreenMode = (ImageAreaUC.PlayStateType)screenMode;
                if (_fullScreenMode == ImageAreaUC.PlayStateType.SequenceLive) {
                    this.uiaImageArea.SelectFrame = false;
                }
            }));

            APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>
        /// アップスケール率通知
        /// </summary>
        /// <param name="scale">アップスケール率</param>
        public void SvSetDisplayScaleNtyEvent(double scale) {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() => {
                APLog.RnoteOverLIVEIP();
                APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // The display scale goes to the image area first, because the fish-eye sizes below
                // read the ControlScale that results from it.
                this.uiaImageArea.SetDisplayScale(scale);

                // 拡大された際は広角の調整画面も拡大する
                if (_fishEyeForm != null) {
                    // Each fish-eye size is its stored base value times ControlScale, and the int
                    // cast drops the fraction. For example, a base of 301 at scale 1.25 gives
                    // 376.25, which becomes 376. The sizes are assigned before ChangeImageScale
                    // and ChangeImageSize run.
                    _fishEyeForm.ImageAreaSizeXML = (int)(_fishEyeFormSize * this.uiaImageArea.ControlScale);
                    _fishEyeForm.ImageAreaSizeMaxXML = (int)(_fishEyeFormSizeMax * this.uiaImageArea.ControlScale);
                    _fishEyeForm.ImageAreaSizeMinXML = (int)(_fishEyeFormSizeMin * this.uiaImageArea.ControlScale);
                    _fishEyeForm.ChangeImageScale(this.uiaImageArea.ControlScale);
                    _fishEyeForm.ChangeImageSize();
                }

                APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }));
        }

        /// <summary>
        /// グループ変更通知(WCF_NOTIFY_SET_START_GROUP)
        /// </summary>
        /// <param name="data">グループ変更通知データ</param>
        public void SvSetStartGroupNtyEvent(SvSetStartGroupNtyData data) {
            APLog.RnoteOverLIVEIP();

            APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

            this.BeginInvoke(new Action(() => {
                // Separators are skipped. The first group item whose GroupSeq matches is clicked
                // through the normal handler, with callControl passed on. If nothing matches,
                // nothing changes.
                foreach (var item in mnuGroupChangToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Where(x => x.GetType() != typeof(ToolStripSeparator))) {
                    GroupListMenuItem menuItem = item as GroupListMenuItem;
                    if (menuItem.GroupSeq == data.groupId) {
                        this.mnuGroupToolStripMenuItem_Click(menuItem, null,data.callControl);
                        break;
                    }
                }
            }));

            APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>
        /// シーケンス変更通知(WCF_NOTIFY_SET_START_SEQUENCE)
        /// </summary>
        /// <param name="data">シーケンス変更通知データ</param>
        public void SvSetStartSequenceNtyEvent(SvSetStartSequenceNtyData data) {
            APLog.RnoteOverLIVEIP();

            APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

            this.BeginInvoke(new Action(() => {
                // Every drop-down item is enumerated as a SequenceListMenuItem. The first item
                // whose SequenceSeq matches triggers the sequence click handler.
                foreach (SequenceListMenuItem menuItem in this.mnuSequenceChangToolStripMenuItem.DropDownItems) {
                    if (menuItem.SequenceSeq == data.sequenceId) {
                        this.mnuSequenceToolStripMenuItem_Click(menuItem, null,data.callControl);
                        break;
                    }
                }
            }));

            APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
        }

        /// <summary>
        /// 音声全停止通知(WCF_NOTIFY_AUDIO_STOP)
        /// </summary>
        /// <param name="status">個別停止状態</param>
        public void SvAudioStopNtyEvent(SvAudioStopNtyData.AudioStatus status) {
            APLog.RnoteOverLIVEIP();
            // The status enum is stored as an int on the calling thread, with no BeginInvoke.
            this.uiaImageArea.AudioAreaStop = (int)status;
        }

        /// <summary>
        /// カメラ暗号化キー取得通知
        /// </summary>
        /// <param name="data">暗号化キー通知データ</param>
        public void SvSetCipherKeyNtyEvent(SvSetCipherKeyNtyData data) {
            APLog.RnoteOverLIVEIP();
            // The try block covers only the queuing of the delegate. An exception thrown inside
            // the delegate is raised later on the UI thread, outside this catch.
            try {
                this.BeginInvoke(new Action(() => {

                    APLog.RnoteOverLIVEIP();
                    APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // selectArea is passed through as received, with no conversion to a child
                    // layout position.
                    this.uiaImageArea.SetCipherKey(data.selectArea, data.cameraId, data.cipherKey);

                    APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");

                }));
            } catch (Exception eX) {
                APLog.Print(MsgId.TRACE, APLog.LogLevel.ERROR, "[WCF] SvSetCipherKeyNtyEvent()" + eX.Message);
            }
        }

        /// <summary>
        /// 画像情報表示通知(WCF_IMAGE_INFO_DISPLAY)
        /// </summary>
        /// <param name="data">画像情報表示通知データ</param>
        public void SvSetImageInfoDisplayNtyEvent(SvSetImageInfoDisplayNtyData data) {
            APLog.RnoteOverLIVEIP();
            try {

                this.BeginInvoke(new Action(() => {

                    APLog.RnoteOverLIVEIP();
                    APLog.Print(MsgId.WCF_IN, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // The whole notification object goes to the image area, which decides what to
                    // display.
                    this.uiaImageArea.SetImageInfoDisplay(data);

                    APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");

                }));
            } catch (Exception e) {
                APLog.Print(MsgId.TRACE, APLog.LogLevel.ERROR, "[WCF] SvSetCipherKeyNtyEvent()" + e.Message);
            }
        }

        /// <summary>
        /// Sets the check state of the menu-panel item on the UI thread from the open flag.
        /// Exceptions raised while logging or queuing are caught and logged.
        /// </summary>
        public void SvMenuPanelNty(bool open) {
            APLog.RnoteOverLIVEIP();
            try {
                APLog.Print("WCF →\u3000", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");
                this.BeginInvoke(new Action(() => {

                    APLog.RnoteOverLIVEIP();

                    // Checked simply mirrors the flag: true when the panel is reported open and
                    // false when it is reported closed.
                    this.mnuMenuPanel.Checked = open;
                }));
                APLog.Print(MsgId.WCF_OUT, APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            } catch (Exception e) {
                APLog.Print(MsgId.WCF, APLog.LogLevel.ERROR, MethodBase.GetCurrentMethod().Name + e.Message);
            }
        }
    }
}
