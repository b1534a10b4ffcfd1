/*
 * Runs camera zoom, focus, electronic zoom and cropping operations for the video areas of this
 * control. The camera operations look up the area in _area and skip it when its cameraID is 0.
 * They then query the equipment's command and act only when its status is Enable. Zoom and
 * zoom-reset pick a path from the fish-eye modes returned by GetFishEyeMode: fish-eye cropping,
 * electronic zoom for panoramas, or a command sent to the camera while playing.
 * OperatesCameraZoomPlus starts tmrFishEyePTZ using the shared _zoom, _zoomRate, _moveWay and
 * _fishEyePTZTimer fields, and OperatesCameraZoomEnd stops it. The cropping methods work on the
 * area at _selectPositon through CroppingComponent.Instance, and two of them report a ReturnInfo
 * to MainAPRemoteObject when that client is registered.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin360UnWarpWpfControl;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// ズーム操作
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="isMouseWheel"></param>
        public void OperatesCameraZoomPlus(int areaNo, bool isMouseWheel = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraZoomPlus() area=" + areaNo.ToString("d"));

            // An area whose cameraID is 0 is skipped entirely, so no 3D view change, timer start
            // or camera command happens for it.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                // Nothing below runs unless the equipment reports the zoom command as Enable, so a
                // disabled command makes the whole call a no-op.
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    // Only non-wheel zoom drives the 3D view. When the dewarped view is a PTZ
                    // image it sends Fish3DPTZ(0, 0, 4), and OperatesCameraZoomEnd sends
                    // Fish3DPTZ(0, 0, 0) under the same condition.
                    if (!isMouseWheel)
                    {
                        IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(areaNo);
                        if (ctrl != null && ctrl.Fish3DVisible)
                        {
                            IMAGE_TYPES? imgType = ctrl.DewarpImageType;
                            if(imgType != null && imgType == IMAGE_TYPES.PTZ_IMAGE)
                            {
                                ctrl.Fish3DPTZ(0, 0, 4);
                            }
                        }
                    }

                    // カメラモードを取得する
                    FishEyeReceiveModeType modeFishEye;
                    FishEyeDecodeModeType modeFishEyeDecode;
                    // Both modes are filled here and choose the path below. Receive mode Off with
                    // Crop1 or Crop4 decode zooms the fish-eye crop. Off with either panorama
                    // decode uses electronic zoom. Any other combination sends Tele to the camera,
                    // but only while playing.
                    GetFishEyeMode(areaNo, out modeFishEye, out modeFishEyeDecode);

                    if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCrop1 == modeFishEyeDecode) || (FishEyeDecodeModeType.FishEyeCrop4 == modeFishEyeDecode)))
                    {
                        // クロッピング + カメラ単エリア
                        SetFishEyeSmoothMove(areaNo, false);

                        // Applies a 1.1 zoom rate to the current crop number; the crop info is
                        // kept only when SetFishEyeZoomRate returns true.
                        if (SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, 1.1))
                        {
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                        // These fields are left set with the timer running, and
                        // OperatesCameraZoomEnd clears the flag and disables the timer for the
                        // same fish-eye decode modes.
                        _moveWay = PanTiltType.Non;
                        _zoom = 1.1;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;
                    }
                    else if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCropPanorama == modeFishEyeDecode) || (FishEyeDecodeModeType.FishEyeCropDoublePanorama == modeFishEyeDecode)))
                    {
                        // パノラマ/貼り合わせあり
                        EleZoomMouseWheel(areaNo, 0, 0, 1 );
                        // EleZoomMouseWheel has just made one zoom-in step (delta 1, default rate
                        // 110). The timer then continues with _zoom 1 and _zoomRate 110. Unlike
                        // the crop branch, _moveWay is not reset here.
                        _zoom = 1;
                        _zoomRate = 110;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;
                    }
                    else if (_playState == PlayStateType.Playing)
                    {
                        // The extra channel stays 0 unless the receive mode is FishEyeCrop4, in
                        // which case the current crop number is passed with the area's cameraCH.
                        int camCH = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == modeFishEye)
                        {
                            camCH = _fishEyeCropNumber;
                        }
                        ((ICameraZoom)info.Command).Tele(_area[areaNo].imageInfo.cameraCH, camCH);
                    }
                }
            }
        }

        /// <summary>
        /// ズーム操作
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraZoomEnd() area=" + areaNo.ToString("d"));

            // Same guard as zoom start: an area with cameraID 0 ends nothing.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType");

                // Only for the IconType values "ASR500" and "VI" is the end gated by an extra
                // check on the matching video control; other equipment goes straight to the zoom
                // command.
                if (iconType == "ASR500" || iconType == "VI")
                {
                    // blnResult starts false, so if no panel control matches this area's equipment
                    // and camera, the method returns without ending the zoom.
                    bool blnWorkEndCheck = false;
                    bool blnResult = false;
                    foreach (Control check in Controls)
                    {
                        // Panels are matched by name CTRNAME_PANEL and by Tag equal to areaNo;
                        // only video controls inside that panel with the same EquipmentId and
                        // CameraId count.
                        if (check.Name.Equals(CTRNAME_PANEL) && check.Tag.Equals(areaNo))
                        {
                            foreach (object ctl in check.Controls)
                            {
                                IVideoActiveX _videoActiveX = ctl as IVideoActiveX;
                                if (_videoActiveX != null && _videoActiveX.EquipmentId == _area[areaNo].imageInfo.equipmentID
                                    && _videoActiveX.CameraId == _area[areaNo].imageInfo.cameraID)
                                {
                                    // A control with a UserControl passes only if the pan-tilt
                                    // command is enabled and Asr500PanTiltOpenCheck returns true;
                                    // a control without one always passes.
                                    if (_videoActiveX.UserControl != null)
                                    {
                                        CommandInfo ptinfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT);
                                        if (ptinfo.CommandStatus == CommandStatus.Enable)
                                        {
                                            blnResult = ((ICameraPanTilt)ptinfo.Command).Asr500PanTiltOpenCheck();
                                        }
                                    }
                                    else
                                    {
                                        blnResult = true;
                                    }
                                    // Marking the check done stops the inner loop here and the
                                    // outer loop below after the first matching control.
                                    blnWorkEndCheck = true;
                                    break;
                                }
                            }
                        }

                        if (blnWorkEndCheck)
                        {
                            // 処理成功した場合ループをぬける
                            break;
                        }
                    }

                    if (!blnResult)
                    {
                        return;
                    }
                }

                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(areaNo);

                    // 3Dビューでズーム操作を行った場合
                    if (ctrl != null && ctrl.Fish3DVisible)
                    {
                        // A zoom made in the 3D PTZ view is stopped with Fish3DPTZ(0, 0, 0),
                        // before the fish-eye mode is read.
                        IMAGE_TYPES? imgType = ctrl.DewarpImageType;
                        if (imgType != null && imgType == IMAGE_TYPES.PTZ_IMAGE)
                        {
                            ctrl.Fish3DPTZ(0, 0, 0);
                        }
                    }

                    // カメラモードを取得する
                    FishEyeReceiveModeType modeFishEye;
                    FishEyeDecodeModeType modeFishEyeDecode;
                    GetFishEyeMode(areaNo, out modeFishEye, out modeFishEyeDecode);

                    // For all four crop and panorama decode modes with receive mode Off, ending
                    // only stops the fish-eye PTZ timer. Otherwise End is sent with the cameraCH
                    // alone, and only while playing, with no crop channel as Tele has.
                    if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCrop1 == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCrop4 == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCropPanorama == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCropDoublePanorama == modeFishEyeDecode)))
                    {
                        _fishEyePTZTimer = false;
                        tmrFishEyePTZ.Enabled = false;
                    }
                    else if (_playState == PlayStateType.Playing)
                    {
                        ((ICameraZoom)info.Command).End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }

        /// <summary>
        /// 暗号鍵設定
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cipherKey">暗号鍵</param>
        public void SetCipherKey(int areaNo, int cameraId, string cipherKey)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetCipherKey() Start area=" + areaNo.ToString("d"));
            IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ctrl != null)
            {
                // The live command is looked up through CommandManager by the control's
                // EquipmentId, not through EquipmentManager as the zoom calls do. It is given a
                // one-element array holding this control.
                QueryCommandParameter query = new QueryCommandParameter();
                query.EquipmentId = ctrl.EquipmentId;
                CommandInfo info = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, query);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    ((Lorvolin.Bus.Asx.Logic.Equipments.ILive)info.Command).setCipherKey(new[] { ctrl }, cameraId, cipherKey);
                }

                query = null;
                info = null;
            }
            ctrl = null;

            // The end log reads _area[areaNo].imageInfo.isLive even when the area had no video
            // control, so areaNo must still index _area.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetCipherKey() End area=" + areaNo.ToString("d") + " ●result=" + _area[areaNo].imageInfo.isLive);
        }

        /// <summary>映像情報表示設定</summary>
        /// <param name="data">映像情報表示設定通知データ</param>
        public void SetImageInfoDisplay(SvSetImageInfoDisplayNtyData data)
        {
            // Applies to every panel, not only the selected area. Disposing panels and controls
            // are skipped, and the exact-type check on WebMediaActiveX excludes other
            // IVideoActiveX types and subclasses.
            foreach (Control chkPanel in Controls)
            {
                if (!chkPanel.Disposing && chkPanel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control chkCtrl in chkPanel.Controls)
                    {
                        if (!chkCtrl.Disposing && chkCtrl.GetType() == typeof(WebMediaActiveX))
                        {
                            ((IVideoActiveX)chkCtrl).ShowStreamStatus = (int)data.type;
                            ((IVideoActiveX)chkCtrl).StreamStatusColor = data.displayColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ズームリセット操作
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomReset(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraZoomReset() area=" + areaNo.ToString("d"));

            // Reset follows the same guards as zoom start: an area with cameraID 0 is skipped, and
            // the zoom command must be Enable.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    // 3Dビューでズーム操作を行った場合
                    IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(areaNo);
                    if (ctrl != null && ctrl.Fish3DVisible)
                    {
                        IMAGE_TYPES? imgType = ctrl.DewarpImageType;
                        if (imgType != null && imgType == IMAGE_TYPES.PTZ_IMAGE)
                        {
                            // A PTZ image in the 3D view is reset with Fish3DPTZReset whatever the
                            // fish-eye mode below.
                            ctrl.Fish3DPTZReset();
                        }
                    }

                    // カメラモードを取得する
                    FishEyeReceiveModeType modeFishEye;
                    FishEyeDecodeModeType modeFishEyeDecode;
                    GetFishEyeMode(areaNo, out modeFishEye, out modeFishEyeDecode);

                    if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCrop1 == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCrop4 == modeFishEyeDecode)))
                    {
                        // クロッピング + カメラ単エリア
                        SetFishEyeSmoothMove(areaNo, false);

                        // The crop is returned to a rate of 1, with the extra false argument. As
                        // with zoom start, the crop info is kept only when the call returns true.
                        if (SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, 1, false))
                        {
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                    }
                    else if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCropPanorama == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCropDoublePanorama == modeFishEyeDecode)))
                    {
                        // パノラマ/貼り合わせあり
                        int posionNumber = _selectPositon;
                        // The panorama reset uses the selected position, not areaNo. Nothing is
                        // reset if that area has no video control.
                        IVideoActiveX eleCtl = GetIVideoActiveXOfSpecifiedArea(posionNumber);
                        if (eleCtl != null)
                        {
                            // The panorama is returned to OneTimes electronic zoom instead of
                            // sending a camera command.
                            eleCtl.ElectronicZoom = ElectronicZoomValue.OneTimes;
                        }
                    }
                    else if (_playState == PlayStateType.Playing)
                    {
                        // Reset uses the same channel rule as Tele: the crop number is passed only
                        // when the receive mode is FishEyeCrop4.
                        int camCH = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == modeFishEye)
                        {
                            camCH = _fishEyeCropNumber;
                        }
                        ((ICameraZoom)info.Command).Reset(_area[areaNo].imageInfo.cameraCH, camCH);
                    }
                }
            }
        }        

        /// <summary>
        /// 電子ズーム操作
        /// </summary>
        /// <param name="areaNo"></param>
        public void EleZoomMouseWheel(int areaNo, int posX, int posY, int delta, double rate = 110)
        {
            // The wheel step resizes the current electronic zoom view around its centre. A delta
            // above 0 narrows it and any other delta, including 0, widens it. Nothing happens when
            // the area has no video control.
            IVideoActiveX eleCtl = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (eleCtl != null)
            {
                SetEleZoomSmoothMove(areaNo, false);

                int hResult = 0;
                int ssx = 0;
                int ssy = 0;
                int width = 0;
                int height = 0;
                // The current view rectangle is read in decoded-image units; it is compared with
                // ImageDecodeWidth and ImageDecodeHeight below. hResult is only logged, never
                // checked.
                hResult = eleCtl.GetViewPosition(out ssx, out ssy, out width, out height);
                APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GetViewPosition() =" + hResult + ", ssx=" + ssx + ", ssy=" + ssy + ", width=" + width + ", height=" + height);

                // This is the smallest view size allowed, found by integer division of the decoded
                // size by EleZoomMax. For example, a 1920x1080 decode with an EleZoomMax of 4
                // gives 480x270.
                int mWidth = eleCtl.ImageDecodeWidth / eleCtl.EleZoomMax;
                int mHight = eleCtl.ImageDecodeHeight / eleCtl.EleZoomMax;

                double curWidth = 0;
                double curHight = 0;
                double imageRatio = 0;
                // The new height is derived from the new width and this ratio, not from the
                // current height, so the view keeps the decoded image's aspect.
                imageRatio = (double)eleCtl.ImageDecodeHeight / (double)eleCtl.ImageDecodeWidth;

                // With width 1920 and rate 110, zooming in gives 1920*100/110 ≈ 1745.45 wide and ≈
                // 981.8 high at ratio 0.5625. Zooming out gives 2112 wide, which is clamped to the
                // decoded width below.
                if (delta > 0)
                {
                    curWidth = width * 100 / rate;
                    curHight = curWidth * imageRatio;
                }
                else
                {
                    curWidth = width * rate / 100;
                    curHight = curWidth * imageRatio;
                }

                // The double negations reduce to mWidth < curWidth && mHight < curHight. A step
                // that would reach or pass the minimum size in either dimension is dropped, and
                // the view stays unchanged.
                if (!(!(mWidth < curWidth))
                    && !(!(mHight < curHight)))
                {
                    // The origin moves by half the size change so the centre stays put. For
                    // example, ssx 0 with width 1920 shrinking to 1745.45 gives 87.27, which
                    // rounds to 87. Zooming out can make this negative, and only that lower bound
                    // is clamped.
                    double rectPosX = ssx + (width - curWidth) / 2;
                    double rectPosY = ssy + (height - curHight) / 2;

                    if (rectPosX < 0)
                    {
                        rectPosX = 0;
                    }

                    if (rectPosY < 0)
                    {
                        rectPosY = 0;
                    }

                    // The size is capped at the full decoded image, so repeated zoom-out settles
                    // on the whole picture.
                    if (curWidth > eleCtl.ImageDecodeWidth)
                    {
                        curWidth = eleCtl.ImageDecodeWidth;
                    }

                    if (curHight > eleCtl.ImageDecodeHeight)
                    {
                        curHight = eleCtl.ImageDecodeHeight;
                    }

                    hResult = eleCtl.SetEleZoomView((int)(Math.Round(rectPosX)), (int)(Math.Round(rectPosY))
                                            , (int)(Math.Round(curWidth)), (int)(Math.Round(curHight)));
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetEleZoomView() =" + hResult + ", rectPosX=" + rectPosX + ", rectPosY=" + rectPosY + ", rectWidt=" + curWidth + ", rectHeight=" + curHight);

                    // The view is re-read so the face-frame choice below uses the rectangle
                    // actually applied, not the requested one.
                    hResult = eleCtl.GetViewPosition(out ssx, out ssy, out width, out height);

                    // At full view, face frames are drawn when CheckFaceDetectCondition allows,
                    // otherwise the frame properties are set on the control. In any zoomed view
                    // FaceFrameValid is set to 0.
                    if ((width == eleCtl.ImageDecodeWidth) && (height == eleCtl.ImageDecodeHeight))
                    {
                        if (CheckFaceDetectCondition(eleCtl.EquipmentId))
                        {
                            DrawFaceFrame();
                        }
                        else
                        {
                            SetFaceFrameProperty(eleCtl);
                        }
                    }
                    else
                    {
                        // Drawn face frames are deleted only when the face-detect option is
                        // licensed, faceOperation is permitted and _LiveMonitorIdx equals
                        // MIN_TIMER_INTERVAL.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                            && PermissionController.Instance.QueryCommandCategory("faceOperation")
                            && _LiveMonitorIdx == MIN_TIMER_INTERVAL)
                        {
                            DeleteFaceFrame();
                        }
                        eleCtl.FaceFrameValid = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 電子ズームのクリック位置センタリング
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        public void EleZoomClickCentering(int posX, int posY)
        {
            // Centering needs control permission and is ignored while Sequence is true.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !Sequence)
            {
                int hResult;
                IVideoActiveX eleCtl = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (eleCtl != null)
                {
                    // カメラモードを取得する
                    FishEyeReceiveModeType modeFishEye;
                    FishEyeDecodeModeType modeFishEyeDecode;
                    // The fish-eye mode is read for area 0, while the view that is moved belongs
                    // to _selectPositon.
                    GetFishEyeMode(0, out modeFishEye, out modeFishEyeDecode);

                    // For panorama modes, Lineup 290 stops here only when ASM20PTZEnable is 0, and
                    // smooth move is turned on. For every other mode, Lineup 290 always stops here
                    // and smooth move is turned off.
                    if ((modeFishEye == FishEyeReceiveModeType.Off) && ((FishEyeDecodeModeType.FishEyeCropPanorama == modeFishEyeDecode) ||
                                                                        (FishEyeDecodeModeType.FishEyeCropDoublePanorama == modeFishEyeDecode)))
                    {
                        // パノラマ/貼り合わせあり
                        if ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") == 0)
                        {
                            return;
                        }
                        SetEleZoomSmoothMove(_selectPositon, true);
                    }
                    else
                    {
                        if ((int)ConstantManager.Lineup == 290)
                        {
                            return;
                        }
                        SetEleZoomSmoothMove(_selectPositon, false);
                    }

                    int ssx = 0;
                    int ssy = 0;
                    int width = 0;
                    int height = 0;
                    hResult = eleCtl.GetViewPosition(out ssx, out ssy, out width, out height);
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GetViewPosition() =" + hResult + ", ssx=" + ssx + ", ssy=" + ssy + ", width=" + width + ", height=" + height);

                    int viewWidth = eleCtl.ViewWidth;
                    int viewHeight = eleCtl.ViewHeight;

                    // The click offset from the view centre is scaled from display pixels to the
                    // current view rectangle and added to its origin. For example, viewHeight 480,
                    // posY 360, height 540 and ssy 100 give 100 + (120/480)*540 = 235.
                    int ctrTopMargin = ssy + (int)Math.Round((posY - viewHeight / 2.0) / viewHeight * height);
                    if (ctrTopMargin <= 0)
                    {
                        ctrTopMargin = 0;
                    }

                    // The same mapping is used horizontally. Both margins are clamped only at 0,
                    // and width and height are passed unchanged, so the view pans without zooming.
                    int ctrLeftMargin = ssx + (int)Math.Round((posX - viewWidth / 2.0) / viewWidth * width);
                    if (ctrLeftMargin <= 0)
                    {
                        ctrLeftMargin = 0;
                    }

                    hResult = eleCtl.SetEleZoomView(ctrLeftMargin, ctrTopMargin, width, height);
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetViewPosition() =" + hResult + ", ctrLeftMarginn=" + ctrLeftMargin + ", ctrTopMargin=" + ctrTopMargin + ", width=" + width + ", height=" + height);
                }
            }
        }

        /// <summary>
        /// クロッピングエリア作成
        /// </summary>
        /// <param name="croppingAreaInfo">クロッピングエリア情報（-1:解除）</param>
        public void CroppingAreaCreate(int croppingAreaInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CroppingAreaCreate()");
            IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // Cropping is changed only when the selected area has a video control with a positive
            // decoded size; otherwise the cropping mode is left untouched.
            if (ctrl != null && ctrl.ImageDecodeWidth > 0 && ctrl.ImageDecodeHeight > 0)
            {
                // The previous mode is saved before being overwritten, so the area layout is
                // recalculated only when cropping is switched on or off, not when one cropping
                // layout replaces another.
                int prevCroppingMode = CroppingComponent.Instance.CroppingMode;
                CroppingComponent.Instance.CroppingMode = croppingAreaInfo;

                // Any value other than -1 enters cropping. Electronic zoom is first returned to
                // OneTimes, face frames are cleared, and the AVMD, face and fish-eye overlays are
                // disabled on the control.
                if (croppingAreaInfo != -1)
                {
                    if (SelectAreaElectronicZoom != ElectronicZoomType.OneTimes)
                    {
                        OperatesCameraElectronicZoom(_selectPositon, ElectronicZoomType.OneTimes);
                    }

                    // Face frames are cleared only if the option is licensed, faceOperation is
                    // permitted and the tracking timer, stopwatch and result collection all exist.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                        && PermissionController.Instance.QueryCommandCategory("faceOperation")
                        && _timerFaceTrack != null && _stopWatch != null && _colDetectResult != null)
                    {
                        ClearFaceFrame();
                    }

                    ctrl.AvmdFrameValid = 0;
                    ctrl.FaceFrameValid = 0;
                    ctrl.FishEyeDecodeEnabled = 0;

                    // Going from no cropping to cropping hides the control and relays out the
                    // areas before CreateCroppingArea runs; Visible is restored at the end.
                    if (prevCroppingMode == -1)
                    {
                        Visible = false;
                        CalculateAreaSizeAndPosition();
                        ReSizeArea();
                        Refresh();
                    }

                    CroppingComponent.Instance.CreateCroppingArea(ctrl, croppingAreaInfo);
                }
                else
                {
                    // Leaving cropping relays out the areas the same way, then clears the cropping
                    // mode using the parent image count.
                    if (prevCroppingMode != -1)
                    {
                        Visible = false;
                        CalculateAreaSizeAndPosition();
                        ReSizeArea();
                        Refresh();
                    }

                    CroppingComponent.Instance.ClearCroppingMode(ctrl, _parentimageCount);

                    // When the face-detect option is licensed and permitted, detection is rerun if
                    // playback is paused; otherwise the saved _faceFrameValid is restored.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetect)
                        && PermissionController.Instance.QueryCommandCategory("faceOperation"))
                    {
                        if (CheckPlayStatusPausing(ctrl.EquipmentId))
                        {
                            FaceDetect();
                        }
                        else
                        {
                            ctrl.FaceFrameValid = _faceFrameValid;
                        }
                    }

                    // The AVMD frame is restored only when _parentimageCount is no greater than
                    // _avmdAreaMode; otherwise it stays off.
                    if (_parentimageCount <= _avmdAreaMode)
                    {
                        ctrl.AvmdFrameValid = _avmdFrameValid;
                    }
                    else
                    {
                        ctrl.AvmdFrameValid = 0;
                    }
                    ctrl.FishEyeDecodeEnabled = _fishEyeDecodeEnable;
                }

                // Re-shows the control hidden in either transition branch above.
                if (!Visible)
                {
                    Visible = true;
                }
            }
        }

        /// <summary>
        /// 選択エリアのクロッピング可否チェック
        /// </summary>
        /// <param name="visibilityEnhancementFlag"></param>
        /// <param name="selectCameraId"></param>
        public void CheckSelectedAreaCroppingEnable(bool visibilityEnhancementFlag, int selectCameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckSelectedAreaCroppingEnable()");
            // The result sent stays 0 unless a case below sets it. The values are 1 for group 0
            // and 3 for any other group when the image qualifies, 2 when the database reports a
            // cropping type, and 4 when visibility enhancement is requested.
            int croppingEnable = 0;
            IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // Nothing is reported at all when the selected area has no video control or its
            // CameraId is not positive.
            if (ctrl != null && ctrl.CameraId > 0)
            {
                ReturnInfo returnInfo;
                if (!visibilityEnhancementFlag)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckSelectedAreaCroppingEnable() ★★★★★★★★★★解像度=" + ctrl.ImageDecodeWidth + "×" + ctrl.ImageDecodeHeight);

                    // The group-dependent value needs enhancement mode off, CheckImageInfo to pass
                    // and a raw image at least as large as the ResolutionWidth and
                    // ResolutionHeight layout settings.
                    if (!_enhancementMode && CroppingComponent.Instance.CheckImageInfo(ctrl)
                        && ctrl.RawImageWidth >= CroppingLayoutManager.Instance.GetAsInt("ResolutionWidth")
                        && ctrl.RawImageHeight >= CroppingLayoutManager.Instance.GetAsInt("ResolutionHeight"))
                    {
                        if (_grpID == 0)
                        {
                            croppingEnable = 1;
                        }
                        else
                        {
                            croppingEnable = 3;
                        }
                    }
                    else if (!_enhancementMode && !_sequence
                        && ctrl.ImageDecodeWidth != 10 && ctrl.ImageDecodeHeight != 10
                        && ctrl.ImageDecodeWidth != 320 && ctrl.ImageDecodeHeight != 240
                        && ctrl.ImageDecodeWidth != 0 && ctrl.ImageDecodeHeight != 0)
                    {
                        int croppingType = 0;
                        // Value 2 needs JudgeAndGetCroppingType to return true and a cropping type
                        // other than -1.
                        if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(ctrl.CameraId, ref croppingType) && croppingType != -1)
                        {
                            croppingEnable = 2;
                        }
                    }
                }
                else
                {
                    // A visibility-enhancement request reports 4 without any checks on the image.
                    croppingEnable = 4;
                }

                returnInfo = new ReturnInfo(7, croppingEnable, 0, null, null);
                // The result is sent with code 7, and only when the MainAPRemoteObject client is
                // registered; otherwise it is dropped.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                }
            }
        }

        /// <summary>
        /// クロッピングエリア状態チェック
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="ctrlVideo"></param>
        /// <returns></returns>
        public bool CheckCroppingAreaEnable(int areaNo, out IVideoActiveX ctrlVideo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckCroppingAreaEnable()");
            bool result = false;
            // The out parameter is always assigned, possibly to null, and the result is false when
            // the area has no video control.
            ctrlVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ctrlVideo != null)
            {
                result = ctrlVideo.CroppingMode;
            }
            return result;
        }

        /// <summary>
        /// クロッピング枠表示モード変更
        /// </summary>
        /// <param name="croppingRectDisplayMode"></param>
        public void ChangeCroppingRectDisplayMode(int croppingRectDisplayMode)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ChangeCroppingRectDisplayMode()");
            IVideoActiveX ctrl = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // The display mode is stored on CroppingComponent whatever the selected control is,
            // and it is applied at once only when that control is in cropping mode.
            CroppingComponent.Instance.CroppingRectDisplayMode = croppingRectDisplayMode;
            if (ctrl != null && ctrl.CroppingMode)
            {
                CroppingComponent.Instance.ChangeCroppingRectDisplayMode(ctrl);
            }

            // The requested mode is echoed back with code 8 whether or not it was applied, and
            // only if the MainAPRemoteObject client is registered.
            ReturnInfo returnInfo = new ReturnInfo(8, croppingRectDisplayMode, 0, null, null);
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
            }
        }

        /// <summary>
        /// フォーカス操作（オート）
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusAuto() area=" + areaNo.ToString("d"));

            // Auto focus uses the same guards as zoom: a nonzero cameraID and an enabled focus
            // command. Only the area's cameraCH is passed, with no fish-eye handling.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    ((ICameraFocus)info.Command).Auto(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// フォーカス操作（近）
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusNear() area=" + areaNo.ToString("d"));

            // Near focus uses the same guards and the same channel as auto focus.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    ((ICameraFocus)info.Command).Near(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// フォーカス操作（遠）
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusFar() area=" + areaNo.ToString("d"));

            // Far focus uses the same guards and the same channel as auto focus.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS);
                if (info.CommandStatus == CommandStatus.Enable)
                {
                    ((ICameraFocus)info.Command).Far(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
    }
}
