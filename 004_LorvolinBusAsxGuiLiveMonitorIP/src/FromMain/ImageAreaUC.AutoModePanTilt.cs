/*
 * These are the camera-control entry points of the image-area control, each taking an area index
 * into _area. Every method does nothing when the area's cameraID is 0. Otherwise it asks
 * EquipmentManager for a named command object of the area's equipment, and acts only when the
 * query status is Success, casting the command to a camera interface and passing the area's camera
 * channel. Several methods first read the fish-eye receive and decode modes with GetFishEyeMode.
 * When receive is SmoothMove and decode is Crop1 or Crop4, these methods withhold the camera
 * request or move the local crop view instead. In FishEyeCrop4 receive mode the shared
 * _fishEyeCropNumber is sent as the crop number; in other modes 0 is sent.
 */
using System;
using System.Windows.Forms;
using System.Timers;


using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;


using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// カメラ視点移動終了処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraFocusEnd() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The equipment's IconType string decides whether a sensor-open check guards the
                // focus end. Only "ASR500" and "VI" are checked. Any other value, including null,
                // skips straight to sending End on the focus command.
                string ptzStr = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);
                if (ptzStr == "ASR500" || ptzStr == "VI")
                {
                    // flag records that the matching video control was found, so the outer loop
                    // can stop. isPanSensor stays false when no control matches, and the method
                    // then returns without ending focus.
                    bool flag = false;
                    bool isPanSensor = false;
                    //視点移動表示していない画像管理かをチェックする
                    foreach (Control ctrImg in this.Controls)
                    {
                        // Only panels named CTRNAME_PANEL whose Tag holds this area number are
                        // searched. Equals on a boxed int is true only for an Int32 of the same
                        // value.
                        if (ctrImg.Name.Equals(CTRNAME_PANEL) && ctrImg.Tag.Equals(areaNo))
                        {
                            foreach (Control ctrFocus in ctrImg.Controls)
                            {
                                // The panel's children are tried as IVideoActiveX. Children that
                                // do not implement it are skipped by the null check.
                                IVideoActiveX v = ctrFocus as IVideoActiveX;
                                if (v != null)
                                {
                                    // The control must show the same equipment and camera as the
                                    // area's imageInfo. A control on the right panel showing
                                    // another camera does not count.
                                    if (v.EquipmentId == _area[areaNo].imageInfo.equipmentID &&
                                        v.CameraId == _area[areaNo].imageInfo.cameraID)
                                    {
                                        // When the video control exposes a UserControl, the open
                                        // state is asked from the device. When it has none, the
                                        // check is treated as open and End is sent.
                                        if (v.UserControl != null)
                                        {
                                            if (ptzStr == "VI")
                                            {
                                                // VI devices are asked through the focus command's
                                                // ViFoucsOpenCheck. ASR500 devices are asked through
                                                // the pan/tilt command in the else branch. If either
                                                // query does not return Success, isPanSensor stays
                                                // false and the method returns.
                                                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(
                                                _area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                                                if (cmd.CommandStatus == CommandStatus.Success)
                                                {
                                                    isPanSensor = ((ICameraFocus)cmd.Command).ViFoucsOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(
                                                _area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                if (cmd.CommandStatus == CommandStatus.Success)
                                                {
                                                    isPanSensor = ((ICameraPanTilt)cmd.Command).Asr500PanTiltOpenCheck();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            isPanSensor = true;
                                        }                            
                                        // This break leaves only the inner loop over child
                                        // controls. The check on flag below then leaves the loop
                                        // over panels.
                                        flag = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (flag == true)
                        {
                            //該当するはずのもの以外の画像管理であれば処理を抜ける
                            break;
                        }
                    }
                    //PanSensorが開いている状態でなければ処理を抜ける
                    if (isPanSensor == false)
                    {
                        // For example, an ASR500 area with no matching video control, or one whose
                        // device reports the sensor closed, returns here and sends no End.
                        return;
                    }
                }

                // This point is reached for icon types other than ASR500 and VI, or for those two
                // after the open check passed.
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((ICameraFocus)info.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 自動制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public bool OperatesCameraAutoStart(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoStart() area=" + areaNo.ToString("d"));

            // A true result tells the caller that auto-pan was not sent because the area is in
            // local smooth-move crop mode. It is false when the command was sent, when the camera
            // is unregistered, or when the query failed.
            bool isBlackoutFlag = false; // デフォルトfalse.

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    // GetFishEyeMode sets both values through out parameters, so these initial
                    // values are always replaced.
                    FishEyeReceiveModeType receiveType = FishEyeReceiveModeType.SmoothMove;
                    FishEyeDecodeModeType decodeType = FishEyeDecodeModeType.FishEyeNone;
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // SmoothMove receive with Crop1 or Crop4 decode means the crop is moved
                    // locally. In that case no AutoPan is sent and the blackout result is raised
                    // instead.
                    if (receiveType == FishEyeReceiveModeType.SmoothMove &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeType ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeType))
                    {
                        isBlackoutFlag = true;
                    }
                    else
                    {
                        // The crop number is 0 unless the receive mode is FishEyeCrop4. For
                        // example, if crop 3 is selected in Crop4 receive mode, AutoPan is called
                        // with the channel and 3.
                        int cropNumber = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            cropNumber = _fishEyeCropNumber;
                        }

                        ((ICameraAutoPan)info.Command).AutoPan(_area[areaNo].imageInfo.cameraCH, cropNumber);
                    }
                }
            }

            return isBlackoutFlag;
        }

        /// <summary>
        /// 自動追尾制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraAutoAutoTrack(int areaNo)
        {
            // Unlike auto-pan and preset sequence, auto-track has no fish-eye mode check. It is
            // sent whatever mode the view is in.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoAutoTrack() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((ICameraAutoPan)info.Command).AutoTrack(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 手動ロックオン制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraManualLockOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraManualLockOn() area=" + areaNo.ToString("d"));
            
            // Without a video control for the area, nothing is sent, even when a camera is
            // registered.
            IVideoActiveX v = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if(v!=null)
            {
                // The right-click position and the decode width are read from the video control
                // before the registration check. They are passed to ManualLockOn unchanged.
                int nowWidth = v.ImageDecodeWidth;
                int xPos = v.RightClickX;
                int yPos = v.RightClickY;

                // カメラ未登録の場合は何もしない
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo info =
                        EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                    if (info.CommandStatus == CommandStatus.Success)
                    {
                        ((ICameraAutoPan)info.Command).ManualLockOn(_area[areaNo].imageInfo.cameraCH, xPos, yPos, nowWidth);
                    }
                }
            }
        }

        /// <summary>
        /// 手動ロックオンセンター制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraManualLockOnCenter(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraManualLockOnCenter() area=" + areaNo.ToString("d"));

            IVideoActiveX v = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (v != null)
            {
                // The lock-on point is the centre of the decoded image. For example, 1920x1080
                // gives (960, 540), and an odd width such as 1281 gives 640 by integer division.
                // Only the width is passed along with the point.
                int nowWidth = v.ImageDecodeWidth;
                int nowHeight = v.ImageDecodeHeight;
                int xPos = nowWidth / 2;
                int yPos = nowHeight / 2;

                // カメラ未登録の場合は何もしない
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo info =
                        EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                    if (info.CommandStatus == CommandStatus.Success)
                    {
                        ((ICameraAutoPan)info.Command).ManualLockOn(_area[areaNo].imageInfo.cameraCH, xPos, yPos, nowWidth);
                    }
                }
            }
        }

        /// <summary>
        /// プリセットシークエンス制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public bool OperatesCameraAutoPresetSequence(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoPresetSequence() area=" + areaNo.ToString("d"));

            // This works the same way as OperatesCameraAutoStart, but sends PresetSequence. True
            // means the request was withheld because of smooth-move crop mode.
            bool isBlackoutFlag = false; // デフォルトfalse.

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType = FishEyeReceiveModeType.SmoothMove;
                    FishEyeDecodeModeType decodeType = FishEyeDecodeModeType.FishEyeNone;
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // This is the same smooth-move crop condition as auto-start: Crop1 or Crop4
                    // decode under SmoothMove receive withholds the camera command.
                    if (receiveType == FishEyeReceiveModeType.SmoothMove &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeType ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeType))
                    {
                        isBlackoutFlag = true;
                    }
                    else
                    {
                        // In Crop4 receive mode the shared selected crop number is sent; otherwise
                        // 0 is sent.
                        int cropNumber = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            cropNumber = _fishEyeCropNumber;
                        }

                        ((ICameraAutoPan)info.Command).PresetSequence(_area[areaNo].imageInfo.cameraCH, cropNumber);
                    }
                }
            }

            return isBlackoutFlag;
        }

        /// <summary>
        /// 自動整列制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraAutoSort(int areaNo)
        {
            // Auto-sort is forwarded without any fish-eye mode check.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoSort() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID,COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((ICameraAutoPan)info.Command).AutoSort(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 自動パトロール制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraAutoPatrol(int areaNo)
        {
            // Patrol is forwarded without any fish-eye mode check and without a patrol number.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoPatrol() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((ICameraAutoPan)info.Command).Patrol(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        ///  自動パトロール個別番号指定機能制御スタート
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="patrolNo"></param>
        public void OperatesCameraAutoPatrolExtend(int areaNo, int patrolNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoPatrolExtended() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                // patrolNo is passed through to PatrolExtend as given, with no range check here.
                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((ICameraAutoPan)info.Command).PatrolExtend(_area[areaNo].imageInfo.cameraCH, patrolNo);
                }
            }
        }

        /// <summary>
        /// 自動制御エンド
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraAutoEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoEnd() area=" + areaNo.ToString("d"));

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType = FishEyeReceiveModeType.SmoothMove;
                    FishEyeDecodeModeType decodeType = FishEyeDecodeModeType.FishEyeNone;
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // This is the exact negation of the condition auto-start and preset sequence
                    // use to withhold their command. End is therefore not sent in smooth-move crop
                    // mode, where no start request was sent either.
                    if (receiveType != FishEyeReceiveModeType.SmoothMove ||
                        (FishEyeDecodeModeType.FishEyeCrop1 != decodeType &&
                         FishEyeDecodeModeType.FishEyeCrop4 != decodeType))
                    {
                        int cropNumber = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            cropNumber = _fishEyeCropNumber;
                        }

                        ((ICameraAutoPan)info.Command).End(_area[areaNo].imageInfo.cameraCH, cropNumber);
                    }
                }
            }
        }
        /// <summary>
        /// カメラ制御のパン/チルト制御処理
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="panTiltType">カメラ制御の方向</param>
        public void OperatesCameraPanTilt(int areaNo, PanTiltType panTiltType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTilt() area=" + areaNo + ", type=" + panTiltType);

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    // The 3D dewarp swing below is applied in addition to the camera or crop
                    // handling that follows. It does not replace that handling.
                    IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                    if (video != null && video.Fish3DVisible == true)
                    {
                        // The view only swings when the 3D view is visible and its dewarp type is
                        // BULLET.
                        if (video.DewarpImageType == Lorvolin360UnWarpWpfControl.IMAGE_TYPES.BULLET)
                        {
                            // swingZ stays 0, so direction moves never change zoom in the 3D view.
                            int swingX = 0;
                            int swingY = 0;
                            int swingZ = 0;

                            // Horizontal and vertical parts are set independently. Left directions
                            // give X -64 and right directions give X +64. Up directions give Y -64
                            // and down directions give Y +64. For example, RightUp gives (64,
                            // -64), and plain Up gives (0, -64).
                            if (panTiltType == PanTiltType.Left ||
                                panTiltType == PanTiltType.LeftDown ||
                                panTiltType == PanTiltType.LeftUp)
                            {
                                swingX = -64;
                            }
                            else if (panTiltType == PanTiltType.Right ||
                                     panTiltType == PanTiltType.RightDown ||
                                     panTiltType == PanTiltType.RightUp)
                            {
                                swingX = 64;
                            }
                            if (panTiltType == PanTiltType.Up ||
                                panTiltType == PanTiltType.LeftUp ||
                                panTiltType == PanTiltType.RightUp)
                            {
                                swingY = -64;
                            }
                            else if (panTiltType == PanTiltType.Down ||
                                     panTiltType == PanTiltType.LeftDown ||
                                     panTiltType == PanTiltType.RightDown)
                            {
                                swingY = 64;
                            }

                            video.Fish3DPTZ(swingX, swingY, swingZ);
                        }
                    }

                    FishEyeReceiveModeType receiveType = FishEyeReceiveModeType.SmoothMove;
                    FishEyeDecodeModeType decodeType = FishEyeDecodeModeType.FishEyeNone;
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // In smooth-move crop mode the camera is not driven. The crop window is moved
                    // locally using rates computed for the direction and decode mode.
                    if (receiveType == FishEyeReceiveModeType.SmoothMove &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeType ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeType))
                    {
                        double rateX;
                        double rateY;
                        double delta;
                        // If no rates can be computed, the method returns before touching
                        // smooth-move or the timer. Any 3D swing above has already been applied.
                        if (GetPosRateForFishEyeDecodeMode(areaNo, out rateX, out rateY, out delta, panTiltType, decodeType) == false)
                        {
                            return;
                        }

                        // Smooth move is switched off before the crop position is changed.
                        SetFishEyeSmoothMove(areaNo, false);

                        // The crop info is kept only when the pitching move was accepted.
                        if (SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, rateX, rateY, delta))
                        {
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                        // ■パンチルト制御を開始する
                        _moveWay = panTiltType;
                        // The direction, a zero zoom and the timer flag are stored in fields
                        // before tmrFishEyePTZ is enabled, so they are already set when the timer
                        // starts running.
                        _zoom = 0;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;

                    }
                    else
                    {
                        // Camera pan/tilt commands are sent only during LIVE playback. In other
                        // play states nothing is sent, although the 3D swing may already have
                        // happened.
                        if (_playState == PlayStateType.LIVE)
                        {
                            int cropNumber = 0;
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            // Each of the eight directions maps to the command method of the same
                            // name. Any other PanTiltType value sends nothing.
                            switch (panTiltType)
                            {
                                case PanTiltType.Up:
                                    ((ICameraPanTilt)info.Command).Up(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.RightUp:
                                    ((ICameraPanTilt)info.Command).RightUp(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.Right:
                                    ((ICameraPanTilt)info.Command).Right(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.RightDown:
                                    ((ICameraPanTilt)info.Command).RightDown(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.Down:
                                    ((ICameraPanTilt)info.Command).Down(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.LeftDown:
                                    ((ICameraPanTilt)info.Command).LeftDown(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.Left:
                                    ((ICameraPanTilt)info.Command).Left(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case PanTiltType.LeftUp:
                                    ((ICameraPanTilt)info.Command).LeftUp(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラ制御のパン/チルト制御処理
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>   
        public void OperatesCameraPanTilt(int areaNo, int coordinatesX, int coordinatesY)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTilt() area=" + areaNo +
                ", x=" + coordinatesX + ", y=" + coordinatesY);

            // カメラ未登録の場合は何もしない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

                if (info.CommandStatus == CommandStatus.Success)
                {
                    IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                    if (video != null && video.Fish3DVisible == true)
                    {
                        if (video.DewarpImageType == Lorvolin360UnWarpWpfControl.IMAGE_TYPES.BULLET)
                        {
                            int swingX = 0;
                            int swingY = 0;
                            int swingZ = 0;

                            // Coordinates are mapped around 16 at 4 units per step. The values 0,
                            // 8, 16, 24 and 32 give 64, 32, 0, -32 and -64. Only exactly 64 or -64
                            // is then pulled in to 63 or -63.
                            if (coordinatesX <= 16)
                            {
                                swingX = 64;
                                swingX -= coordinatesX * 4;
                                if (swingX == 64) swingX = 63;
                            }
                            else
                            {
                                swingX = -((coordinatesX - 16) * 4);
                                if (swingX == -64) swingX = -63;
                            }
                            // Y uses the same mapping as X. A smaller y gives a positive swingY,
                            // so y=0 gives 63 and y=32 gives -63.
                            if (coordinatesY <= 16)
                            {
                                swingY = 64;
                                swingY -= coordinatesY * 4;
                                if (swingY == 64) swingY = 63;
                            }
                            else
                            {
                                swingY = -((coordinatesY - 16) * 4);
                                if (swingY == -64) swingY = -63;
                            }

                            video.Fish3DPTZ(swingX, swingY, swingZ);

                        }
                    }

                    FishEyeReceiveModeType receiveType = FishEyeReceiveModeType.SmoothMove;
                    FishEyeDecodeModeType decodeType = FishEyeDecodeModeType.FishEyeNone;
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    if (receiveType == FishEyeReceiveModeType.SmoothMove &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeType ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeType))
                    {
                        // The video control is looked up again. Without one, the method returns
                        // before any crop move.
                        IVideoActiveX v = GetIVideoActiveXOfSpecifiedArea(areaNo);
                        if (v == null)
                        {
                            return;
                        }

                        // Clicks are measured from 32 in each axis. diff is positive when the
                        // coordinate is below 32.
                        int decideX = 32;//if change x
                        int decideY = 32;//if change y
                        int diffX = decideX - coordinatesX;
                        int diffY = decideY - coordinatesY;

                        int l;
                        // The longer side gets a larger divisor and its diff is shifted by half
                        // the extra. For example, a 1920x1080 view gives l = (int)(32*840/1920) =
                        // 14, so decideX is 46 and diffX is increased by 7. When width and height
                        // are equal, the else branch adds 0.
                        if (v.ViewWidth > v.ViewHeight)
                        {
                            l = (int)(decideX * (double)(v.ViewWidth - v.ViewHeight) / v.ViewWidth);
                            decideX += l;
                            diffX += l / 2;
                        }
                        else
                        {
                            l = (int)(decideY * (double)(v.ViewHeight - v.ViewWidth) / v.ViewHeight);
                            decideY += l;
                            diffY += l / 2;
                        }

                        // For example, with the 1920x1080 view: x=0 gives rateX = 39/46 ≈ 0.85,
                        // and x=32 gives 7/46 ≈ 0.15. On the shorter axis, y=0 gives 1.0 and y=64
                        // gives -1.0.
                        double rateX = (double)diffX / (double)decideX; // 画面横(下)基準を倍率0.0～の指定にしてみる
                        double rateY = (double)diffY / (double)decideY; // 画面横(下)基準を倍率0.0～の指定にしてみる
                        // Smooth move is turned off before the crop position is set from the
                        // rates.
                        SetFishEyeSmoothMove(areaNo, false);
                        // The savable flag is set only when the crop position was accepted. It is
                        // left unchanged when the position is rejected.
                        if (SetFishEyeCropPosRate(areaNo, _fishEyeCropNumber, rateX, rateY))
                        {
                            // クリック位置が適切な切り出し位置だったら、動作完了後に切り出し位置を保存する
                            _isFishEyeCropSavable = true;
                        }
                    }
                    else
                    {
                        // Outside smooth-move crop mode, the raw coordinates go to the camera's
                        // Start, but only during LIVE playback. The crop number is the selected
                        // crop in Crop4 receive mode and 0 otherwise.
                        if (_playState == PlayStateType.LIVE)
                        {
                            int cropNumber = 0;
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            ((ICameraPanTilt)info.Command).Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, cropNumber);
                        }
                    }
                }
            }
        }
    }
}
