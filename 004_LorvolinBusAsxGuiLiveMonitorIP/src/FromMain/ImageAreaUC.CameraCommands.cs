/*
 * Sends camera control commands (preset save, delete and recall, aux on/off, auto back focus,
 * super dynamic, compensation, privacy mode, SD recording and wiper) and handles zoom for one
 * display area of the image control. Most methods share one path: the area's entry in _area gives
 * an equipment ID and camera channel, the area is skipped when its cameraID is 0, EquipmentManager
 * is asked for a command object by name, and only when CommandStatus is OK is that object cast to
 * its interface and called with the channel. Preset save, preset recall and pan-tilt drag and zoom
 * also require _playState to be Live, so a paused view sends no moving or saving command.
 * Electronic zoom and fixed drag and zoom act on the area's IVideoActiveX view rather than the
 * camera. In fisheye crop modes they are redirected to the crop-position helpers instead.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region パブリックメソッド
        /// <summary>
        /// カメラプリセットの登録を行います
        /// </summary>
        /// <param name="areaNo">登録する区画の区画番号</param>
        /// <param name="presetNo">登録プリセット番号</param>
        /// <param name="presetName">登録プリセット名</param>
        public object OperatesCameraPresetSave(int areaNo, int presetNo, string presetName)
        {
            // Logs before any check, so a log entry appears even when the area has no camera and
            // nothing is sent.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPresetSave() area=" + areaNo + ", preset=" + presetNo);

            // A cameraID of 0 means no camera is assigned to the area. The method then falls
            // through to return null without querying the equipment.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The command is looked up per equipment, so a device that does not support preset
                // entry yields a non-OK status and the method returns null.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREENTRY, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    // The fisheye receive and decode modes are read first, because preset saving
                    // is refused in some crop modes before the play state is even checked.
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    if (FishEyeReceiveModeType.FishEye == receiveMode)
                    {
                        // In single or quad crop decode, no preset is sent. Instead a result
                        // object carrying NOT_PERMITTED_CROP_MODE is returned, so the caller can
                        // tell a refused save from a failed one, which returns null.
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                        {
                            PresetEntryInfoCommon info = new PresetEntryInfoCommon();
                            info.Result = PresetEntryResult.NOT_PERMITTED_CROP_MODE;
                            return info;
                        }
                    }

                    // 一時停止状態だった場合はプリセット登録しない（ #803 対応）
                    if (_playState == PlayStateType.Live)
                    {
                        // The crop number stays 0 unless the quad-crop case applies. It is then
                        // taken from the shared _fishEyeCropNumber field, which the crop helpers
                        // also use to pick the active crop window.
                        int cropNumber = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            cropNumber = _fishEyeCropNumber;
                        }

                        // The device's own PresetEntry result is returned as is. It is only
                        // reached while live; a paused area drops through to null.
                        return ((ICameraPresetEntry)command.Command).PresetEntry(_area[areaNo].imageInfo.cameraCH, presetNo, cropNumber, presetName);
                    }
                }
            }

            // Reached when the area has no camera, the command is not OK, or playback is paused.
            // Callers must treat null as "nothing saved".
            return null;
        }

        /// <summary>
        /// カメラプリセットの削除を行います
        /// </summary>
        /// <param name="areaNo">削除する区画の区画番号</param>
        /// <param name="presetNo">削除プリセット番号</param>
        public void DeleteCameraPreset(int areaNo, int presetNo)
        {
            // Deleting a preset has no play-state or fisheye check, unlike saving, so it is sent
            // whether the view is live or paused.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "プリセット削除の対象カメラID：" + _area[areaNo].imageInfo.cameraID );

                // The cameraID check and this log run before the lookup. If the command is
                // unavailable, nothing further is logged and the call returns silently.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREDELETE, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "プリセット削除コマンド情報取得OK（PresetDelete)");
                    ((ICameraPresetDelete)command.Command).PresetDelete(_area[areaNo].imageInfo.cameraCH, presetNo);
                }
            }
        }

        /// <summary>
        /// リンク再生用のカメラプリセット実行を行います
        /// </summary>
        /// <param name="equipmentID">プリセット実行する機器ID</param>
        /// <param name="ch">カメラチャンネル</param>
        /// <param name="presetNo">プリセット番号</param>
        public void OperatesPresetLinkage(int equipmentID, int ch, int presetNo)
        {
            // Unlike the area-based methods, this takes the equipment ID and channel directly. So
            // there is no cameraID check, and the target need not be shown in any area.
            CommandInfo command = EquipmentManager.Instance.QueryCommand(equipmentID, COMMANDNAME_CAMERAPRESET, null);

            // The preset is recalled with a crop number of 0 and only while _playState is Live. A
            // non-OK command or a paused view sends nothing.
            if (command.CommandStatus == CommandStatus.OK)
            {
                // 一時停止状態だった場合はプリセット実行しない（ #803 対応）
                if (_playState == PlayStateType.Live)
                {
                    ((ICameraPresetSet)command.Command).PresetSet(ch, presetNo, 0);
                }
            }
        }

        /// <summary>
        /// オートカメラオン
        /// </summary>
        /// <param name="areaNo">区画</param>
        /// <param name="auxNo">オート番号</param>
        public void OperatesCameraAuxOpen(int areaNo, int auxNo)
        {
            // The aux number is passed straight to the device's On call without range checks. Its
            // meaning is left to the equipment's ICameraAux implementation.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAuxOpen() area=" + areaNo + ", aux=" + auxNo);

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAux)command.Command).On(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }

        /// <summary>
        /// オートカメラオフ
        /// </summary>
        /// <param name="areaNo">区画</param>
        /// <param name="auxNo">オート番号</param>
        public void OperatesCameraAuxClose(int areaNo, int auxNo)
        {
            // Mirrors the aux-on path with the same command name, calling Off instead of On for
            // the same channel and aux number.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAuxClose() area=" + areaNo + ", aux=" + auxNo);

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAux)command.Command).Off(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }

        /// <summary>
        /// 電子ズーム倍率操作を行います
        /// </summary>
        /// <param name="areaNo">操作先の区画番号</param>
        /// <param name="electronicZoomType">ズーム倍率タイプ</param>
        public void OperatesCameraElectronicZoom(int areaNo, ElectronicZoomType electronicZoomType)
        {
            // The zoom is applied to the area's video view object, not sent to the camera. If the
            // area has no view, GetIVideoActiveXOfSpecifiedArea yields null and nothing happens.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraElectronicZoom() area=" + areaNo.ToString());

            IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (activeX != null)
            {
                // Each zoom level sets ElectronicZoom. Any value not listed in the switch leaves
                // the view unchanged.
                switch (electronicZoomType)
                {
                    #region 倍率切替
                    // Returning to 1x is the only case that re-enables VMD and face frames. The
                    // 2x, 4x and 8x cases turn both off.
                    case ElectronicZoomType.OneTimes:
                        // Dot-by-dot display is used only when the _dotBydot flag is 1 and the
                        // panel count limit from the "DotByDot_PanelNumber" constant is at least
                        // _parentimageCount. For example, a limit of 4 allows it with 1 to 4
                        // panels but not with 9.
                        if (_dotBydot == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= _parentimageCount)
                        {
                            // In dot-by-dot mode, zoom is normally left to the view, except for
                            // the two cases below, which also force the 1x zoom value.
                            activeX.DotByDot = 1;

                            // The type is compared exactly, so a subclass of HDVideo does not
                            // match and keeps its current zoom value.
                            if (activeX.GetType() == typeof(Logic.Equipments.Common.HDVideo))
                                activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_1;

                            if (activeX.Fish3DVisible)
                            {
                                activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_1;
                            }
                            // Returning here skips the VMD and face-frame restoration below, so in
                            // dot-by-dot mode those stay as they were.
                            return;
                        }
                        else
                        {
                            activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_1;
                        }

                        // ドラッグアンドズームが有効かどうか
                        if (activeX.DragZoomEnable)
                        {
                            // VMD display is turned back on only when drag zoom is enabled on the
                            // view. Otherwise it keeps whatever value the higher zoom levels left.
                            activeX.VmdEnable = 1;
                        }

                        // When the face-detect condition for this equipment is not met, only the
                        // face-frame properties are set on the view. When it is met, the frames
                        // are redrawn.
                        if (!CheckFaceDetectCondition(activeX.EquipmentId))
                        {
                            SetFaceFrameProperty(activeX);
                        }
                        else
                        {
                            DrawFaceFrame();
                        }
                        break;
                    case ElectronicZoomType.TwoTimes:
                        // VMD is disabled before zooming, and face frames and markers are cleared
                        // after. The overlays are not drawn on a magnified image; 1x restores
                        // them.
                        activeX.VmdEnable = 0;
                        activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_2;
                        activeX.FaceFrameValid = 0;
                        MarkerOff();
                        break;
                    case ElectronicZoomType.FourTimes:
                        activeX.VmdEnable = 0;
                        activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_4;
                        activeX.FaceFrameValid = 0;
                        MarkerOff();
                        break;
                    case ElectronicZoomType.EightTimes:
                        activeX.VmdEnable = 0;
                        activeX.ElectronicZoom = ElectronicZoomValue.EleZoomValue_8;
                        activeX.FaceFrameValid = 0;
                        MarkerOff();
                        break;                    
                    #endregion
                }
            }
        }

        /// <summary>
        /// ドラッグアンドズームさせます
        /// </summary>
        /// <param name="areaNo">区画番号</param>
        /// <param name="sx">始点ｘ座標</param>
        /// <param name="sy">始点ｙ座標</param>
        /// <param name="ex">終点ｘ座標</param>
        /// <param name="ey">終点ｙ座標</param>
        public void DragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "DragAndZoom() area=" + areaNo);

            // The pan-tilt command must be available even in fisheye crop mode, where the zoom is
            // done locally and the command object is never called.
            CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

            if (command.CommandStatus == CommandStatus.OK)
            {
                FishEyeReceiveModeType receiveMode;
                FishEyeDecodeModeType decodeMode;
                GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                // In single or quad crop decode, the drag is turned into a crop-window move and
                // zoom. This branch returns before the play-state check, so it also works while
                // paused.
                if (FishEyeReceiveModeType.FishEye == receiveMode)
                {
                    if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                    {
                        int gettednum;
                        int getednum;
                        double zoomvalue;
                        int imageWidth;
                        int imageHeight;
                        int cuttingPosX;
                        int cuttingPosY;

                        // Fetches the current crop window's zoom and image size for the active
                        // crop number. If the helper fails, the drag is ignored.
                        if (!GetFishEyeCropPosCommon(areaNo, _fishEyeCropNumber, out gettednum, out getednum, out zoomvalue, out imageWidth, out imageHeight, out cuttingPosX, out cuttingPosY))
                            return;

                        // 表示座標を画像座標に換算
                        int ptbwidth = 640;
                        // The drag coordinates are assumed to come from a 640x480 display box.
                        // Each is scaled into image pixels by integer division, which truncates.
                        int ptbheight = 480;

                        // Example: with a 1280x960 image, a drag from (160,120) to (480,360)
                        // becomes (320,240) to (960,720).
                        sx = sx * imageWidth / ptbwidth;
                        sy = sy * imageHeight / ptbheight;
                        ex = ex * imageWidth / ptbwidth;
                        ey = ey * imageHeight / ptbheight;

                        // Width and height are signed. A drag made right-to-left or bottom-to-top
                        // gives negative sizes here, since the corners are not reordered.
                        int dragWidth = ex - sx;
                        int dragHeight = ey - sy;
                        // The crop centre is the middle of the dragged box. In the example above
                        // it is (640,480).
                        int centerX = dragWidth / 2 + sx;
                        int centerY = dragHeight / 2 + sy;

                        // A single crop fills the whole image, while each of the four quad crops
                        // covers half the width and half the height. That halves the reference
                        // size the zoom factor is taken from.
                        int displayWidth = 0;
                        int displayHeight = 0;
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode)
                        {
                            displayWidth = imageWidth;
                            displayHeight = imageHeight;
                        }
                        else
                        {
                            displayWidth = imageWidth / 2;
                            displayHeight = imageHeight / 2;
                        }

                        // The zoom is multiplied by how many times the dragged box fits into the
                        // display along its larger side. In the example, 1280/640 doubles the
                        // current zoom.
                        if (dragWidth > dragHeight)
                        {
                            zoomvalue *= (double)displayWidth / dragWidth;
                        }
                        else
                        {
                            zoomvalue *= (double)displayHeight / dragHeight;
                        }

                        // スムーズ動作をしない = 即座に移動させる
                        SetFishEyeSmoothMove(areaNo, false);

                        // The new centre and zoom are applied to the shared _fishEyeCropNumber
                        // window. If that fails, the crop info is not stored.
                        if (!SetFishEyeCropPosAndZoom(areaNo, _fishEyeCropNumber, centerX, centerY, zoomvalue, false))
                        {
                            return;
                        }
                        // Stores the updated crop state so later preset or crop calls see the
                        // zoomed window. The method returns without sending the camera command.
                        KeepFishEyeCropInfo(areaNo, true);
                        return;
                    }
                }

                // #803 一時停止状態だった場合はドラッグアンドズームしない
                if (_playState == PlayStateType.Live)
                {
                    ((ICameraPanTilt)command.Command).DragAndZoom(_area[areaNo].imageInfo.cameraCH, sx, sy, ex, ey);
                }
            }
        }

        /// <summary>
        /// ドラッグアンドズームさせます
        /// カメラのサーボ動作によらない伸ばし方
        /// </summary>
        /// <param name="areaNo">区画番号</param>
        /// <param name="sx">始点ｘ座標</param>
        /// <param name="sy">始点ｙ座標</param>
        /// <param name="ex">終点ｘ座標</param>
        /// <param name="ey">終点ｙ座標</param>
        public void FixedDragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "FixedDragAndZoom() area=" + areaNo);

            // The pan-tilt command status gates this method, although the zoom is done entirely by
            // the view object and the command is never called.
            CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
            if (command.CommandStatus == CommandStatus.OK)
            {
                try
                {
                    // Fisheye panorama crops get a smooth zoom transition. Every other mode,
                    // including a non-fisheye stream, jumps immediately.
                    IVideoActiveX activeX = GetIVideoActiveXOfSpecifiedArea(areaNo);
                    if (activeX != null)
                    {
                        FishEyeReceiveModeType receiveMode;
                        FishEyeDecodeModeType decodeMode;
                        GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                        if (FishEyeReceiveModeType.FishEye == receiveMode)
                        {
                            if (FishEyeDecodeModeType.FishEyeCropPanorama == decodeMode ||
                                FishEyeDecodeModeType.FishEyeCropDoublePanorama == decodeMode)
                            {
                                // パノラマクロップ時は紙越し感を減らすためスムーズ動作で
                                SetEleZoomSmoothMove(areaNo, true);
                            }
                            else
                            {
                                // スムーズ動作をしない = 即座に移動させる
                                SetEleZoomSmoothMove(areaNo, false);
                            }
                        }
                        else
                        {
                            // スムーズ動作をしない = 即座に移動させる
                            SetEleZoomSmoothMove(areaNo, false);
                        }

                        // These receive the currently shown window in decode-image pixels and are
                        // used to map view coordinates back into the full decoded image.
                        int cuttingPosX;
                        int cuttingPosY;
                        int cuttingWidth;
                        int cuttingHeight;
                        int result;
                        // 現在のViewの状態取得
                        result = activeX.GetViewPosition(out cuttingPosX, out cuttingPosY, out cuttingWidth, out cuttingHeight);

                        APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GetViewPosition() =" + result.ToString() +
                            ", cuttingPosX=" + cuttingPosX.ToString() + ", cuttingPosY=" + cuttingPosY.ToString() +
                            ", cuttingWidth=" + cuttingWidth.ToString() + ", cuttingHeight=" + cuttingHeight.ToString());

                        // The smallest allowed window is the decoded size divided by the maximum
                        // electronic zoom. For example, 1920x1080 with a maximum of 8 gives
                        // 240x135.
                        int minWidth = activeX.ImageDecodeWidth / activeX.EleZoomMax;
                        int minHeight = activeX.ImageDecodeHeight / activeX.EleZoomMax;
                        int dragX;
                        int dragY;
                        // 登録用領域枠位置の算出
                        if (sx > ex)
                        {
                            // The top-left corner is taken as the smaller of the start and end on
                            // each axis, so a drag in any direction gives the same box.
                            dragX = ex;
                        }
                        else
                        {
                            dragX = sx;
                        }
                        if (sy > ey)
                        {
                            dragY = ey;
                        }
                        else
                        {
                            dragY = sy;
                        }
                        // 登録用領域枠サイズの算出
                        int dragWidth = Math.Abs(ex - sx);
                        // The box is then widened or heightened to the decoded aspect ratio around
                        // its centre. addWidth and addHeight hold the half-difference that shifts
                        // the start point.
                        int dragHeight = Math.Abs(ey - sy);
                        int addWidth = 0;
                        int addHeight = 0;
                        int revisedWidth = 0;
                        double ratio = (double)activeX.ImageDecodeWidth / (double)activeX.ImageDecodeHeight;
                        double negativeRatio = (double)activeX.ImageDecodeHeight / (double)activeX.ImageDecodeWidth;
                        if (dragWidth < dragHeight)
                        {
                            revisedWidth = dragWidth;
                            dragWidth = (int)Math.Round(dragHeight * ratio);
                            addWidth = Math.Abs(dragWidth - revisedWidth) / 2;
                        }
                        else
                        {
                            revisedWidth = dragHeight;
                            dragHeight = (int)Math.Round(dragWidth * negativeRatio);
                            addHeight = Math.Abs(dragHeight - revisedWidth) / 2;
                        }

                        // 登録用領域枠情報に座標情報を加味して本体に渡す箱に格納（登録用領域枠始点）
                        int setPosX = (int)Math.Round(dragX / (double)activeX.ViewWidth * cuttingWidth) + cuttingPosX - (int)Math.Round(addWidth / (double)activeX.ViewWidth * cuttingWidth);
                        // Example: a 640x360 view showing the full 1920x1080 image and a drag from
                        // (300,100) to (400,300) gives a 100x200 box. Width becomes
                        // round(200*1.7778)=356 and addWidth is 128. Then setPosX=900-384=516,
                        // setPosY=300, setWidth=1068, setHeight=600.
                        int setPosY = (int)Math.Round(dragY / (double)activeX.ViewHeight * cuttingHeight) + cuttingPosY - (int)Math.Round(addHeight / (double)activeX.ViewHeight * cuttingHeight);
                        int setWidth = (int)Math.Round(dragWidth / (double)activeX.ViewWidth * cuttingWidth);
                        int setHeight = (int)Math.Round(dragHeight / (double)activeX.ViewHeight * cuttingHeight);

                        // 最小クロップ位置より大きい領域が引き継がれた場合、クロップを開始する
                        if (minWidth < setWidth && minHeight < setHeight)
                        {
                            // Only when the mapped window is larger than the minimum on both axes
                            // is it applied directly. The view is then re-read to see whether it
                            // shows the whole image.
                            result = activeX.SetEleZoomView(setPosX, setPosY, setWidth, setHeight);

                            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetEleZoomView() =" + result.ToString() +
                                ", nextX=" + setPosX.ToString() + ", nextY=" + setPosY.ToString() +
                                ", nextWidth=" + setWidth.ToString() + ", nextHeight=" + setHeight.ToString());

                            // The actual window is re-read after setting, because the view may
                            // adjust the requested one. Face frames come back only when the result
                            // is the full decoded size.
                            result = activeX.GetViewPosition(out cuttingPosX, out cuttingPosY, out cuttingWidth, out cuttingHeight);
                            if (cuttingWidth == activeX.ImageDecodeWidth && cuttingHeight == activeX.ImageDecodeHeight)
                            {
                                if (!CheckFaceDetectCondition(activeX.EquipmentId))
                                {
                                    SetFaceFrameProperty(activeX);
                                }
                                else
                                {
                                    DrawFaceFrame();
                                }
                            }
                            else
                            {
                                // ObjectViewが有効な契約で顔操作権限がある場合、拡大表示中は顔枠を削除する
                                if(ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.ObjectView)
                                    && PermissionController.Instance.QueryCommandCategory("faceOperation"))
                                {
                                    // Face frames are deleted only when the ObjectView option is
                                    // licensed, the user holds the faceOperation permission, and
                                    // _LiveMonitorIdx equals MIN_TIMER_INTERVAL.
                                    if(_LiveMonitorIdx == MIN_TIMER_INTERVAL)
                                    {
                                        DeleteFaceFrame();
                                    }                                                                        
                                }

                                // Face frames are always disabled on the view while it is
                                // magnified, whether or not they were deleted above.
                                activeX.FaceFrameValid = 0;
                            }
                        }
                        else
                        {
                            // A box at or below the minimum size is not applied as is. The current
                            // window decides whether to recentre or to snap to the minimum window.
                            result = activeX.GetViewPosition(out cuttingPosX, out cuttingPosY, out cuttingWidth, out cuttingHeight);
                            // If the view is already at the minimum window, the zoom stays the
                            // same and the click point is used to recentre. This allows repeated
                            // drags at full magnification.
                            if (cuttingWidth == minWidth && cuttingHeight == minHeight)
                            {
                                // 連続ドラックアンドズームを可能にするために、倍率維持する場合は任意のセンタリング
                                EleZoomClickCentering(sx, sy);
                            }
                            else
                            {
                                // 設定(AspectRatio)を加味してデコード領域切り出し(最小領域切り出し)
                                result = activeX.SetEleZoomView(setPosX, setPosY, minWidth, minHeight);

                                APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetEleZoomView() =" + result.ToString() +
                                    ", nextX=" + setPosX.ToString() + ", nextY=" + setPosY.ToString() +
                                    ", nextWidth=" + setWidth.ToString() + ", nextHeight=" + setHeight.ToString());
                            }
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// オートバックフォーカス制御
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraAutoBackFocus(int areaNo)
        {
            // Auto back focus takes only the channel. There is no play-state check, so it is sent
            // while paused too.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoBackFocus() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOBACKFOCUS, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraAutoBackFocus)command.Command).CameraAutoBackFocus(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// スーパーダイナミック制御ON
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraSuperDynamicON(int areaNo)
        {
            // Super dynamic on and off share one command, told apart only by the value passed: 1
            // here and 0 in the OFF method.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraSuperDynamicON() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraSuperDynamic)command.Command).CameraSuperDynamic(_area[areaNo].imageInfo.cameraCH, 1);
                }
            }
        }

        /// <summary>
        /// スーパーダイナミック制御OFF
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraSuperDynamicOFF(int areaNo)
        {
            // Same command as the ON method, with 0 as the second argument.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraSuperDynamicOFF() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraSuperDynamic)command.Command).CameraSuperDynamic(_area[areaNo].imageInfo.cameraCH, 0);
                }
            }
        }

        /// <summary>
        /// 補正ON
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        /// <param name="compensationValue">補正値</param>
        public void OperatesCameraCompensationOn(int areaNo, string compensationValue)
        {
            // All three compensation methods use one command and pass the same compensation
            // string. They differ only in the mode value: 1 here, 0 for off, and -1 for setting
            // the value.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraCompensationOn() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraCompensation)command.Command).CameraCompensation(_area[areaNo].imageInfo.cameraCH, 1, compensationValue);
                }
            }
        }

        /// <summary>
        /// 補正OFF
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        /// <param name="compensationValue">補正値</param>
        public void OperatesCameraCompensationOff(int areaNo, string compensationValue)
        {
            // The compensation value is passed with the off mode as well, exactly as received from
            // the caller.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraCompensationOff() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraCompensation)command.Command).CameraCompensation(_area[areaNo].imageInfo.cameraCH, 0, compensationValue);
                }
            }
        }

        /// <summary>
        /// 補正値設定
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        /// <param name="compensationValue">補正値</param>
        public void OperatesCameraSetCompensationValue(int areaNo, string compensationValue)
        {
            // Passes -1 instead of 1 or 0 as the mode, with the given compensation string.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraSetCompensationValue() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraCompensation)command.Command).CameraCompensation(_area[areaNo].imageInfo.cameraCH, -1, compensationValue);
                }
            }
        }

        /// <summary>
        /// プライバシーモードON
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraPrivacyModeOn(int areaNo)
        {
            // Privacy mode is switched by the text "on" or "off" rather than a number, unlike
            // super dynamic and compensation.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPrivacyModeOn() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPrivacyMode)command.Command).CameraPrivacyMode(_area[areaNo].imageInfo.cameraCH, "on");
                }
            }
        }

        /// <summary>
        /// プライバシーモードOFF
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraPrivacyModeOff(int areaNo)
        {
            // Sends "off" through the same privacy mode command as the ON method.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPrivacyModeOff() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPrivacyMode)command.Command).CameraPrivacyMode(_area[areaNo].imageInfo.cameraCH, "off");
                }
            }
        }

        /// <summary>
        /// SDカード録画スタート
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraSDRedcordingStart(int areaNo)
        {
            // SD recording is started with the text "start" and stopped with "end". Both go
            // through the same command name.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraSDRedcordingStart() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraSDRecording)command.Command).CameraSDRecording(_area[areaNo].imageInfo.cameraCH, "start");
                }
            }
        }

        /// <summary>
        /// SDカード録画ストップ
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraSDRedcordingStop(int areaNo)
        {
            // Stops with "end", not "stop", through the same command used to start.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraSDRedcordingStop() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraSDRecording)command.Command).CameraSDRecording(_area[areaNo].imageInfo.cameraCH, "end");
                }
            }
        }

        /// <summary>
        /// ワイパー運転開始
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        /// <param name="wiperType">ワイパー種別</param>
        public void OperatesCameraWiperStart(int areaNo, WiperCtrlType wiperType)
        {
            // The wiper type is written to the log as its enum name, and the area number is
            // formatted with "d".
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraWiperStart() area=" + areaNo.ToString("d") + " type=" + wiperType.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OK");

                    // The command is cast once and reused for the branches below. A WiperCtrlType
                    // value not listed sends nothing, even though the command was obtained.
                    ICameraWiper command_ = (ICameraWiper)command.Command;
                    if (wiperType == WiperCtrlType.ContinuousHigh)
                    {
                        command_.StartContinuousHigh(_area[areaNo].imageInfo.cameraCH);
                    }
                    else if (wiperType == WiperCtrlType.ContinuousLow)
                    {
                        command_.StartContinuousLow(_area[areaNo].imageInfo.cameraCH);
                    }
                    else if (wiperType == WiperCtrlType.OneShot)
                    {
                        command_.OneShot(_area[areaNo].imageInfo.cameraCH);
                    }
                    else if (wiperType == WiperCtrlType.WithWasher)
                    {
                        command_.WithWasher(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }

        /// <summary>
        /// ワイパー運転終了
        /// </summary>
        /// <param name="areaNo">対象となるAreaNo</param>
        public void OperatesCameraWiperStop(int areaNo)
        {
            // Stopping uses the same wiper command and ends whatever mode was started, so no wiper
            // type is needed.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraWiperStop() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);

                if (command.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraWiper)command.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion
    }
}
