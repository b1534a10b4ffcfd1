/*
 * Routes a video area's camera requests for pan/tilt/zoom, screen-click pan/tilt, iris
 * (luminosity) and presets either to in-process fish-eye handling or to device command objects.
 * Each device call looks up the area in _area, queries a named command from EquipmentManager for
 * the area's equipmentID and casts it to the matching interface; device commands are only issued
 * for areas whose cameraID is non-zero. Fish-eye Crop1/Crop4 and panorama layouts are driven
 * locally: start calls set _moveWay, _zoom or _zoomRate and enable tmrFishEyePTZ, and end calls
 * disable the timer. Crop changes are saved through KeepFishEyeCropInfo when
 * _isFishEyeCropSavable, the flag shared between start and end calls, is set. PTZ and preset
 * commands reach the device only while _playState is LIVE.
 */
using System;
using Lorvolin360UnWarpWpfControl;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region カメラPTZ制御
        #region ControllerCameraPanTiltStart(外部参照メソッド)
        /// <summary>コントローラのカメラパンチルト開始情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～)</param>
        /// <param name="coordinatesX">パン(-180～180)</param>
        /// <param name="coordinatesY">チルト(-90～90)</param>
        /// <param name="zoom">ズーム(1～9)</param>
        /// <param name="direct">平行移動方向</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)1.3.3.2.2 
        /// </remarks>
        public void ControllerCameraPanTiltStart(int areaNo, int coordinatesX, int coordinatesY, int zoom, String direct)
        {
            // Logs every argument before any check, so a request for an unused area still leaves a
            // trace in the debug log.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ControllerCameraPanTiltStart() area=" + areaNo + ", x=" + coordinatesX + ", y=" + coordinatesY + ", z=" + zoom + ", direct=" + direct);
            // プリアラームの分割検索連続性を維持する処理を開始
            MarkerOnStart(areaNo);

            // MarkerOnStart has already run above, before the camera check, so marker handling
            // starts even for an area whose cameraID is 0; cmdInfo is only assigned once the area
            // has a camera.
            CommandInfo cmdInfo;
            // カメラが"なし"の場合は未使用エリアからの指令とみなして処理しない
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                //機器別の設定有無の確認
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);
                // The direct-control command must be available for the equipment. If the query
                // fails nothing further happens, not even the fish-eye crop or panorama handling
                // below, although that handling never sends anything to the device.
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    IVideoActiveX vid = GetIVideoActiveXOfSpecifiedArea(areaNo);
                    if (vid != null)
                    {
                        // The 3D fish-eye view takes the raw pan, tilt and zoom values. This does
                        // not return, so the crop, panorama or device branches below still run
                        // afterward for the same request.
                        if (vid.Fish3DVisible && vid.DewarpImageType == IMAGE_TYPES.FISH_IMG)
                        {// 3D操作
                            vid.Fish3DPTZ(coordinatesX, coordinatesY, zoom);
                        }
                    }
                    // 映像エリアの魚眼設置方向を取得する
                    FishEyeReceiveModeType InstallationMode;
                    ImageAreaUC.FishEyeDecodeModeType InstallationStyle;
                    // InstallationMode is the receive mode and InstallationStyle the decode
                    // layout, and every branch below is chosen from this pair. Each end method
                    // reads the pair again, so start and end pick matching branches as long as the
                    // mode is not changed in between.
                    GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
                    // 天井取付けorデスク置きで場合分け
                    if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
                    {// 切り出し形式
                        // Crop1 and Crop4 layouts are moved and zoomed in-process by changing the
                        // crop window. No command reaches the camera, and the method returns at
                        // the end of this block.
                        if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                        {// 切出し1or４

                            //同時ズーム+移動操作を行ってもいいようにフラグをそれぞれでリセットしておく
                            bool isFishEyeMoveSavable = false;
                            // Separate flags let a request that both moves and zooms count as
                            // savable if either part succeeded.
                            bool isFishEyeZoomSavable = false;

                            // スムーズ移動を無効にしておく
                            SetFishEyeSmoothMove(areaNo, false);

                            // 移動方向を判定
                            PanTiltType way = GetWayForCU950(coordinatesX, coordinatesY);

                            // GetWayForCU950 reduces the X/Y values to a PanTiltType. Non means no
                            // movement was asked, so only the zoom part below can change the crop.
                            if (PanTiltType.Non != way)
                            {//移動方向が取得できたら移動位置を設定
                                double xPos = 0.0;
                                double yPos = 0.0;
                                // The rates start at 0.0 and are only used if the lookup below
                                // succeeds.
                                double overlap = 0.0;

                                // The outputs come back y first, matching the y-then-x order
                                // SetFishEyeCropPitchingPTZ takes. The crop position changes only
                                // if a rate exists for this direction and layout, and only the
                                // region in _fishEyeCropNumber is moved.
                                if (GetPosRateForFishEyeDecodeMode(areaNo, out yPos, out xPos, out overlap, way, InstallationStyle))
                                {//位置取得成功
                                    //魚眼PTZ　切出し位置指定
                                    isFishEyeMoveSavable = SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, yPos, xPos, overlap);
                                }
                            }

                            // ズーム率を領域１と領域４で同じものとする
                            double zoomRate = 0.0;
                            // ズームを素早く動かすと映像側の適用が間に合わずに、resize：画像取得失敗をAPが検知して、_isFishEyeCropSavableのままPTZ終了となる為、
                            // ズーム操作時にも移動無しとはいえ移動を必要とし_isFishEyeCropSavableが必ずTrueにして内部データ保持しておく
                            if (zoom != 0)
                            {
                                int denominator, numerator;
                                // The zoom ratio comes from configuration: one shared denominator
                                // plus one numerator per step magnitude 1 to 4. The sign of zoom
                                // only chooses which of the two is divided by the other.
                                denominator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Denominator");
                                numerator = 0;
                                // Values outside ±1..±4 match no case, so numerator stays 0 and
                                // the fallback formula below is used.
                                switch (zoom)
                                {//倍率別分母を取得する
                                    case 1:    // 1:0.95倍
                                    case -1:    // -1:1.05倍
                                        numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom1");
                                        break;
                                    case 2:    // 2:0.9倍
                                    case -2:    // -2:1.1倍
                                        numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom2");
                                        break;
                                    case 3:    // 3:0.85倍
                                    case -3:    // -3:1.15倍
                                        numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom3");
                                        break;
                                    case 4:    // 4:0.8倍
                                    case -4:    // -4:1.2倍
                                        numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom4");
                                        break;
                                }

                                // Example: with a configured denominator of 100 and a step-1
                                // numerator of 95, zoom 1 gives 95/100 = 0.95 and zoom -1 gives
                                // 100/95 ≈ 1.053. The two directions are reciprocals of each
                                // other, not equal offsets around 1.
                                if (denominator > 0 && numerator > 0)
                                {
                                    if (zoom > 0)//縮小側
                                    {
                                        zoomRate = (double)numerator / denominator;
                                    }
                                    else//拡大側(分母>分子)
                                    {
                                        zoomRate = (double)denominator / numerator;
                                    }
                                }
                                else
                                {// 0の場合は、以前の処理を踏襲 
                                    // Used when either configured value is missing or not
                                    // positive. Zoom 2 gives 1 + 0.2 = 1.2 and zoom -3 gives 1 -
                                    // 0.3 = 0.7; the 10.0 literal keeps the division in floating
                                    // point so that 2/10 does not truncate to 0.
                                    zoomRate = 1 + zoom / 10.0;
                                }
                                //魚眼PTZ　ズーム操作率指定
                                isFishEyeZoomSavable = SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, zoomRate, true);
                            }

                            // 切出し形式での魚眼切出し内部情報が保持されていたら、このIP側の記憶情報をTrueにして最終PTZ終了で情報をxmlに保存する
                            if (isFishEyeMoveSavable || isFishEyeZoomSavable)
                            {
                                // In these methods the flag is cleared only by
                                // ControllerCameraPanTiltEnd and OperatesCameraPanTiltPadEnd,
                                // after they save. Repeated start calls during one operation
                                // therefore all feed a single save at the end.
                                _isFishEyeCropSavable = true;
                            }

                            // 以下に続く映像システムへのコマンドによるPTZ制御ではなく、PTZのみの制御
                            // 魚眼情報の画像最終適用後にタイマで終了する
                            //パン方向 -1以下
                            //チルト方向 -1以下
                            //ズーム方向 0以上で拡大 

                            _moveWay = way;
                            // _moveWay keeps the last direction, Non when only zooming. Here _zoom
                            // gets the computed ratio, 0.0 when zoom was 0, while the panorama
                            // branch below stores only +1 or -1 in the same field, so code reading
                            // _zoom depends on which layout set it.
                            _zoom = zoomRate;
                            _fishEyePTZTimer = true;
                            // Enabling tmrFishEyePTZ hands continued movement to its tick handler.
                            // The end methods in this file disable it, so the timer keeps running
                            // until an end call arrives for a Crop1/Crop4 or panorama area.
                            tmrFishEyePTZ.Enabled = true;
                            return;
                        }
                    }
                    // 天井取付けorデスク置きで場合分け
                    if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
                    {// 切り出し形式
                        // Single and double panorama layouts support zoom only. A request with
                        // zoom 0, a pure pan/tilt, is dropped without starting the timer or
                        // reaching the device.
                        if (FishEyeDecodeModeType.FishEyeCropPanorama == InstallationStyle || FishEyeDecodeModeType.FishEyeCropDoublePanorama == InstallationStyle)
                        {//通常パノラマか二重パノラマであればズームありなら
                            if (zoom == 0)
                            {
                                return;
                            }
                            int denominator, numerator;
                            denominator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Denominator");
                            numerator = 0;
                            // Same lookup table as the crop branch. A zoom outside ±1..±4 leaves
                            // numerator 0, and that 0 is what gets passed on.
                            switch (zoom)
                            {//倍率別分母を取得する
                                case 1:    // 1:0.95倍
                                case -1:    // -1:1.05倍
                                    numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom1");
                                    break;
                                case 2:    // 2:0.9倍
                                case -2:    // -2:1.1倍
                                    numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom2");
                                    break;
                                case 3:    // 3:0.85倍
                                case -3:    // -3:1.15倍
                                    numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom3");
                                    break;
                                case 4:    // 4:0.8倍
                                case -4:    // -4:1.2倍
                                    numerator = FishEyeCameraManager.Instance.GetAsInt("FishEyeZoomControl_Numerator_Zoom4");
                                    break;
                            }

                            // No ratio is computed here. The raw numerator and a step of +1 or -1
                            // go to EleZoomMouseWheel as if a mouse wheel were turned, and the
                            // denominator read above is not used in this branch.
                            if (zoom > 0)//縮小側
                            {
                                EleZoomMouseWheel(areaNo, 0, 0, 1, numerator);
                                _zoom = 1;
                            }
                            else//拡大側(分母>分子)
                            {
                                EleZoomMouseWheel(areaNo, 0, 0, -1, numerator);
                                _zoom = -1;
                            }
                            //操作率には常にズーム操作率を適用する
                            _zoomRate = numerator;
                            // 以下に続く映像システムへのコマンドによるPTZ制御ではなく、PTZのみの制御
                            // 魚眼情報の画像最終適用後にタイマで終了する
                            //パン方向 -1以下
                            //チルト方向 -1以下
                            //ズーム方向 0以上で拡大 
                            _fishEyePTZTimer = true;
                            // Same timer hand-off as the crop branch. _moveWay is left unchanged
                            // here, and _zoomRate holds the raw numerator instead of a ratio.
                            tmrFishEyePTZ.Enabled = true;
                            return;
                        }
                    }
                        
                    // 録画中は操作結果見ないため処理しない
                    if (PlayStateType.LIVE == _playState)
                    {
                        // 魚眼切出免許なし時に4分割版切出し番号1固定処理を回避するため条件分岐する
                        short decNo = 0;
                        // decNo stays 0 unless the receive mode itself is the four-region crop
                        // mode, which is a different enum from the decode-style checks above. In
                        // that mode the device gets the current crop number; in any other mode it
                        // gets 0.
                        if (FishEyeReceiveModeType.FishEyeCrop4 == InstallationMode)
                        {
                            decNo = (short)_fishEyeCropNumber;
                        }
                        // pan Left -1以下
                        //チルト上 -1以下
                        //ズーム広角 0以上
                        ((ICameraDirectCtrl)cmdInfo.Command).Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, zoom, direct, decNo);
                    }
                }
            }
        }
        #endregion

        #region ControllerCameraPanTiltEnd(外部参照メソッド)
        /// <summary>コントローラのカメラパンチルト終了情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)1.3.3.2.3 
        /// </remarks>
        public void ControllerCameraPanTiltEnd(int areaNo)
        {
            // Ends a pan/tilt started by ControllerCameraPanTiltStart, choosing the same branch
            // from the area's fish-eye mode.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ControllerCameraPanTiltEnd() area=" + areaNo.ToString());

            CommandInfo cmdInfo;
            // The 3D view is stopped by sending zero pan, tilt and zoom. As in the start method
            // this does not end the method, so the branches below still run.
            IVideoActiveX vid = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (vid != null)
            {
                if (vid.Fish3DVisible && vid.DewarpImageType == IMAGE_TYPES.FISH_IMG)
                {// 3D操作
                    vid.Fish3DPTZ(0, 0, 0);
                }
            }
            // 映像エリアの魚眼設置方向を取得する
            FishEyeReceiveModeType InstallationMode;
            ImageAreaUC.FishEyeDecodeModeType InstallationStyle;
            GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
            // 天井取付けorデスク置きで場合分け
            if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
            {// 切り出し形式
                // For Crop1/Crop4 the end only stops the local timer and, if a start call marked
                // the crop as changed, persists it. Clearing the flag afterward keeps a later end
                // call from saving the same change again.
                if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                {// 切出し1or４

                    // 魚眼PTZのタイマを停止する
                    _fishEyePTZTimer = false;
                    tmrFishEyePTZ.Enabled = false;

                    if (_isFishEyeCropSavable)
                    {//操作後の切出し情報を保持しておいて
                        KeepFishEyeCropInfo(areaNo, true);
                        _isFishEyeCropSavable = false;
                    }
                    return;
                }
            }

            // 天井取付けorデスク置きで場合分け
            if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
            {// 切り出し形式
                // Panorama end stops the timer without saving, matching the start branch, which
                // never sets _isFishEyeCropSavable.
                if (FishEyeDecodeModeType.FishEyeCropPanorama == InstallationStyle || FishEyeDecodeModeType.FishEyeCropDoublePanorama == InstallationStyle)
                {//通常パノラマか二重パノラマであれば画像終了
                    // 魚眼PTZのタイマを停止する
                    _fishEyePTZTimer = false;
                    tmrFishEyePTZ.Enabled = false;
                    // 通常パノラマは保持情報を記憶する必要なし
                    return;
                }
            }

            // 録画中は操作結果見ないため処理しない
            if (PlayStateType.LIVE == _playState)
            {
                // 移動フレーム表示を終了する
                MarkerOnEnd();

                // MarkerOnEnd has run just above, before this check, so the marker closes even
                // when the area has no camera, but only in LIVE state, whereas MarkerOnStart ran
                // unconditionally.
                if (_area[areaNo].imageInfo.cameraID != 0)
                {

                    //対象機器がASR500 かつ Windowsフォーム カメラ領域ならパンチルトが OpenCheckされていなければスキップする
                    //Equipments.common.IVideoActiveX.EquipmentType が実装されていないため苦し紛れの機器名ベース処理とする
                    string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);
                    // For these two icon types End is sent only if the pan/tilt was opened.
                    // Otherwise the notification is ignored.
                    if (iconType == "ASR500" || iconType == "VI")
                    {
                        bool isOcx = false;
                        bool asr500IsOpen = false;
                        // Finds this area's panel by name CTRNAME_PANEL and a Tag equal to areaNo
                        // as a boxed int, then the first video control whose equipment and camera
                        // IDs match the area. isOcx marks the match so that both loops stop there.
                        foreach (Control ctrl in Controls)
                        {
                            if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                            {
                                //このAreaUcのPanel
                                foreach (Control image in ctrl.Controls)
                                {
                                    //映像コントロール
                                    IVideoActiveX video = image as IVideoActiveX;
                                    if (video != null)
                                    {
                                        //機器番号とカメラチャンネルが同じなら
                                        if (video.EquipmentId == _area[areaNo].imageInfo.equipmentID && video.CameraId == _area[areaNo].imageInfo.cameraID)
                                        {
                                            // With a hosted UserControl, the open state comes from
                                            // Asr500PanTiltOpenCheck on the pan/tilt command, and
                                            // it stays false if that command cannot be queried. A
                                            // matching control without one is treated as open.
                                            if (video.UserControl != null)
                                            {
                                                //Opencheck
                                                CommandInfo pt_cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                if (pt_cmdInfo.CommandStatus == CommandStatus.Success)
                                                {
                                                    asr500IsOpen = ((ICameraPanTilt)pt_cmdInfo.Command).Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                asr500IsOpen = true; //ファシリ特化本番化作業により、WPFコントロール側パン始動は成功していてもウィンドウフォーム側保持が失敗している場合は、Open判定をTrueとする
                                            }
                                            isOcx = true;
                                            break;

                                        }
                                    }
                                }
                            }
                            if (isOcx)
                                break;
                        }
                        // If no matching panel or video control was found, asr500IsOpen is still
                        // false and the method returns without sending End.
                        if (!asr500IsOpen)
                            return;     //そもそもパンチルトOpen指令を出していない機器の通知は無視する
                    }
                    // End goes through the direct-control command, the same command type the start
                    // method used.
                    cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);
                    if (cmdInfo.CommandStatus == CommandStatus.Success)
                    {
                        // メソッド呼出	End(System.Int32 CameraCh)
                        ((ICameraDirectCtrl)cmdInfo.Command).End(_area[areaNo].imageInfo.cameraCH);
                    }

                }
            }
        }
        #endregion

        #region OperatesCameraPanTiltEnd(外部参照メソッド)
        /// <summary>カメラパンチルト終了情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)3.3.2.3 
        /// </remarks>
        public void OperatesCameraPanTiltEnd(int areaNo)
        {
            // Ends a pan/tilt through the ICameraPanTilt command rather than direct control, with
            // fewer fish-eye branches than ControllerCameraPanTiltEnd.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltEnd() area=" + areaNo.ToString());

            CommandInfo cmdInfo;
            IVideoActiveX vid = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (vid != null)
            {
                if (vid.Fish3DVisible && vid.DewarpImageType == IMAGE_TYPES.FISH_IMG)
                {// 3D操作
                    vid.Fish3DPTZ(0, 0,0);
                }
            }
            // 映像エリアの魚眼設置方向を取得する
            FishEyeReceiveModeType InstallationMode;
            ImageAreaUC.FishEyeDecodeModeType InstallationStyle;
            GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
            // 天井取付けorデスク置きで場合分け
            if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
            {// 切り出し形式
                // Crop1/Crop4 only stops the timer. Unlike ControllerCameraPanTiltEnd, this does
                // not save the crop or clear _isFishEyeCropSavable, so a pending change stays
                // flagged for a later end call.
                if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                {// 切出し1or４
                    // 魚眼PTZのタイマを停止する
                    _fishEyePTZTimer = false;
                    tmrFishEyePTZ.Enabled = false;

                    return;
                }
            }

            // 録画中は操作結果見ないため処理しない
            if (PlayStateType.LIVE == _playState)
            {
                // There is no panorama branch and no MarkerOnEnd call here. A panorama area falls
                // through to this device path, and the marker state is left untouched.
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    //対象機器がASR500 かつ Windowsフォーム カメラ領域ならパンチルトが OpenCheckされていなければスキップする
                    //Equipments.common.IVideoActiveX.EquipmentType が実装されていないため苦し紛れの機器名ベース処理とする
                    string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);
                    if (iconType == "ASR500" || iconType == "VI")
                    {
                        bool isOcx = false;
                        bool asr500IsOpen = false;
                        // Same panel and video-control search as ControllerCameraPanTiltEnd; a
                        // missing match suppresses End.
                        foreach (Control ctrl in Controls)
                        {
                            if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                            {
                                //このAreaUcのPanel
                                foreach (Control image in ctrl.Controls)
                                {
                                    //映像コントロール
                                    IVideoActiveX video = image as IVideoActiveX;
                                    if (video != null)
                                    {
                                        //機器番号とカメラチャンネルが同じなら
                                        if (video.EquipmentId == _area[areaNo].imageInfo.equipmentID && video.CameraId == _area[areaNo].imageInfo.cameraID)
                                        {
                                            if (video.UserControl != null)
                                            {
                                                //Opencheck
                                                CommandInfo pt_cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                if (pt_cmdInfo.CommandStatus == CommandStatus.Success)
                                                {
                                                    asr500IsOpen = ((ICameraPanTilt)pt_cmdInfo.Command).Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                asr500IsOpen = true; //ファシリ特化本番化作業により、WPFコントロール側パン始動は成功していてもウィンドウフォーム側保持が失敗している場合は、Open判定をTrueとする
                                            }
                                            isOcx = true;
                                            break;

                                        }
                                    }
                                }
                            }
                            if (isOcx)
                                break;
                        }
                        if (!asr500IsOpen)
                            return;     //そもそもパンチルトOpen指令を出していない機器の通知は無視する
                    }
                    // The end is sent on the ICameraPanTilt command, not on ICameraDirectCtrl.
                    cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                    if (cmdInfo.CommandStatus == CommandStatus.Success)
                    {
                        // メソッド呼出	End(System.Int32 CameraCh)
                        ((ICameraPanTilt)cmdInfo.Command).End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }
        #endregion

        #region OperatesCameraPanTiltPadEnd(外部参照メソッド)
        /// <summary>カメラパンチルト終了情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)1.3.3.2.3
        /// </remarks>
        public void OperatesCameraPanTiltPadEnd(int areaNo)
        {
            // Ends a pad-driven pan/tilt. For Crop1/Crop4 it only saves pending crop changes; in
            // other layouts it sends PtPadEnd to the device.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltPadEnd() area=" + areaNo.ToString());
            CommandInfo cmdInfo;

            // Stops the 3D view with zero values, as the other end methods do, before any fish-eye
            // branch is chosen.
            IVideoActiveX vid = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (vid != null)
            {
                if (vid.Fish3DVisible && vid.DewarpImageType == IMAGE_TYPES.FISH_IMG)
                {// 3D操作
                    vid.Fish3DPTZ(0, 0,0);
                }
            }
            // 映像エリアの魚眼設置方向を取得する
            FishEyeReceiveModeType InstallationMode;
            ImageAreaUC.FishEyeDecodeModeType InstallationStyle;
            GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
            // 天井取付けorデスク置きで場合分け
            if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
            {// 切り出し形式
                // For Crop1/Crop4 the timer is not stopped here. The method returns at once when
                // nothing is pending, and otherwise saves the crop and clears the flag.
                if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                {// 切出し1or４

                    //切り出し　ズーム終了通知OCX宛ては何もしない
                    if (!_isFishEyeCropSavable)
                    {
                        return;
                    }
                    //操作後の切出し情報を保持しておいて
                    KeepFishEyeCropInfo(areaNo, true);
                    _isFishEyeCropSavable = false;
                    return;
                }
            }

            // 録画中は操作結果見ないため処理しない
            if (PlayStateType.LIVE == _playState)
            {
                // Panorama layouts are not special-cased here and reach the device path like any
                // other area.
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    //対象機器がASR500 かつ Windowsフォーム カメラ領域ならパンチルトが OpenCheckされていなければスキップする
                    //Equipments.common.IVideoActiveX.EquipmentType が実装されていないため苦し紛れの機器名ベース処理とする
                    string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);
                    // Same gating as the other end methods: for these icon types PtPadEnd is sent
                    // only when a matching video control reports the pan/tilt as open.
                    if (iconType == "ASR500" || iconType == "VI")
                    {
                        bool isOcx = false;
                        bool asr500IsOpen = false;
                        foreach (Control ctrl in Controls)
                        {
                            if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                            {
                                //このAreaUcのPanel
                                foreach (Control image in ctrl.Controls)
                                {
                                    //映像コントロール
                                    IVideoActiveX video = image as IVideoActiveX;
                                    if (video != null)
                                    {
                                        //機器番号とカメラチャンネルが同じなら
                                        if (video.EquipmentId == _area[areaNo].imageInfo.equipmentID && video.CameraId == _area[areaNo].imageInfo.cameraID)
                                        {
                                            if (video.UserControl != null)
                                            {
                                                //Opencheck
                                                CommandInfo pt_cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                if (pt_cmdInfo.CommandStatus == CommandStatus.Success)
                                                {
                                                    asr500IsOpen = ((ICameraPanTilt)pt_cmdInfo.Command).Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                asr500IsOpen = true; //ファシリ特化本番化作業により、WPFコントロール側パン始動は成功していてもウィンドウフォーム側保持が失敗している場合は、Open判定をTrueとする
                                            }
                                            isOcx = true;
                                            break;

                                        }
                                    }
                                }
                            }
                            if (isOcx)
                                break;
                        }
                        if (!asr500IsOpen)
                            return;     //そもそもパンチルトOpen指令を出していない機器の通知は無視する
                    }
                    // The pad-specific PtPadEnd is sent on the pan/tilt command instead of End.
                    cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                    if (cmdInfo.CommandStatus == CommandStatus.Success)
                    {
                        // メソッド呼出	PtPadEnd(System.Int32 CameraCh)
                        ((ICameraPanTilt)cmdInfo.Command).PtPadEnd(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }
        #endregion

        #region OperatesCameraPanTiltScreen(外部参照メソッド)
        /// <summary>カメラ画面PT操作情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <param name="coordinatesX">指定座標X(-180～180)</param>
        /// <param name="coordinatesY">指定座標Y(-90～90)(上：+、下：－)</param>
        /// <param name="coordinatesX_org">マウス押下時の指定座標X(-180～180)</param>
        /// <param name="coordinatesY_org">マウス押下時の指定座標Y(-90～90)(上：+、下：－)</param>
        /// <param name="viewX">指定座標X(映像エリアでマウスクリック時の左上からのX座標値(0～)</param>
        /// <param name="viewY">指定座標Y(映像エリアでマウスクリック時の左上からのY座標値(0～)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)2.3.2.3 
        /// </remarks>
        public void OperatesCameraPanTiltScreen(int areaNo, int coordinatesX, int coordinatesY, 
            int coordinatesX_org, int coordinatesY_org, int viewX, int viewY)
        {
            // Handles a click or drag on the video. Angle coordinates go to the device, while
            // viewX/viewY in area pixels drive the local fish-eye handling.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltScreen() area=" + areaNo.ToString());

            // Screen operations require a camera and a queryable pan/tilt command before any
            // fish-eye handling, unlike the end methods, which handle fish-eye layouts first.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdInfo;
                // 取得処理を行なう
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // 映像エリアの魚眼設置方向を取得する
                    FishEyeReceiveModeType InstallationMode;
                    ImageAreaUC.FishEyeDecodeModeType InstallationStyle;

                    GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
                    bool isFishEyeSavable = false;

                    // 天井取付けorデスク置きで場合分け
                    if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
                    {// 切り出し形式
                        if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                        {// 切出し1or４

                            // Smooth movement is switched on here, the opposite of the start
                            // method. Its return value is kept and decides below whether the crop
                            // is saved at once.
                            isFishEyeSavable = SetFishEyeSmoothMove(areaNo, true);

                            // 切り出しの領域指定のサブにける切り出し出力部に魚眼切出し制御を行う
                            if (SetFishEyeCropPos(areaNo, _fishEyeCropNumber, viewX, viewY))
                            {// 設定済みの場合、解放する
                                // The crop is saved immediately only when SetFishEyeCropPos
                                // succeeds and SetFishEyeSmoothMove returned false. Either way the
                                // Crop1/Crop4 path returns without reaching the device.
                                if (!isFishEyeSavable)
                                {//切出し終了であれば
                                    KeepFishEyeCropInfo(areaNo, true);
                                    return;
                                }
                            }
                            return;
                        }
                    }
                    // 天井取付けorデスク置きで場合分け
                    if (InstallationMode == FishEyeReceiveModeType.FishEyeCrop && FishEyeDecodeModeType.FishEyeCropDoublePanorama == InstallationStyle)
                    {// 切り出し形式の二重パノラマ
                        // Only the double panorama is handled locally here. A single panorama
                        // under the crop mode falls into the else branch and is sent to the device
                        // as a normal screen pan/tilt.
                        isFishEyeSavable = SetFishEyeSmoothMove(areaNo, true);

                        // 二重パノラマのサブにおいて開始角度を設定
                        if (SetFishEyeDoublePanoramaStartAngle(areaNo, viewX, viewY))
                        {// 設定済みの場合、解放する
                            // Same rule as the crop path: the start angle is saved only when it
                            // was set and the smooth-move call returned false.
                            if (!isFishEyeSavable)
                            {//切出し終了であれば
                                KeepFishEyeDoublePanoramaInfo(areaNo);
                                return;
                            }
                        }
                    }
                    else
                    {// 通常の PTZ 処理を行う
                        // 録画中は操作結果見ないため処理しない
                        if (PlayStateType.LIVE == _playState)
                        {
                            // 魚眼切出免許なし時に4分割版切出し番号1固定処理を回避するため条件分岐する
                            short decNo = 0;
                            // Same decNo rule as ControllerCameraPanTiltStart: the crop number is
                            // sent only in the four-region receive mode.
                            if (FishEyeReceiveModeType.FishEyeCrop4 == InstallationMode)
                            {
                                decNo = (short)_fishEyeCropNumber;
                            }
                            ((ICameraPanTilt)cmdInfo.Command).ScreenPt(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, decNo);
                        }
                    }
                }
            }
        }
        #endregion

        #region OperatesCameraLuminosityDown(外部参照メソッド)
        /// <summary>カメラ輝度ダウン情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)3.3.2.7 
        /// </remarks>
        public void OperatesCameraLuminosityDown(int areaNo)
        {
            // The luminosity methods map brightness onto the iris command: down closes, up opens,
            // normal resets and end stops. None of them checks fish-eye mode or _playState, so
            // they reach the device outside LIVE as well.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityDown() area=" + areaNo.ToString());

            // An area whose cameraID is 0 is ignored, and a failed iris command query ends the
            // call silently.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdInfo;
                // 取得処理を行なう
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // メソッド呼出	System.Int32 Close(System.Int32 CameraCh)
                    ((ICameraIris)cmdInfo.Command).Close(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion

        #region OperatesCameraLuminosityNormal(外部参照メソッド)
        /// <summary>カメラ輝度標準情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)3.3.2.8 
        /// </remarks>
        public void OperatesCameraLuminosityNormal(int areaNo)
        {
            // Uses the same camera and command checks as OperatesCameraLuminosityDown.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityNormal() area=" + areaNo.ToString());
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdInfo;
                //カメラの輝度を通常に戻す
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                // Reset is sent rather than End, so the device is asked to return to its normal
                // iris setting instead of just stopping a change.
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // メソッド呼出	Reset(System.Int32 CameraCh)
                    ((ICameraIris)cmdInfo.Command).Reset(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion

        #region OperatesCameraLuminosityUp(外部参照メソッド)
        /// <summary>カメラ輝度アップ情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)3.3.2.6 
        /// </remarks>
        public void OperatesCameraLuminosityUp(int areaNo)
        {
            // Raises brightness by opening the iris, with the same camera and command checks as
            // the other luminosity methods.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityUp() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdInfo;
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                // Open is expected to be followed by OperatesCameraLuminosityEnd, which sends End
                // on the same command.
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // メソッド呼出	System.Int32 Open(System.Int32 CameraCh)
                    ((ICameraIris)cmdInfo.Command).Open(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion

        #region OperatesCameraLuminosityEnd(外部参照メソッド)
        /// <summary>カメラ輝度終了情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.08)3.3.2.9 
        /// </remarks>
        public void OperatesCameraLuminosityEnd(int areaNo)
        {
            // Stops an iris change begun by the down or up methods.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityEnd() area=" + areaNo.ToString());

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdInfo;
                cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                // End is sent whether or not an open or close was issued before.
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // メソッド呼出	System.Int32 End(System.Int32 CameraCh)
                    ((ICameraIris)cmdInfo.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion
        #endregion

        #region プリセット制御
        #region OperatesCameraPreset(インタフェース参照メソッド)
        /// <summary>カメラプリセット情報の設定</summary>
        /// <param name="areaNo">映像エリア番号(1～4)</param>
        /// <param name="presetNo">プリセット番号(0～19)</param>
        /// <remarks>
        /// カメラ(Camera Service Telegram Ver1.10)3.3.2.10 
        /// </remarks>
        public void OperatesCameraPreset(int areaNo, int presetNo)
        {
            // Applies a preset. Crop1/Crop4 areas move their crop windows locally; any other area
            // gets PresetSet on the device.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);
            
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The preset command must be queryable even for Crop1/Crop4 areas, which never
                // actually call it.
                CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRESET, null);
                if (cmdInfo.CommandStatus == CommandStatus.Success)
                {
                    // 映像エリアの魚眼設置方向を取得する
                    FishEyeReceiveModeType InstallationMode;
                    ImageAreaUC.FishEyeDecodeModeType InstallationStyle;
                    GetFishEyeMode(areaNo, out InstallationMode, out InstallationStyle);
                    // 天井取付けorデスク置きで場合分け
                    if(InstallationMode == FishEyeReceiveModeType.FishEyeCrop)
                    {// 切り出し形式
                        // On this path the device is never called, and a successful preset always
                        // ends with a save of the crop info.
                        if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle || FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                        {// 切出し1or４

                            // 魚眼切出し設定。内部不整合の場合処理を終了する
                            if (!SetFishEyeCropSize(areaNo, InstallationStyle))
                            {
                                // A false result from SetFishEyeCropSize means the crop setup is
                                // inconsistent, and the preset is abandoned before smooth movement
                                // is touched.
                                return;
                            }
                            // 魚眼プリセットが有効かどうかを示す
                            bool IsPresetEnabled = false;
                            // プリセット呼出は高速処理なのでスムーズに行う処理は行わない。
                            SetFishEyeSmoothMove(areaNo, false);

                            // presetNo 0 restores every region of the layout: region 1 only for
                            // Crop1, and regions 1 to 4 for Crop4, each using the preset number
                            // equal to its region number.
                            if (presetNo == 0)
                            {
                                if (FishEyeDecodeModeType.FishEyeCrop1 == InstallationStyle)
                                {
                                    // プリセット位置をメモリ検索する
                                    IsPresetEnabled = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                                    // When no stored position is found, SetFishEyeCropPosDefault
                                    // applies the default position for the same preset and region.
                                    if (!IsPresetEnabled)
                                    {
                                        //最大ズーム率にする
                                        IsPresetEnabled = SetFishEyeCropPosDefault(areaNo, 1, 1);
                                    }
                                }
                                else if (FishEyeDecodeModeType.FishEyeCrop4 == InstallationStyle)
                                {
                                    bool isPresetEnabled1 = false, isPresetEnabled2 = false, isPresetEnabled3 = false, isPresetEnabled4 = false;

                                    // プリセット位置をメモリ検索する
                                    isPresetEnabled1 = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                                    // The four lookups are separate statements, so each region is
                                    // tried even if an earlier one failed.
                                    isPresetEnabled2 = SetFishEyeCropPitchingPreset(areaNo, 2, 2);
                                    isPresetEnabled3 = SetFishEyeCropPitchingPreset(areaNo, 3, 3);
                                    isPresetEnabled4 = SetFishEyeCropPitchingPreset(areaNo, 4, 4);
                                    if (!isPresetEnabled1)
                                    {
                                        //最大ズーム率にする
                                        isPresetEnabled1 = SetFishEyeCropPosDefault(areaNo, 1, 1);
                                    }
                                    if (!isPresetEnabled2)
                                    {
                                        //最大ズーム率にする
                                        isPresetEnabled2 = SetFishEyeCropPosDefault(areaNo, 2, 2);
                                    }
                                    if (!isPresetEnabled3)
                                    {
                                        //最大ズーム率にする
                                        isPresetEnabled3 = SetFishEyeCropPosDefault(areaNo, 3, 3);
                                    }
                                    if (!isPresetEnabled4)
                                    {
                                        //最大ズーム率にする
                                        isPresetEnabled4 = SetFishEyeCropPosDefault(areaNo, 4, 4);
                                    }

                                    // The preset counts as applied only if all four regions
                                    // succeeded after fallback. For example, regions 1 to 3 found
                                    // and region 4 failing both calls leaves IsPresetEnabled
                                    // false, although regions 1 to 3 have already moved.
                                    if (isPresetEnabled1 && isPresetEnabled2 && isPresetEnabled3 && isPresetEnabled4)
                                    {
                                        IsPresetEnabled = true;
                                    }
                                }
                            }
                            else
                            {
                                // プリセット位置をメモリ検索する
                                IsPresetEnabled = SetFishEyeCropPitchingPreset(areaNo, presetNo, _fishEyeCropNumber);
                                // A non-zero preset number acts only on the current region in
                                // _fishEyeCropNumber, trying the stored position first and the
                                // default second.
                                if (!IsPresetEnabled)
                                {
                                    //最大ズーム率にする
                                    IsPresetEnabled = SetFishEyeCropPosDefault(areaNo, presetNo, _fishEyeCropNumber);
                                }
                            }
                            // On failure no layout change or save happens, and positions already
                            // set by the calls above stay as they are.
                            if (!IsPresetEnabled)
                            {
                                return;
                            }
                            // プリセットが有効であれば、御用達魚眼の魚眼レイアウト設定を行う。
                            int FishEyeLayout= SetFishEyeInstallationStyle2(areaNo, InstallationStyle);
                            //切出し魚眼レイアウトが変更された場合、魚眼映像デコードモードを再びHdbTimerpanelMainスレッドに通知する
                            SetFishEyeDecodeMode(areaNo, InstallationMode, InstallationStyle, FishEyeLayout);
                            // COM待機時間を用意する(止めないと魚眼画像回転が反映されない)
                            System.Threading.Thread.Sleep(INFOBAR_RENEWCOUNT);
                            // The order matters. The layout is applied and the decode mode
                            // announced again, then the thread sleeps for INFOBAR_RENEWCOUNT
                            // milliseconds so that the image rotation takes effect, and only then
                            // is the crop saved. Thread.Sleep blocks the calling thread for that
                            // whole time.
                            KeepFishEyeCropInfo(areaNo, true);
                            return;
                        }
                    }
                    //通常処理
                    {
                        // 録画中は操作結果見ないため処理しない
                        if (PlayStateType.LIVE == _playState)
                        {
                            // 魚眼切出免許なし時に4分割版切出し番号1固定処理を回避するため条件分岐する
                            short decNo = 0;
                            // Non-crop areas, and crop-mode areas in other layouts, send the
                            // preset to the device only in LIVE state, with decNo following the
                            // same four-region rule as the PTZ start.
                            if (FishEyeReceiveModeType.FishEyeCrop4 == InstallationMode)
                            {
                                decNo = (short)_fishEyeCropNumber;
                            }
                            // メソッド呼出	PresetSet(System.Int32 CameraCh,System.Int32 presetNo)
                            ((ICameraPresetSet)cmdInfo.Command).PresetSet(_area[areaNo].imageInfo.cameraCH, presetNo, decNo);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
