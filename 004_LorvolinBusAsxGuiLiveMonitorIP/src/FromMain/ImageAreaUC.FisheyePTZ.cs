/*
 * Drives fisheye dewarping for the areas of ImageAreaUC: it turns cursor input into a
 * double-panorama start angle or into pitch and roll/yaw steps, applies smooth-transition settings
 * from FishEyeCameraManager to an area's IVideoActiveX, and answers mode queries. Areas are
 * indexes into the shared _area array. Set, Get and Is methods that fetch a control skip their
 * work when it is null. Crop positions and angles are saved to FishEyeCropPosManager, keyed by
 * _playState and camera ID, and to ASDB, read first and written back as a one-record list. On the
 * change from moving to stopped, ChangeFishEyeSmoothMoving calls the matching Keep method before
 * it stores the new flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {        

        /// <summary>
        /// 魚眼レンズカメラのダブルパノラマ切り出し開始角度を設定する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="x">回転方向制御用X座標</param>
        /// <param name="y">回転方向制御用Y座標</param>
        /// <returns>正常に処理できれば、true</returns>
        private bool SetFishEyeDoublePanoramaStartAngle(int areaNo, int x, int y)
        {
            bool result = false; // 結果

            // The result stays false only when the area has no video control; every other path
            // writes an angle and returns true, even when the view width is zero.
            IVideoActiveX actionArea = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (actionArea != null)
            {
                // 画面サイズを取得
                int viewWidth = actionArea.ViewWidth;
                int viewHeight = actionArea.ViewHeight;

                // xのピッチをcos関数により補正する際のオフセット値を算出
                double offsetAngle = 0.0d;

                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetFishEyeDoublePanoramaStartAngle() areaNo=" + areaNo
                        + ", [input] xy=(" + x + "," + y + "), view=(" + viewWidth + "," + viewHeight + ")");

                // 横のカーソル座標から-90度~90度の範囲の角度に変換して、-90度だと-90度、90度だと90度、
                // 中央（画面中央）に近づくにつれて、0度になるように補正
                if (viewWidth > 0)
                {
                    // Maps the cursor X across the view onto -π/2..π/2. For a 640-pixel view, x=0
                    // gives -π/2, x=320 gives 0, and x=480 gives 480·π/640 − π/2 = π/4 ≈ 0.785.
                    // When viewWidth is 0 the offset stays 0, so the current angle is only
                    // re-wrapped and clamped.
                    offsetAngle = x * (Math.PI / viewWidth) - Math.PI / 2;
                }
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetFishEyeDoublePanoramaStartAngle() areaNo=" + areaNo
                        + ", [Calcurate offset angle] offsetAngle=" + offsetAngle);

                // 現在指定されている角度にカーソル座標から算出したオフセットを加算
                double angle = actionArea.FishEyeDoublePanoramaStartAngle + offsetAngle;
                // One add or subtract is enough to bring the sum back into 0..2π while the stored
                // angle is already in that range and the offset is within ±π/2. Example: a stored
                // angle of 6.0 plus 0.785 gives 6.785, which becomes 0.502.
                if (angle < 0)
                {
                    angle += Math.PI * 2;
                }
                // The wrapped angle is then clamped to the W-panorama start-angle bounds by
                // FishEyeLimitAngle, so the value written can differ from the wrapped one.
                if (angle >= Math.PI * 2)
                {
                    angle -= Math.PI * 2;
                }
                
                // WパノラマのPAN操作可能範囲（WパノラマCAMERAからの仕様）
                angle = FishEyeLimitAngle(angle, FISHEYE_WPANORAMA_START_ANGLE_MIN, FISHEYE_WPANORAMA_START_ANGLE_MAX);

                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetFishEyeDoublePanoramaStartAngle() areaNo=" + areaNo
                        + ", [destination angle] angle=" + angle);

                // 算出した角度を設定
                actionArea.FishEyeDoublePanoramaStartAngle = angle;

                result = true;
            }
            return result;
        }

        /// <summary>
        /// 魚眼レンズカメラのダブルパノラマ切り出し上下位置を設定する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="fishEyeDecodeModeType">鏡筒装着タイプ</param>
        /// <returns>正常に処理できれば、true</returns>
        private bool SetFishEyeCropPosUpDown(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            bool result = false;

            double cropUpDown = 0;

            // Returns true whenever the area has a control. Decode modes other than panorama and
            // double panorama leave the control untouched but still report success.
            IVideoActiveX actionArea = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (actionArea != null)
            {
                // 全方位
                if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropPanorama)
                {
                    // The setting is read as an integer, scaled by DEGREE_TO_RAD and clamped to
                    // the panorama up/down bounds.
                    cropUpDown = FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_Panorama") * DEGREE_TO_RAD;
                    cropUpDown = FishEyeLimitAngle(cropUpDown, FISHEYE_PANORAMA_UPDOWN_MIN, FISHEYE_PANORAMA_UPDOWN_MAX);

                    // The cast to int truncates toward zero, so only the whole-number part of the
                    // clamped value reaches the control.
                    actionArea.FishEyePanoramaCropPosUpDown = (int)cropUpDown;
                }
                // ダブルパノラマ
                else if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropDoublePanorama)
                {
                    // Same steps as the panorama branch, but with the W-panorama setting key, the
                    // W-panorama bounds and the double-panorama property.
                    cropUpDown = FishEyeCameraManager.Instance.GetAsInt("FishEyeCorrection_VerticalPosition_WPanorama") * DEGREE_TO_RAD;
                    cropUpDown = FishEyeLimitAngle(cropUpDown, FISHEYE_WPANORAMA_UPDOWN_MIN, FISHEYE_WPANORAMA_UPDOWN_MAX);

                    actionArea.FishEyeDoublePanoramaCropPosUpDown = (int)cropUpDown;
                }

                result = true;
            }
            return result;
        }

        /// <summary>
        /// 魚眼レンズカメラの角度制御量調整
        /// </summary>
        /// <param name="value">対象の角度</param>
        /// <param name="min">最小角度</param>
        /// <param name="max">最大角度</param>
        /// <returns>調整後の角度</returns>
        private double FishEyeLimitAngle(double value, double min, double max)
        {
            // Math.Truncate moves both bounds toward zero at five decimals, so π/2 becomes 1.57079
            // and −π/2 becomes −1.57079. The range only ever narrows. The input value itself is
            // not truncated, so a value inside the range comes back with full precision.
            double limitMin = Math.Truncate(min * 100000) / 100000;
            double limitMax = Math.Truncate(max * 100000) / 100000;

            // The checks run in this order, so if the truncated min were above the truncated max,
            // every input would end up as limitMax.
            if (value < limitMin)
            {
                value = limitMin;
            }
            if (value > limitMax)
            {
                value = limitMax;
            }

            return value;
        }

        /// <summary>
        /// 魚眼レンズカメラのスムーズ遷移時間を設定する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="isEnable">true：スムーズ遷移有効、false：スムーズ遷移無効</param>
        /// <returns>モーションブラー有効ならば、true</returns>
        private bool SetFishEyeSmoothMove(int areaNo, bool isEnable)
        {
            // All four settings are read on every call, before the area is checked, including
            // calls that only disable smoothing.
            int smoothType = FishEyeCameraManager.Instance.GetAsInt("FishEye_Smooth_Dewarp");
            int smoothMoveTime = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMoveTime");
            int smoothMoveCount = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMoveCount");
            int maxDrawRate = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMaxDrawRate");

            bool result = false;

            IVideoActiveX actionArea = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (actionArea != null)
            {
                // When enabling, all four values are written. The result comes from reading the
                // mode back, so it is true only if the control reports 1 after the write. A
                // FishEye_Smooth_Dewarp setting of 0, for example, leaves the result false.
                if (isEnable)
                {
                    actionArea.FisyEyeCropMoveMode = smoothType;
                    actionArea.FishEyeSmoothMoveTime = smoothMoveTime;
                    actionArea.FishEyeSmoothMoveCount = smoothMoveCount;
                    actionArea.SetMaxDrawRate(maxDrawRate);

                    if (actionArea.FisyEyeCropMoveMode == 1)
                    {
                        result = true;
                    }
                }
                else
                {
                    // Disabling resets only the mode to 0. Move time, move count and draw rate
                    // keep their earlier values, and the method returns false.
                    actionArea.FisyEyeCropMoveMode = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 電子ズームのスムーズ遷移時間を設定する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="isEnable">true：スムーズ遷移有効、false：スムーズ遷移無効</param>
        /// <returns>モーションブラー有効ならば、true</returns>
        private bool SetEleZoomSmoothMove(int areaNo, bool isEnable)
        {
            // Uses the same setting keys as SetFishEyeSmoothMove, so fisheye crops and electronic
            // zoom share one time, count and draw rate.
            int smoothType = FishEyeCameraManager.Instance.GetAsInt("FishEye_Smooth_Dewarp");
            int smoothMoveTime = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMoveTime");
            int smoothMoveCount = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMoveCount");
            int maxDrawRate = FishEyeCameraManager.Instance.GetAsInt("FishEyeSmoothMaxDrawRate");

            bool result = false;

            IVideoActiveX actionArea = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (actionArea != null)
            {
                if (isEnable)
                {
                    // Only EleZoomCropMoveMode is written here. The result check below reads
                    // FisyEyeCropMoveMode, which this method never writes, so the return value
                    // depends on the fisheye mode last set, for example by SetFishEyeSmoothMove.
                    actionArea.EleZoomCropMoveMode = smoothType;
                    actionArea.EleZoomSmoothMoveTime = smoothMoveTime;
                    actionArea.EleZoomSmoothMoveCount = smoothMoveCount;
                    actionArea.SetMaxDrawRate(maxDrawRate);

                    // Dewarpも同時に行われてしまうので、スムーズ遷移が行われているか否かのフラグも同じものを使用する
                    if (actionArea.FisyEyeCropMoveMode == 1)
                    {
                        result = true;
                    }
                }
                else
                {
                    // Disabling resets only the electronic-zoom mode and returns false; the other
                    // electronic-zoom values stay as they were.
                    actionArea.EleZoomCropMoveMode = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 指定カメラのマウスダウン/マウスアップを処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void ChangeFishEyeSmoothMoving(int cameraId, bool isMoving)
        {
            // Camera ID 0 is ignored, so no area is searched and no flag is changed.
            if (cameraId != 0)
            {
                // The scan stops at the first area showing this camera. If several areas show the
                // same camera, only the first one is saved and updated.
                for (int i = 0; i < _area.Length; i++)
                {
                    if (cameraId == _area[i].imageInfo.cameraID)
                    {
                        // Saving happens only on the change from moving (true) to stopped (false).
                        // A repeated mouse-up while the flag is already false saves nothing.
                        if (GetFishEyeSmoothMoving(i) != isMoving) // 状態が変わった
                        {
                            if (!isMoving) // マウスアップした
                            {
                                FishEyeReceiveModeType receiveMode;
                                FishEyeDecodeModeType decodeMode;
                                GetFishEyeMode(i, out receiveMode, out decodeMode);

                                // Only DWARP reception saves anything. Crop1 and Crop4 keep their
                                // positions with PTZ data, double panorama keeps its start angle,
                                // and other decode modes such as plain fisheye or panorama fall
                                // through the switch without a save.
                                if (receiveMode == FishEyeReceiveModeType.DWARP)
                                {
                                    switch (decodeMode)
                                    {
                                        case FishEyeDecodeModeType.FishEyeCrop1:
                                        case FishEyeDecodeModeType.FishEyeCrop4:
                                            // PTZ制御した後なら、切出し位置などを保持する
                                            KeepFishEyeCropInfo(i, true);
                                            break;

                                        case FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                                            // 開始角度を保持する
                                            KeepFishEyeDoublePanoramaInfo(i);
                                            break;
                                    }
                                }
                            }
                        }
                        // The flag is stored after any save, and it is also stored when the state
                        // did not change.
                        SetFishEyeSmoothMoving(i, isMoving);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 指定エリアのスムーズ遷移中か否かを設定する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="isMoving">PTZ制御中ならば、true</param>
        public void SetFishEyeSmoothMoving(int areaNo, bool isMoving)
        {
            // Does nothing when the area has no control.
            IVideoActiveX ligthFisheye = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ligthFisheye != null)
            {
                ligthFisheye.FisheyeSmoothMoving = isMoving;
            }
        }

        /// <summary>
        /// 指定エリアのスムーズ遷移中か否かを取得する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <returns>スムーズ遷移中ならば、true</returns>
        public bool GetFishEyeSmoothMoving(int areaNo)
        {
            // A missing control reads as false, which cannot be told apart from "not moving".
            bool result = false;
            IVideoActiveX ligthFisheye = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ligthFisheye != null)
            {
                result = ligthFisheye.FisheyeSmoothMoving;
            }
            return result;
        }

        public bool IsFisheyeDecodePanoramaOrDoublePanorama(int areaNo)
        {
            bool isFisheyeDecodePanoramaOrDoublePanorama = false;

            // True only when the control exists, reception is DWARP, and the decode mode is
            // panorama or double panorama; every other combination gives false.
            IVideoActiveX liveActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (liveActiveX != null)
            {
                FishEyeReceiveModeType recMode;
                FishEyeDecodeModeType decType;
                GetFishEyeMode(areaNo, out recMode, out decType);

                if (recMode == FishEyeReceiveModeType.DWARP)
                {
                    if (FishEyeDecodeModeType.FishEyeCropPanorama == decType || FishEyeDecodeModeType.FishEyeCropDoublePanorama == decType)
                    {
                        isFisheyeDecodePanoramaOrDoublePanorama = true;
                    }
                }
            }
            return isFisheyeDecodePanoramaOrDoublePanorama;
        }

        /// <summary>
        /// 電子ズーム中か否かを調べる
        /// </summary>
        /// <param name="areaNo">エリアインデックス</param>
        /// <returns>電子ズーム中でないならば、true</returns>
        public bool IsNotEleZoom(int areaNo)
        {
            bool isNotEleZoom = false;

            IVideoActiveX actionArea = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (actionArea != null)
            {
                int decodePositionX, decodePositionY;
                int decodeWidth, decodeHeight;
                // The code treats the third and fourth outputs as right and bottom edges, because
                // it subtracts the position from them to get a width and height.
                actionArea.GetViewPosition(out decodePositionX, out decodePositionY, out decodeWidth, out decodeHeight);

                // Example: a 1920×1080 decode with view (0,0,1920,1080) gives 1920 and 1080, so
                // the view is full and the result is true. A view of (480,270,1440,810) gives
                // 960×540, so the result is false. A missing control also returns false.
                if (actionArea.ImageDecodeWidth == decodeWidth - decodePositionX && actionArea.ImageDecodeHeight == decodeHeight - decodePositionY)
                {
                    isNotEleZoom = true;
                }
            }
            return isNotEleZoom;
        }

        /// <summary>
        /// 魚眼の切り出し位置をASDBに保持する
        /// </summary>
        /// <param name="areaNo">エリアインデックス</param>
        /// <param name="keepPtzInfo">PTZ情報を保持するならば、true</param>
        public void KeepFishEyeCropInfo(int areaNo, bool keepPtzInfo)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "KeepFishEyeCropInfo() areaNo=" + areaNo);

            // areaNo indexes _area directly, so it must be a valid index. Camera ID 0 returns
            // before anything is saved.
            int cameraID = this._area[areaNo].imageInfo.cameraID;
            if (cameraID == 0)
            {
                return;
            }

            // The cache is keyed by play state and camera. When no entry exists, a new
            // FishEyeCropPosData starts with its default field values, and the fields not written
            // below keep them.
            FishEyeCropPosData cropPos = FishEyeCropPosManager.Instance.GetCropPos((int)this._playState, cameraID);
            if (cropPos == null)
            {
                cropPos = new FishEyeCropPosData();
            }
            
            FishEyeReceiveModeType receiveMode;
            FishEyeDecodeModeType decodeMode;
            GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

            // Without DWARP reception nothing is stored at all, not even the cache entry.
            if (receiveMode == FishEyeReceiveModeType.DWARP)
            {
                int cropNum = 0;
                // Sets the stored Type and the number of crop windows to read. A decode mode
                // outside these cases keeps the previous Type and reads no windows.
                switch (decodeMode)
                {
                    case FishEyeDecodeModeType.FishEye:
                        cropPos.Type = (int)StateType.FishEyeNone;
                        cropNum = 0;
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop1:
                        cropPos.Type = (int)StateType.FishEyeCrop1;
                        cropNum = 1;
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop4:
                        cropPos.Type = (int)StateType.FishEyeCrop4;
                        cropNum = 4;
                        break;
                    case FishEyeDecodeModeType.FishEyeCropPanorama:
                        cropPos.Type = (int)StateType.FishEyeCropPanorama;
                        cropNum = 0;
                        break;
                    case FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                        cropPos.Type = (int)StateType.FishEyeCropDoublePanorama;
                        cropNum = 0;
                        break;
                }


                // 切り出し
                if (keepPtzInfo)
                {
                    // Crop windows are numbered from 1 for GetFishEyeCropPosRate but stored from
                    // 0. A window whose read fails keeps its earlier stored values.
                    for (int i = 0; i < cropNum; i++)
                    {
                        double pitchX, pitchY, pitchZ;
                        if (GetFishEyeCropPosRate(areaNo, i + 1, out pitchX, out pitchY, out pitchZ))
                        {
                            if (receiveMode == FishEyeReceiveModeType.DWARP)
                            {
                                // Crop1 fills slot 0 of the X1/Y1/Z1 arrays, and Crop4 fills slots
                                // 0–3 of the X4/Y4/Z4 arrays.
                                if (decodeMode == FishEyeDecodeModeType.FishEyeCrop1 && cropNum <= 1)
                                {
                                    cropPos.X1[0] = pitchX;
                                    cropPos.Y1[0] = pitchY;
                                    cropPos.Z1[0] = pitchZ;
                                }
                                else if (decodeMode == FishEyeDecodeModeType.FishEyeCrop4 && cropNum <= 4)
                                {
                                    cropPos.X4[i] = pitchX;
                                    cropPos.Y4[i] = pitchY;
                                    cropPos.Z4[i] = pitchZ;
                                }
                            }
                        }
                    }
                }
                // The timestamp and cache write happen even when keepPtzInfo is false, so a mode
                // change updates only Type in the cache and keeps the old coordinates.
                cropPos.SaveTime = DateTime.Now;
                FishEyeCropPosManager.Instance.SetCropPos((int)this._playState, cameraID, cropPos);

                // ASDB is updated only during live play with PTZ data and only for Crop1 or Crop4.
                // In other play states, or with other decode modes, only the cache changes.
                if (this._playState == PlayStateType.Live && keepPtzInfo)
                {
                    if (decodeMode == FishEyeDecodeModeType.FishEyeCrop1 || decodeMode == FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        // ここから既存のCrop1/Crop4を更新する
                        List<FishEyeCropInfoModel> existingInfoMdls = new List<FishEyeCropInfoModel>();
                        // The remote call fills the list. Any result other than PB_CORBA_OK skips
                        // the ASDB write without notice, even though the cache was already updated
                        // above.
                        int retToData = ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(this._area[areaNo].imageInfo.cameraID, ref existingInfoMdls);

                        if (retToData == (int)Account.PB_CORBA_ERR_TYPE.PB_CORBA_OK)
                        {
                            FishEyeCropInfoModel newInfoMdl = null;
                            // Only the first returned record is used and written back. A new
                            // record gets just the camera ID, and its other fields keep their
                            // defaults.
                            if (existingInfoMdls.Count >= 1)
                            {
                                newInfoMdl = (FishEyeCropInfoModel)existingInfoMdls[0].Clone();
                            }
                            else
                            {
                                newInfoMdl = new FishEyeCropInfoModel();
                                newInfoMdl.CameraID = this._area[areaNo].imageInfo.cameraID;
                            }

                            if (decodeMode == FishEyeDecodeModeType.FishEyeCrop1)
                            {
                                double x, y, z;
                                // The x, y, z outputs are not read; the call only decides whether
                                // to copy, and the values copied are the ones stored in cropPos
                                // above.
                                if (GetFishEyeCropPosRate(areaNo, 1, out x, out y, out z))
                                {
                                    newInfoMdl.Crop1PtzPos[0].PosX = cropPos.X1[0];
                                    newInfoMdl.Crop1PtzPos[0].PosY = cropPos.Y1[0];
                                    newInfoMdl.Crop1PtzPos[0].PosZ = cropPos.Z1[0];
                                }
                            }
                            else if (decodeMode == FishEyeDecodeModeType.FishEyeCrop4)
                            {
                                // Each of the four windows is copied only if its rate can be read
                                // again now; the rest keep the record's earlier positions.
                                for (int i = 0; i < 4; i++)
                                {
                                    double x, y, z;
                                    if (GetFishEyeCropPosRate(areaNo, i + 1, out x, out y, out z))
                                    {
                                        newInfoMdl.Crop4PtzPos[i].PosX = cropPos.X4[i];
                                        newInfoMdl.Crop4PtzPos[i].PosY = cropPos.Y4[i];
                                        newInfoMdl.Crop4PtzPos[i].PosZ = cropPos.Z4[i];
                                    }
                                }
                            }

                            List<FishEyeCropInfoModel> newInfoMdls = new List<FishEyeCropInfoModel>();
                            newInfoMdls.Add(newInfoMdl);
                            ASDBRemoteObjectManager.Instance.ASDB.SetFishEyeCropInfoList(newInfoMdls);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 魚眼パノラマの開始角度をASDBに保持する
        /// </summary>
        /// <param name="areaNo">エリアインデックス</param>
        public void KeepFishEyePanoramaStartAngle(int areaNo)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "KeepFishEyePanoramaStartAngle() areaNo=" + areaNo);

            // Camera ID 0 returns without touching ASDB.
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }

            // 天井取付時パノラマと違って、DBに0を登録しないように、モニタリング時にはモード変更ボタンなしでTypeのみは登録しない。
            FishEyeReceiveModeType receiveMode;
            FishEyeDecodeModeType decodeMode;
            GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

            // Only DWARP panorama is saved, and only to ASDB. Unlike the other Keep methods,
            // FishEyeCropPosManager's cache is not updated here.
            if (receiveMode == FishEyeReceiveModeType.DWARP && decodeMode == FishEyeDecodeModeType.FishEyeCropPanorama)
            {
                // ここから既存のDBを更新する
                List<FishEyeCropInfoModel> existingInfoMdls = new List<FishEyeCropInfoModel>();
                int retToData = ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(this._area[areaNo].imageInfo.cameraID, ref existingInfoMdls);

                if (retToData == (int)Account.PB_CORBA_ERR_TYPE.PB_CORBA_OK)
                {
                    FishEyeCropInfoModel newInfoMdl = null;
                    if (existingInfoMdls.Count >= 1)
                    {
                        newInfoMdl = (FishEyeCropInfoModel)existingInfoMdls[0].Clone();
                    }
                    else
                    {
                        newInfoMdl = new FishEyeCropInfoModel();
                        newInfoMdl.CameraID = this._area[areaNo].imageInfo.cameraID;
                    }

                    int angle = 0;
                    // If the angle cannot be read, the record keeps its previous
                    // PanoramaStartAngle (or the default for a new record) and is still written
                    // back.
                    if (GetFishEyePanoramaStartAngle(areaNo, ref angle))
                    {
                        newInfoMdl.PanoramaStartAngle = angle;
                    }

                    List<FishEyeCropInfoModel> newInfoMdls = new List<FishEyeCropInfoModel>();
                    newInfoMdls.Add(newInfoMdl);
                    ASDBRemoteObjectManager.Instance.ASDB.SetFishEyeCropInfoList(newInfoMdls);
                }
            }
        }

        /// <summary>
        /// Wパノラマの初期位置などをASDBに保持する
        /// </summary>
        /// <param name="areaNo">エリアインデックス</param>
        public void KeepFishEyeDoublePanoramaInfo(int areaNo)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "KeepFishEyeInstallationStyle2() areaNo=" + areaNo);

            int cameraID = this._area[areaNo].imageInfo.cameraID;
            if (cameraID == 0)
            {
                return;
            }

            FishEyeReceiveModeType receiveMode;
            FishEyeDecodeModeType decodeMode;
            GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

            if (receiveMode == FishEyeReceiveModeType.DWARP && decodeMode == FishEyeDecodeModeType.FishEyeCropDoublePanorama)
            {
                // The cache is updated in every play state. Type is forced to double panorama, and
                // DP receives the control's current start angle.
                FishEyeCropPosData cropPos = FishEyeCropPosManager.Instance.GetCropPos((int)this._playState, cameraID);
                if (cropPos == null)
                {
                    cropPos = new FishEyeCropPosData();
                }

                cropPos.Type = (int)StateType.FishEyeCropDoublePanorama;

                // 初期位置
                int dpUpsideDown = 0;
                double dpStart = 0d;
                IVideoActiveX ligthFisheye = GetIVideoActiveXOfSpecifiedArea(areaNo);
                // The upside-down value goes only to ASDB; the cache stores just the start angle.
                dpUpsideDown = ligthFisheye.FishEyeDoublePanoramaUpsideDown;
                dpStart = ligthFisheye.FishEyeDoublePanoramaStartAngle;
                cropPos.DP = dpStart;

                cropPos.SaveTime = DateTime.Now;
                FishEyeCropPosManager.Instance.SetCropPos((int)this._playState, cameraID, cropPos);

                // ここから既存のDBを更新する
                List<FishEyeCropInfoModel> existingInfoMdls = new List<FishEyeCropInfoModel>();
                // The ASDB update follows the same read, first-record-or-new, write-back pattern
                // as KeepFishEyeCropInfo. A result other than PB_CORBA_OK skips the write after
                // the cache has already changed.
                int retToData = ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(this._area[areaNo].imageInfo.cameraID, ref existingInfoMdls);

                if (retToData == (int)Account.PB_CORBA_ERR_TYPE.PB_CORBA_OK)
                {
                    FishEyeCropInfoModel newInfoMdl = null;
                    if (existingInfoMdls.Count >= 1)
                    {
                        newInfoMdl = (FishEyeCropInfoModel)existingInfoMdls[0].Clone();
                    }
                    else
                    {
                        newInfoMdl = new FishEyeCropInfoModel();
                        newInfoMdl.CameraID = this._area[areaNo].imageInfo.cameraID;
                    }

                    // The upside-down setting is written in every play state, while the start
                    // angle below is written only in live play.
                    newInfoMdl.WPanoramaUpsideDown = dpUpsideDown;
                    // ライブ中だけ開始角度が更新される
                    if (_playState == PlayStateType.Live)
                    {
                        newInfoMdl.WPanoramaStartAngle = dpStart;
                    }

                    List<FishEyeCropInfoModel> newInfoMdls = new List<FishEyeCropInfoModel>();
                    newInfoMdls.Add(newInfoMdl);
                    ASDBRemoteObjectManager.Instance.ASDB.SetFishEyeCropInfoList(newInfoMdls);
                }
            }
        }

        /// <summary>
        /// 魚眼レンズカメラを作業方向制御情報を取得する
        /// </summary>
        /// <param name="areaNo">対象のエリアインデックス</param>
        /// <param name="decodeModeType">切り出しモード</param>
        /// <param name="roll">ロールモータ値格納用</param>
        /// <param name="pitch">ピッチモータ値格納用</param>
        /// <param name="yaw">ヨーモータ値格納用</param>
        /// <param name="panTiltType">方向タイプ</param>
        /// <returns></returns>
        private bool GetPosRateForFishEyeDecodeMode(int areaNo, out double roll, out double pitch, out double yaw
                                                    , PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType)
        {
            bool result = false;
            int installedStyle = 0;

            // These zeros are replaced by the out values of GetFishEyeCropPitching, which must
            // assign them.
            roll = pitch = yaw = 0;

            // The crop window comes from the _fishEyeCropNumber field, not from a parameter, so it
            // must already name the window being moved.
            if (GetFishEyeCropPitching(areaNo, _fishEyeCropNumber, out roll, out pitch, out yaw, out installedStyle))
            {
                switch (installedStyle)
                {
                    // 天吊り
                    case (int)State2Type.Hanging:
                        result = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
                        break;
                    // 天吊り逆
                    case (int)State2Type.HangingReverse:
                        // A reversed hanging mount flips the direction to its opposite before
                        // moving, so pitch and roll change the other way.
                        ReversePanTiltType(ref panTiltType);

                        result = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
                        break;
                    // 側面吊り
                    case (int)State2Type.SideAcross:
                        // A side mount moves yaw instead of roll for horizontal directions.
                        result = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref yaw);
                        break;
                    // 上面・壁面付け
                    default:
                        // Other mounts return false. The outputs then keep the raw values from
                        // GetFishEyeCropPitching, because the wrapping and clamping below run only
                        // on success.
                        result = false;
                        break;
                }

                if (result)
                {
                    // Roll is wrapped once into 0..2π; for example −0.05 becomes about 6.2332.
                    if (roll < 0)
                    {
                        roll += Math.PI * 2;
                    }
                    else if (roll > Math.PI * 2)
                    {
                        roll -= Math.PI * 2;
                    }

                    // Hanging mounts clamp pitch to 0..π/2, and other mounts to −π/2..π/2.
                    // Example: a hanging Crop1 pitch of 1.5 moved Up becomes about 1.6043, is
                    // clamped to π/2, and is truncated to 1.57079.
                    if (installedStyle == (int)State2Type.Hanging || installedStyle == (int)State2Type.HangingReverse)
                    {
                        if (pitch < 0)
                        {
                            pitch = 0;
                        }
                        else if (pitch > Math.PI / 2)
                        {
                            pitch = Math.PI / 2;
                            // Radian値をValidateできる値（Scriptも同じだが）より１推たとえば、π／２を０．００００１推大きな値を入力した場合、2000に変換後、
                            // 4095を超えてしまうので、ここで５桁目以降を切捨てる情報を入れてください。
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                    }
                    else
                    {
                        if (pitch < -(Math.PI / 2))
                        {
                            pitch = -(Math.PI / 2);
                            // Radian値をValidateできる値（Scriptも同じだが）より１推たとえば、π／２を０．００００１推大きな値を入力した場合、2000に変換後、
                            // 4095を超えてしまうので、ここで５桁目以降を切捨てる情報を入れてください。
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                        else if (pitch > Math.PI / 2)
                        {
                            pitch = Math.PI / 2;
                            // Radian値をValidateできる値（Scriptも同じだが）より１推たとえば、π／２を０．００００１推大きな値を入力した場合、2000に変換後、
                            // 4095を超えてしまうので、ここで５桁目以降を切捨てる情報を入れてください。
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                    }

                    // Yaw is clamped to ±π/2 for every mount that succeeds, including hanging
                    // mounts, where yaw was not moved.
                    if (yaw < -(Math.PI / 2))
                    {
                        yaw = -(Math.PI / 2);
                        // Radian値をValidateできる値（Scriptも同じだが）より１推たとえば、π／２を０．００００１推大きな値を入力した場合、2000に変換後、
                        // 4095を超えてしまうので、ここで５桁目以降を切捨てる情報を入れてください。
                        yaw = Math.Truncate(yaw * 100000) / 100000;
                    }
                    else if (yaw > Math.PI / 2)
                    {
                        yaw = Math.PI / 2;
                        // Radian値をValidateできる値（Scriptも同じだが）より１推たとえば、π／２を０．００００１推大きな値を入力した場合、2000に変換後、
                        // 4095を超えてしまうので、ここで５桁目以降を切捨てる情報を入れてください。
                        yaw = Math.Truncate(yaw * 100000) / 100000;
                    }
                }

                // Logged whenever the pitching read succeeds, including when the move itself
                // returned false.
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetPosRateForFishEyeDecodeMode() rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
            }
            return result;
        }
        
        /// <summary>
        /// カメラ視点とみた方向へと表現を変更する
        /// </summary>
        /// <param name="panTiltType">入力の方向</param>
        private void ReversePanTiltType(ref PanTiltType panTiltType)
        {
            // Each of the eight directions becomes its opposite; Non and any other value pass
            // through unchanged.
            switch (panTiltType)
            {
                case PanTiltType.Up:
                    panTiltType = PanTiltType.Down;
                    break;
                case PanTiltType.RightUp:
                    panTiltType = PanTiltType.LeftDown;
                    break;
                case PanTiltType.Right:
                    panTiltType = PanTiltType.Left;
                    break;
                case PanTiltType.RightDown:
                    panTiltType = PanTiltType.LeftUp;
                    break;
                case PanTiltType.Down:
                    panTiltType = PanTiltType.Up;
                    break;
                case PanTiltType.LeftDown:
                    panTiltType = PanTiltType.RightUp;
                    break;
                case PanTiltType.Left:
                    panTiltType = PanTiltType.Right;
                    break;
                case PanTiltType.LeftUp:
                    panTiltType = PanTiltType.RightDown;
                    break;
            }
        }

        /// <summary>
        /// 指定方向へ移動した座標に表現を変更する
        /// </summary>
        /// <param name="panTiltType">指定方向</param>
        /// <param name="decodeModeType">切り出しモード</param>
        /// <param name="pitch">ピッチ値</param>
        /// <param name="rollOrYaw">ロール値かヨー値</param>
        private bool CalculateMovedPitchingInfo(PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType, ref double pitch, ref double rollOrYaw)
        {
            int limit;

            // The step is π/2 × limit / 1024: about 0.1043 rad for Crop1 and about 0.0522 rad for
            // Crop4. Any other decode mode returns false and leaves both values unchanged.
            switch (decodeModeType)
            {
                case FishEyeDecodeModeType.FishEyeCrop1:
                    limit = 68;
                    break;
                case FishEyeDecodeModeType.FishEyeCrop4:
                    limit = 34;
                    break;
                default:
                    return false;
            }

            // Up and Down change only pitch, Right and Left change only rollOrYaw, and each
            // diagonal changes both by the full step, not a reduced one. Non or any other
            // direction returns false.
            switch (panTiltType)
            {
                case PanTiltType.Up:
                    pitch = pitch + ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.RightUp:
                    rollOrYaw = rollOrYaw + ((Math.PI / 2 * limit) / 1024);
                    pitch = pitch + ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.Right:
                    rollOrYaw = rollOrYaw + ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.RightDown:
                    rollOrYaw = rollOrYaw + ((Math.PI / 2 * limit) / 1024);
                    pitch = pitch - ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.Down:
                    pitch = pitch - ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.LeftDown:
                    rollOrYaw = rollOrYaw - ((Math.PI / 2 * limit) / 1024);
                    pitch = pitch - ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.Left:
                    rollOrYaw = rollOrYaw - ((Math.PI / 2 * limit) / 1024);
                    break;
                case PanTiltType.LeftUp:
                    rollOrYaw = rollOrYaw - ((Math.PI / 2 * limit) / 1024);
                    pitch = pitch + ((Math.PI / 2 * limit) / 1024);
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// cu950 任意制御時の座標から方向を取得する
        /// </summary>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <returns>方向</returns>
        private PanTiltType GetWayForCU950(int coordinatesX, int coordinatesY)
        {
            PanTiltType panTiltType = PanTiltType.Non;
            double arg = 0;

            // The origin (0,0) skips the calculation and returns Non, and the logged angle stays
            // 0.
            if (coordinatesX != 0 || coordinatesY != 0)
            {
                // Acos of x over the vector length gives 0..π and loses the sign of y. For
                // example, (0,5) and (0,−5) both give about 1.5708.
                arg = Math.Acos(coordinatesX / Math.Sqrt(Math.Pow(coordinatesX, 2) + Math.Pow(coordinatesY, 2)));

                // When y is zero or negative and the angle lies in the middle band, π is added so
                // that upward cursor offsets land in the upper bands. For example, (0,−5) becomes
                // about 4.712.
                if (0.39269908169872414 <= arg && arg < 2.748893571891069 && coordinatesY <= 0)
                {
                    arg += Math.PI;
                }
                // The boundaries split the angle into consecutive bands, and screen Y grows
                // downward. Traced examples: (5,−1) gives about 0.197, so Right; (0,5) gives about
                // 1.571, so Down; (−5,−1) gives about 2.944, so Left; (0,−5) gives about 4.712, so
                // Up; and (5,−5) gives about 0.785+π ≈ 3.927, so RightUp.
                if (0 <= arg && arg < 0.39269908169872414 || 5.890486225480862 <= arg && arg <= 2 * Math.PI)
                {
                    panTiltType = PanTiltType.Right;
                }
                else if (0.39269908169872414 <= arg && arg < 1.1780972450961724)
                {
                    panTiltType = PanTiltType.RightDown;
                }
                else if (1.1780972450961724 <= arg && arg < 1.9634954084936207)
                {
                    panTiltType = PanTiltType.Down;
                }
                else if (1.9634954084936207 <= arg && arg < 2.748893571891069)
                {
                    panTiltType = PanTiltType.LeftDown;
                }
                else if (2.748893571891069 <= arg && arg < 3.5342917352885173)
                {
                    panTiltType = PanTiltType.Left;
                }
                else if (3.5342917352885173 <= arg && arg < 4.319689898685965)
                {
                    panTiltType = PanTiltType.RightUp;
                }
                else if (4.319689898685965 <= arg && arg < 5.105088062083414)
                {
                    panTiltType = PanTiltType.Up;
                }
                else if (5.105088062083414 <= arg && arg < 5.890486225480862)
                {
                    panTiltType = PanTiltType.LeftUp;
                }
            }

            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetWayForCU950() coordinatesX = " + coordinatesX + ", coordinatesY = " + coordinatesY + ", pos = " + arg);

            return panTiltType;
        }
    }
}
