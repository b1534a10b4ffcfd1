/*
 * Configures fisheye display and VMD settings for each image area, and rebuilds image areas so
 * that playback continues after the shown images change. ChangeFishEyeReceiveMode finds the first
 * area that shows a given camera and reads its fisheye receive and decode modes. It resets that
 * area's electronic zoom and then calls SetVMDEnable, which sets the video control's VMD flag,
 * zoom permissions and VMDAreaMax, and draws or deletes the four-PTZ frame. The panorama and
 * upside-down methods change one area's control and persist the result through the Keep... calls.
 * The two StartPlayContinue methods read the recorder's play mode and speed through GetPlayStatus,
 * choose _playBackTime, and rebuild and restart the areas; SendCommandAfterPlayContinue dispatches
 * on the mode and speed they return.
 */
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.AsDB;
using AppType = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC
    {
        #region 魚眼
        /// <summary>
        /// VMD有効無効
        /// </summary>
        private void SetVMDEnable(int areaNo, FishEyeReceiveModeType receiveModeType, FishEyeDecodeModeType decodeModeType, bool draw4ptzFrame = true)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetVMDEnable()");
            
            // In extraction-audio-icon mode the method returns before reading any control, so no
            // VMD or zoom flag changes.
            if (CheckExtractionAudioIconMode())
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetVMDEnable() ExAudioIconMode...");
                return;
            }

            // When the area has no control, the method returns without changes.
            IVideoActiveX videoAx = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (videoAx != null)
            {
                // This first block sets baseline zoom and VMD flags. It runs only in single-area
                // layout, with control permission, outside dot-by-dot mode, on a WebMediaActiveX
                // control, with equipmentType 0 and while playing. The fisheye block below can
                // overwrite what it sets.
                if (AreaMode == AreaModeType.OneMode &&
                   PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) &&
                   videoAx.DotByDotMode != 1 &&
                   videoAx.GetType() == typeof(WebMediaActiveX) &&
                   _area[areaNo].imageInfo.equipmentType == 0 &&
                   _playState == PlayStateType.Play)
                {
                    // Drag zoom, fixed zoom and VMD turn on only under all of these: Monitor is 0
                    // or LiveMonitorPTZEnable is non-zero; no sequence; lineup 300, or lineup 290
                    // with ASM20PTZEnable non-zero; and a negative FishEyeReceiveMode. If any of
                    // these fails, all three turn off.
                    if ((videoAx.Monitor == 0 ||
                        ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0) &&
                        !videoAx.Sequence &&
                        ((int)ConstantManager.Lineup == 300 ||
                         ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)) &&
                        videoAx.FishEyeReceiveMode < 0)
                    {
                        videoAx.FixedEleZoomEnable = true;
                        videoAx.DragZoomEnable = true;
                        videoAx.VmdEnable = 1;
                        // Lineup 290 allows one more VMD area than other lineups, here 2 against
                        // 1; the same pairing recurs in every branch below.
                        if ((int)ConstantManager.Lineup == 290)
                        {
                            videoAx.VMDAreaMax = 2;
                        }
                        else
                        {
                            videoAx.VMDAreaMax = 1;
                        }
                    }
                    else
                    {
                        videoAx.VmdEnable = 0;
                        videoAx.FixedEleZoomEnable = false;
                        videoAx.DragZoomEnable = false;
                    }
                    // The area pattern is set whether VMD was just turned on or off.
                    videoAx.SetVMDAreaPattern(0,1,0,0);
                }

                // The fisheye settings apply only while electronic zoom is disabled. With zoom
                // active, the flags from the first block stay as they are.
                if (videoAx.ElectronicZoom == ElectronicZoomValue.ElectronicZoomDisable)
                {
                    // For decode mode, each crop case grants VMD areas only with one parent image,
                    // control permission, no sequence, a Main or Share monitor or live-monitor
                    // operation, and the same lineup rule as above. When that fails, VMDAreaMax is
                    // 0.
                    if (receiveModeType == FishEyeReceiveModeType.FishEyeDecode)
                    {
                        switch (decodeModeType)
                        {
                            // In plain fisheye view, VMD stays on only when FrameBorder is set. No
                            // VMD areas are allowed and the four-PTZ frame is removed.
                            case FishEyeDecodeModeType.FishEye:
                                videoAx.FixedEleZoomEnable = false;
                                if (!videoAx.FrameBorder)
                                {
                                    videoAx.VmdEnable = 0;
                                }
                                videoAx.VMDAreaMax = 0;
                                videoAx.Delete4PtzFrame();
                                break;
                            case FishEyeDecodeModeType.FishEyeCrop1:
                                videoAx.FixedEleZoomEnable = false;
                                videoAx.VmdEnable = 1;
                                if (_parentimageCount == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !_sequence &&
                                    (_monitor == AppType.Main || _monitor == AppType.Share || GetLiveMonitorOperation()) &&
                                    ((int)ConstantManager.Lineup == 300 ||
                                     ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                                {
                                    if ((int)ConstantManager.Lineup == 290)
                                    {
                                        videoAx.VMDAreaMax = 2;
                                    }
                                    else
                                    {
                                        videoAx.VMDAreaMax = 1;
                                    }
                                }
                                else
                                {
                                    videoAx.VMDAreaMax = 0;
                                }
                                videoAx.Delete4PtzFrame();
                                break;

                            // The four-crop view allows one more VMD area than single crop: 3 on
                            // lineup 290, 2 otherwise. It is the only decode case that draws the
                            // four-PTZ frame. A false draw4ptzFrame skips the immediate draw, but
                            // the timer restart below still runs.
                            case FishEyeDecodeModeType.FishEyeCrop4:
                                videoAx.FixedEleZoomEnable = false;
                                videoAx.VmdEnable = 1;
                                if (_parentimageCount == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !_sequence &&
                                    (_monitor == AppType.Main || _monitor == AppType.Share || GetLiveMonitorOperation()) &&
                                    ((int)ConstantManager.Lineup == 300 ||
                                     ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                                {
                                    if ((int)ConstantManager.Lineup == 290)
                                    {
                                        videoAx.VMDAreaMax = 3;
                                    }
                                    else
                                    {
                                        videoAx.VMDAreaMax = 2;
                                    }
                                }
                                else
                                {
                                    videoAx.VMDAreaMax = 0;
                                }
                                if (draw4ptzFrame)
                                {
                                    Draw4PtzFrame(areaNo);
                                }
                                // Stop then Start restarts the timer's interval from now. When no
                                // timer exists, this step is skipped.
                                if (_draw4PtzFrameTimer != null)
                                {
                                    _draw4PtzFrameTimer.Stop();
                                    _draw4PtzFrameTimer.Start();
                                }
                                break;

                            // Both panorama variants share these settings. Unlike the crop cases,
                            // they keep fixed electronic zoom enabled.
                            case FishEyeDecodeModeType.FishEyeCropPanorama:
                            case FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                                videoAx.FixedEleZoomEnable = true;
                                videoAx.VmdEnable = 1;
                                if (_parentimageCount == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && !_sequence &&
                                    (_monitor == AppType.Main || _monitor == AppType.Share || GetLiveMonitorOperation()) &&
                                    ((int)ConstantManager.Lineup == 300 ||
                                     ((int)ConstantManager.Lineup == 290 && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0)))
                                {
                                    if ((int)ConstantManager.Lineup == 290)
                                    {
                                        videoAx.VMDAreaMax = 2;
                                    }
                                    else
                                    {
                                        videoAx.VMDAreaMax = 1;
                                    }
                                }
                                else
                                {
                                    videoAx.VMDAreaMax = 0;
                                }
                                videoAx.Delete4PtzFrame();

                                break;
                        }
                    }
                    else if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop1)
                    {
                        videoAx.VmdEnable = 1;
                        if (_playState == PlayStateType.Play && videoAx.DragZoomEnable)
                        {
                            if ((int)ConstantManager.Lineup == 290)
                            {
                                videoAx.VMDAreaMax = 2;
                            }
                            else
                            {
                                videoAx.VMDAreaMax = 1;
                            }
                        }
                        else
                        {
                            videoAx.VMDAreaMax = 0;
                        }
                        videoAx.Delete4PtzFrame();
                    }
                    else if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop4)
                    {
                        videoAx.VmdEnable = 1;
                        if (_playState == PlayStateType.Play && videoAx.DragZoomEnable)
                        {
                            if ((int)ConstantManager.Lineup == 290)
                            {
                                videoAx.VMDAreaMax = 3;
                            }
                            else
                            {
                                videoAx.VMDAreaMax = 2;
                            }
                        }
                        else
                        {
                            videoAx.VMDAreaMax = 0;
                        }
                        Draw4PtzFrame(areaNo);
                        if (_draw4PtzFrameTimer != null)
                        {
                            _draw4PtzFrameTimer.Stop();
                            _draw4PtzFrameTimer.Start();
                        }
                    }
                    else
                    {
                        // In any other receive mode, DragZoomEnable decides the VMD areas. With
                        // drag zoom off, VMD stays on only when FrameBorder is set.
                        if (videoAx.DragZoomEnable)
                        {
                            videoAx.VmdEnable = 1;
                            if ((int)ConstantManager.Lineup == 290)
                            {
                                videoAx.VMDAreaMax = 2;
                            }
                            else
                            {
                                videoAx.VMDAreaMax = 1;
                            }
                        }
                        else
                        {
                            if (!videoAx.FrameBorder)
                            {
                                videoAx.VmdEnable = 0;
                            }
                            videoAx.VMDAreaMax = 0;
                        }
                        videoAx.Delete4PtzFrame();
                    }
                }
            }
        }

        /// <summary>
        /// 魚眼幾何歪み補正 入力システムが録画頭部本体の場合の設定取得および設定変更処理
        /// </summary>
        /// <param name="cameraId">取得および制御対象の魚眼カメラID</param>
        public void ChangeFishEyeReceiveMode(int cameraId)
        {
            // Camera ID 0 is ignored.
            if (cameraId == 0)
            {
                return;
            }

            string iconType;
            // The loop handles only the first area whose cameraID matches. Every path in the body
            // that gets past the ID check ends in break, so later areas showing the same camera
            // are not touched.
            for (int i = 0; i < _area.Length; i++)
            {
                if (cameraId != _area[i].imageInfo.cameraID)
                {
                    continue;
                }

                iconType = _area[i].imageInfo.iconType;
                FishEyeReceiveModeType receiveModeType;
                FishEyeDecodeModeType decodeModeType;
                // The search also stops when the icon type is not one of the seven listed or the
                // fisheye mode cannot be read. In that case no setting changes.
                if (!("ND400" == iconType ||
                    "NV200" == iconType ||
                    "FishEyeCamera" == iconType ||
                    "NX400" == iconType ||
                    "NX200" == iconType ||
                    "NX300" == iconType ||
                    "NX100" == iconType) ||
                    !GetFishEyeMode(i, out receiveModeType, out decodeModeType))
                {
                    break;
                }

                // When the matched area is the selected frame and a single-crop or four-crop view
                // is active, the crop number resets to 1.
                if (_selectFrame && i == _selectPositon)
                {
                    if (receiveModeType == FishEyeReceiveModeType.FishEyeCrop1 ||
                        receiveModeType == FishEyeReceiveModeType.FishEyeCrop4 ||
                        (receiveModeType == FishEyeReceiveModeType.FishEyeDecode && decodeModeType == FishEyeDecodeModeType.FishEyeCrop1) ||
                        (receiveModeType == FishEyeReceiveModeType.FishEyeDecode && decodeModeType == FishEyeDecodeModeType.FishEyeCrop4)
                        )
                    {
                        _fishEyeCropNumber = 1;
                    }
                }

                // The zoom reset to one-times runs before SetVMDEnable, which reads the control's
                // electronic zoom state. In extraction-audio-icon mode the reset is skipped.
                if (!CheckExtractionAudioIconMode())
                {
                    OperatesCameraElectronicZoom(i, ElectronicZoomType.OneTimes);
                }
                SetVMDEnable(i, receiveModeType, decodeModeType);

                // No repaint happens in sequence mode or when the receive mode is Other.
                if (!_sequence && receiveModeType != FishEyeReceiveModeType.Other)
                {
                    Refresh();
                }
                break;
            }
        }

        /// <summary>
        /// 魚眼切り出し画像の座標・拡大縮小の設定
        /// </summary>
        private bool SetFishEyeCropPosAndZoom(int areaNo, int cropNumber, int x, int y, double setRate, bool type)
        {
            bool result = false;
            double z = 0;

            // Smooth movement is switched on before the control lookup, so it is set even when the
            // area has no control.
            SetFishEyeSmoothMove(areaNo, true);

            // コントロール取得
            IVideoActiveX ctr = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (ctr != null)
            {
                int width = ctr.ViewWidth;
                int height = ctr.ViewHeight;

                // With type true, setRate is added to the current zoom ratio. With type false, z
                // starts at 0, so setRate becomes the absolute ratio. For example, a current ratio
                // of 2.0 with setRate 0.5 gives 2.5; type false with setRate 0.5 gives 0.5, which
                // is then raised to 1.0.
                if (type)
                {
                    z = ctr.GetFishEyeZoomRatio(cropNumber);
                }

                z += setRate;

                // The ratio is clamped to 1.0 through 16.0. For example, 15.5 plus 1.0 becomes
                // 16.0.
                if (z < 1.0)
                {
                    z = 1.0;
                }
                else if (16.0 < z)
                {
                    z = 16.0;
                }

                APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetFishEyeZoomRatio() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", z=" + z);
                // When the view width or height is zero or negative, nothing is sent and the
                // method returns false.
                if (width > 0 && height > 0)
                {
                    // ChangeCropPos maps x and y using the crop number and view size. The mapped
                    // point is the one logged and sent.
                    Point point = ChangeCropPos(cropNumber, x, y, width, height);
                    x = point.X;
                    y = point.Y;
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetFishEyeCropPos() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + width + ", " + height + "), mode=切り出し画像上指定");
                    // The fourth argument is fixed at 1. The method returns true only when the
                    // control returns 0.
                    if (ctr.SetFishEyeCropPosAndZoom(cropNumber, x, y, 1, z) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetFishEyeCropPos() ★★★座標・拡大縮小倍率設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetFishEyeCropPos() ★★★描画サイズエラー view=(" + width + ", " + height + ")");
                }
            }


            return result;
        }

        /// <summary>
        /// Rotates the panorama start angle by a relative amount. When the current angle cannot be
        /// read, nothing changes.
        /// </summary>
        public void OperatesFishEyeDecodePanoramaRotate(int areaNo, int angle)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "OperatesFishEyeDecodePanoramaRotate() area=" + areaNo + ", angle=" + angle);
            int startAngle = 0;
            if (GetFishEyePanoramaStartAngle(areaNo, ref startAngle))
            {
                // A single 360-degree step brings the sum back into range. For example, 170 plus
                // 30 gives 200, which becomes -160. Likewise, -170 plus -30 gives -200, which
                // becomes 160.
                startAngle += angle;
                if (startAngle < -180)
                {
                    startAngle += 360;
                }
                if (startAngle > 180)
                {
                    startAngle -= 360;
                }
                // The angle is persisted only when the control accepts it.
                if (SetFishEyePanoramaStartAngle(areaNo, startAngle))
                {
                    KeepFishEyePanoramaStartAngle(areaNo);
                }
            }
        }

        /// <summary>
        /// Sets an absolute start angle, clamped rather than wrapped: 200 becomes 180 and -200
        /// becomes -180. The current angle is read only as a gate; when it cannot be read, nothing
        /// is set.
        /// </summary>
        public void OperatesFishEyeDecodePanoramaRotateSet(int areaNo, int angle)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "OperatesFishEyeDecodePanoramaRotateSet() area=" + areaNo + ", angle=" + angle);
            int current = 0;
            if (GetFishEyePanoramaStartAngle(areaNo, ref current))
            {
                if (angle < -180)
                {
                    angle = -180;
                }
                if (angle > 180)
                {
                    angle = 180;
                }
                if (SetFishEyePanoramaStartAngle(areaNo, angle))
                {
                    KeepFishEyePanoramaStartAngle(areaNo);
                }
            }
        }

        /// <summary>
        /// The flag is set on the control first. The decode mode is sent again with the fixed value
        /// 10 and a recalculated installation style only when the area is in double-panorama
        /// decode. The double-panorama info is persisted in every case.
        /// </summary>
        public void OperatesFishEyeDecodeDoublePaonoramaUpsideDownOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, ("OperatesFishEyeDecodeDoublePaonoramaUpsideDownOn() area=" + areaNo));
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            ivideo.FishEyeDoublePanoramaUpsideDown = 1;
            FishEyeReceiveModeType receiveModeType;
            FishEyeDecodeModeType fishEyeDecodeModeType;
            GetFishEyeMode(areaNo, out receiveModeType, out fishEyeDecodeModeType);
            if (receiveModeType == FishEyeReceiveModeType.FishEyeDecode && FishEyeDecodeModeType.FishEyeCropDoublePanorama == fishEyeDecodeModeType)
            {
                int installationStyle = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                ivideo.SetFishEyeDecodeModeAndInstallationStyle2(10, installationStyle);
            }
            KeepFishEyeDoublePanoramaInfo(areaNo);
        }

        /// <summary>
        /// Mirrors the On method with the flag cleared to 0.
        /// </summary>
        public void OperatesFishEyeDecodeDoublePaonoramaUpsideDownOff(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, ("OperatesFishEyeDecodeDoublePaonoramaUpsideDownOff() area=" + areaNo));
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            ivideo.FishEyeDoublePanoramaUpsideDown = 0;
            FishEyeReceiveModeType receiveModeType;
            FishEyeDecodeModeType fishEyeDecodeModeType;
            GetFishEyeMode(areaNo, out receiveModeType, out fishEyeDecodeModeType);
            if (receiveModeType == FishEyeReceiveModeType.FishEyeDecode && FishEyeDecodeModeType.FishEyeCropDoublePanorama == fishEyeDecodeModeType)
            {
                int installationStyle = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                ivideo.SetFishEyeDecodeModeAndInstallationStyle2(10, installationStyle);
            }
            KeepFishEyeDoublePanoramaInfo(areaNo);
        }

        /// <summary>
        /// Any non-zero flag value counts as on.
        /// </summary>
        public bool IsFishEyeDecodeDoublePaonoramaUpsideDownOn(int areaNo)
        {
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivideo.FishEyeDoublePanoramaUpsideDown == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 再生画像変更
        /// <summary>
        /// 現在再生中の画像のIDを取得する
        /// </summary>
        /// <returns>再生中の画像のID</returns>
        public int GetPlayEquipmentID()
        {
            // Returns -1 when no control is playing. Only the first control of each entry is
            // checked, and the first entry found playing wins.
            int equipmentId = -1;

            foreach (VideoCtrs vid in GetVideoCtrList())
            {
                if (vid.iVideoActiveX[0].Status == VideoActiveXStatus.Play)
                {
                    equipmentId = vid.EquipmentId;
                    break;
                }
			 }
            return equipmentId;
        }

        /// <summary>
        /// Replaces the image in one area and restarts all areas. The mode and speed returned are
        /// the recorder's status before the change, which GetPlayStatus sets to 1 and 1 on failure.
        /// </summary>
        public void StartPlayContinueSingularImage(ImageInfo imageInfo, int areaNo, out int mode, out int speed)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "StartPlayContinueSingularImage() Start area=" + areaNo.ToString());

            mode = -1;
            speed = -1;

            // GetPlayStatus overwrites the -1 defaults on every path.
            GetPlayStatus(imageInfo.equipmentID, out mode, out speed);
            if (mode == 2 || mode == 4)
            {
                // 逆方向再生時は再生時間が最新の映像に合わせるようにする
                _playBackTime = AcquiresMostRecentAreaTime();
            }
            else
            {
                // Outside modes 2 and 4, the slowest area's time is used. The time is captured
                // before the areas are deleted and stopped below.
                _playBackTime = AcquiresSlowestAreaTime();
            }

            // When no area time is available, playback restarts from the current time.
            if (_playBackTime == null)
            {
                _playBackTime = AsDateTime.FromNow();
            }

            // The target area is deleted and all images are stopped before the new camera info is
            // stored and the area is recreated.
            DeleteImageArea(areaNo, NetworkErrorStatus.PlayPrepaid, false);
            StopAllImage(NetworkErrorStatus.PlayPrepaid);

            SetCameraInfo(imageInfo, areaNo);

            // The play state is set to Play before the area is created.
            _playState = PlayStateType.Play;
            // A non-zero result from CreateArea is treated as an error. The notice is sent only
            // when the main remote object client is registered, and the method goes on to restart
            // the areas either way.
            if (CreateArea(areaNo, imageInfo.streamType) != 0)
            {
                ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.ReturnType.CreateAreaErrorNotify, 0, 0, null, new int[] { areaNo });
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                }
            }

            // All areas restart after the control change, and then the info bar updates.
            AxChangeASR500();
            RestartAllArea(false);
            UpdatesInfoBar();

            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "StartPlayContinueSingularImage() End area=" + areaNo.ToString());
        }

        public void StartPlayContinueMultitudeImage(ImageInfo[] imageInfo, out int mode, out int speed)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "StartPlayContinueMultitudeImage() Start");

            mode = -1;
            speed = -1;

            // Each non-zero equipment ID overwrites mode and speed, so the last such image's
            // status wins. If every ID is 0, mode stays -1 and the slowest-area time is used.
            for (int i = 0; i < imageInfo.Length; i++)
            {
                if (imageInfo[i].equipmentID != 0)
                {
                    GetPlayStatus(imageInfo[i].equipmentID, out mode, out speed);
                }
            }
            if (mode == 2 || mode == 4)
            {
                // 逆方向再生時は再生時間が最新の映像に合わせるようにする
                _playBackTime = AcquiresMostRecentAreaTime();
            }
            else
            {
                _playBackTime = AcquiresSlowestAreaTime();
            }

            if (_playBackTime == null)
            {
                _playBackTime = AsDateTime.FromNow();
            }

            // All existing image info is cleared before the new array is stored.
            ClearAllImageInfo();
            SetCameraInfo(imageInfo);

            _playState = PlayStateType.Play;

            // The array length serves as the layout code. For example, length 4 selects FourMode
            // and length 401 selects FourAMode. A length not listed leaves _areaMode unchanged.
            int areaCount = imageInfo.Length;

            switch (areaCount)
            {
                case 1:
                    _areaMode = AreaModeType.OneMode;
                    break;
                case 201:
                    _areaMode = AreaModeType.TwoAMode;
                    break;
                case 202:
                    _areaMode = AreaModeType.TwoBMode;
                    break;
                case 4:
                    _areaMode = AreaModeType.FourMode;
                    break;
                case 401:
                    _areaMode = AreaModeType.FourAMode;
                    break;
                case 402:
                    _areaMode = AreaModeType.FourBMode;
                    break;
                case 403:
                    _areaMode = AreaModeType.FourCMode;
                    break;
                case 404:
                    _areaMode = AreaModeType.FourDMode;
                    break;
                case 405:
                    _areaMode = AreaModeType.FourEMode;
                    break;
                case 406:
                    _areaMode = AreaModeType.FourMMode;
                    break;
                case 5:
                    _areaMode = AreaModeType.FiveAMode;
                    break;
                case 6:
                    _areaMode = AreaModeType.SixMode;
                    break;
                case 8:
                    _areaMode = AreaModeType.EightAMode;
                    break;
                case 9:
                    _areaMode = AreaModeType.NineMode;
                    break;
                case 999:
                    _areaMode = AreaModeType.NineEtcMode;
                    break;
                case 12:
                    _areaMode = AreaModeType.TwelveAMode;
                    break;
                case 16:
                    _areaMode = AreaModeType.SixteenMode;
                    break;
                case 25:
                    _areaMode = AreaModeType.TwentyFiveMode;
                    break;
                case 36:
                    _areaMode = AreaModeType.ThirtySixMode;
                    break;
                case 49:
                    _areaMode = AreaModeType.FortyNineMode;
                    break;
                case 64:
                    _areaMode = AreaModeType.SixtyFourMode;
                    break;
                case 20:
                    _areaMode = AreaModeType.HimaMode;
                    break;
                case 301:
                    _areaMode = AreaModeType.ThreeAMode;
                    break;
                case 302:
                    _areaMode = AreaModeType.ThreeBMode;
                    break;
                case 303:
                    _areaMode = AreaModeType.ThreeCMode;
                    break;
                case 601:
                    _areaMode = AreaModeType.SixAMode;
                    break;
                case 603:
                    _areaMode = AreaModeType.SixCMode;
                    break;
                case 602:
                    _areaMode = AreaModeType.SixBMode;
                    break;
                case 7:
                    _areaMode = AreaModeType.SevenMode;
                    break;
                case 701:
                    _areaMode = AreaModeType.SevenAMode;
                    break;
                case 10:
                    _areaMode = AreaModeType.TenMode;
                    break;
                case 13:
                    _areaMode = AreaModeType.ThirteenMode;
                    break;
            }

            // The chosen layout is applied before all areas restart.
            ChangesAreaMode();

            RestartAllArea(false);

            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "StartPlayContinueMultitudeImage() End");
        }

        /// <summary>
        /// Resends the play command that matches a mode returned by GetPlayStatus. Mode 2 plays
        /// backward, 3 fast forward and 4 fast backward. For modes 3 and 4, a speed above 1 is set
        /// directly; for example, mode 3 with speed 4 calls DirectFastPlaySetting(true, 4). Mode 5
        /// leads to frame play when PlayContinueMode is 1, and to StartPlay otherwise. Any other
        /// mode, such as 1 or -1, sends nothing.
        /// </summary>
        public void SendCommandAfterPlayContinue(int mode, int speed)
        {
            switch (mode)
            {
                case 2:
                    BackPlay();
                    break;
                case 3:
                    if (speed > 1)
                    {
                        DirectFastPlaySetting(true, speed);
                    }
                    else
                    {
                        FastPlay();
                    }
                    break;
                case 4:
                    if (speed > 1)
                    {
                        DirectFastPlaySetting(false, speed);
                    }
                    else
                    {
                        BackFastPlay();
                    }
                    break;
                case 5:
                    if (ConstantManager.Instance.GetAsInt("PlayContinueMode") == 1)
                    {
                        FramePlay();
                    }
                    else
                    {
                        StartPlay();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true with the recorder's mode and speed only when the status command succeeds,
        /// the data is not null and LivePlay is 1.
        /// </summary>
        public bool GetPlayStatus(int equipmentId, out int playMode, out int playSpeed)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "GetPlayStatus()");

            playMode = -1;
            playSpeed = -1;

            ImageInfo[] imageInfo = GetImageInfo();

            // Equipment ID 0 or an empty image-info array skips the query.
            if (equipmentId != 0 && imageInfo.Length > 0)
            {
                QueryCommandParameter queryCommandPar = new QueryCommandParameter();
                queryCommandPar.EquipmentId = equipmentId;
                // コマンドステータス取得
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandPar);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    StatusInfoData statusData = new StatusInfoData();
                    statusData = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                    if (statusData != null)
                    {
                        // ライブ状態
                        if (statusData.LivePlay == 1)
                        {
                            playMode = statusData.PlayMode;
                            playSpeed = statusData.PlaySpeed;
                            return true;
                        }
                    }
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "GetPlayStatus() ★★★失敗★★★");
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "GetPlayStatus() ★★★再生/STEP1で処理継続★★★");
            // Every failure path returns false with mode 1 and speed 1.
            // SendCommandAfterPlayContinue has no case for mode 1, so a caller that passes these
            // on sends no further command.
            playMode = 1;
            playSpeed = 1;
            return false;
        }

        /// <summary>
        /// Uses the same status query as GetPlayStatus, but does not require LivePlay. It returns
        /// true only for PlayMode 5, and false on any failure.
        /// </summary>
        public bool CheckPlayStatusPausing(int equipmentId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "CheckPlayStatusPausing()");

            ImageInfo[] imageInfo = GetImageInfo();

            if (equipmentId != 0 && imageInfo.Length > 0)
            {
                QueryCommandParameter queryCommandPar = new QueryCommandParameter();
                queryCommandPar.EquipmentId = equipmentId;
                // コマンドステータス取得
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandPar);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    StatusInfoData statusData = new StatusInfoData();
                    statusData = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();
                    if (statusData != null)
                    {
                        // ポーズ中
                        if (statusData.PlayMode == 5)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "CheckPlayStatusPausing() ★★★失敗★★★");
            return false;
        }

        /// <summary>
        /// When mainFormFlag is true, the value goes straight into the field, and the face-frame
        /// setting changes only when the face-detect condition does not hold. When mainFormFlag is
        /// false, the value goes through the FaceFrameValid property.
        /// </summary>
        public void SetFaceFrameValid(int faceFrameValid,bool mainFormFlag)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DbgInfo, "SetFaceFrameValid");
            

            //顔検出枠表示つき電子ズーム中、再表示されている時に変更がかかった時(シーケンス含む)は、mainFormFlagはおそらく真
            if (mainFormFlag)
            {
                _faceFrameValid = faceFrameValid;
                if (!CheckFaceDetectCondition(SelectAreaInfo.equipmentID))
                {
                    ChangeFaceFrameSetting();
                }
            }
            else
            {
                FaceFrameValid = faceFrameValid;
            }
        }

        /// <summary>
        /// Returns true only when every condition holds: single-area layout, one-times zoom, the
        /// dewarp control hidden, an icon type outside the four listed, a positive face-frame
        /// count, and a paused recorder. The recorder query runs last, so because of &amp;&amp;
        /// short-circuiting it runs only when every earlier check passes.
        /// </summary>
        public bool CheckFaceDetectCondition(int equipmentId)
        {
            bool result = false;

            if (AreaMode == AreaModeType.OneMode &&
                        SelectAreaElectronicZoom == ElectronicZoomType.OneTimes &&
                        !CheckDewarpControlVisible(_selectPositon) &&
                        SelectAreaInfo.iconType != "HD300" &&
                        SelectAreaInfo.iconType != "HD600" &&
                        SelectAreaInfo.iconType != "ASR500" &&
                        SelectAreaInfo.iconType != "VI" &&
                        _faceSelectFrameNumber > 0 &&
                        CheckPlayStatusPausing(equipmentId))
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
