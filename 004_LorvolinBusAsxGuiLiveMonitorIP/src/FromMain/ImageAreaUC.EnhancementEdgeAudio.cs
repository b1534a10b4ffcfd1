/*
 * Applies the visibility-enhancement features (snow reduction, DTCC, FRM SYN), the enhancement
 * mask and its overlay text to an area's video component, drives SD playback and play control
 * reached from the edge side, forwards audio-extraction requests to ExtractionAudioManager, and
 * moves the selection frame. Shared fields connect the calls: SetVisibilityEnhancementParam fills
 * _enhancementInfo and SetVisibilityEnhancementText fills the text, font and position settings,
 * and SetEnhancementInfo later reads them. SetMaskParam or a successful
 * SetVisibilityEnhancementMaskArea stores the mask coordinates that SetMaskArea replays.
 * PlayControlForEdge updates the play status and speed that GetCameraPlaySatus returns. Failures
 * are sent to the MainAPRemoteObject client through NotifyMessageReturn, but only when that client
 * is registered.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

using ASM970.control.GUI.FMPanel.FaceMatching;
using System.Windows.Forms.PropertyGridInternal;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージエリアコンポーネント
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 視認性強調
        /// </summary>
        /// <param name="selectPosition">選択位置</param>
        /// <returns>視認性強調の戻り値</returns>
        public int SetEnhancementInfo(int selectPosition)
        {
            #region 視認性強調パラメタをデバッグログに出力する
            // The parameters are logged before anything is applied, so the log shows what was
            // stored even when no video component exists for the area.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("ImageAreaUC", "SetEnhancementInfo()", this._enhancementInfo);
            #endregion

            // The result starts at RET_OK. If the area has no video component, or the component is
            // in sequence or has VMREnable equal to 2, the method returns RET_OK and sends no
            // error.
            int EnhancementRet = AxConstants.RET_OK;
            // 対象のIVideoActiveXを取得する
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(selectPosition);
            // Nothing below runs without a component for the given position, and the stored
            // parameters are left untouched.
            if (ivideo != null)
            {
                // 通常時、再生中
                // 視認性強調を解除する
                if (!ivideo.Sequence && ivideo.VMREnable != 2)
                {
                    // Enhancement is switched off first. The three enable flags below are then set
                    // while it is off, and enhancement is switched on again by the call that
                    // produces EnhancementRet.
                    ivideo.VisibilityEnhancement(false, false);
                   
                    // 積雪軽減設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamSnow.IsUse))
                    {
                        // The in-use value is turned into a flag with Convert.ToBoolean. For a
                        // numeric value, any nonzero number enables the feature.
                        ivideo.VisibilityEnhancementSnowEnable = true;                        
                    }
                    else
                    {
                        // A feature that is not in use is disabled explicitly, so a flag left from
                        // an earlier call does not stay on.
                        ivideo.VisibilityEnhancementSnowEnable = false;
                    }
                    
                    // DTCC設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamDtcc.IsUse))
                    {
                        // The DTCC enable flag follows the same in-use rule as snow reduction.
                        ivideo.VisibilityEnhancementDtccEnable = true;
                    }
                    else
                    {
                        // DTCC is cleared when it is not in use, as above.
                        ivideo.VisibilityEnhancementDtccEnable = false;
                    }

                    // FRM SYN設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamFrmsyn.IsUse))
                    {
                        // The FRM SYN enable flag follows the same in-use rule.
                        ivideo.VisibilityEnhancementFrmsynEnable = true;
                    }
                    else
                    {
                        // FRM SYN is cleared when it is not in use.
                        ivideo.VisibilityEnhancementFrmsynEnable = false;
                    }

                    // 視認性強調を設定する
                    EnhancementRet = ivideo.VisibilityEnhancement(true, true);

                    // The overlay text follows the enable result. On RET_OK the text is drawn only
                    // when _textDisp is set. On any other result it is deleted, so the label is
                    // not left on screen after a failed enable.
                    if (EnhancementRet == AxConstants.RET_OK)
                    {
                        // When _textDisp is false and the enable succeeds, nothing is drawn and no
                        // existing title is removed here.
                        if (this._textDisp)
                        {
                            // 文字列カスタマイズ設定の表示位置設定
                            int vpos = 0;
                            // Both positions start at 0 and are overwritten by
                            // ChageCameraTextPositionType through the out parameters.
                            int hpos = 0;
                            // カスタマイズで設定された表示位置に変更
                            this.ChageCameraTextPositionType(this._dispVisibilityEnhancementPos, out vpos, out hpos);
                            // Draws the enhancement label under the VisibilityEnhancement text ID,
                            // using the text, font and position stored by
                            // SetVisibilityEnhancementText together with the vertical and
                            // horizontal values just computed.
                            ivideo.SetTitle((int)Constants.TextID.VisibilityEnhancement, this._enhancementText, vpos, hpos, (int)this._dispVisibilityEnhancementPos, this._enhancementFont, 16, 16777215, 0, 0);
                        }
                    }
                    else
                    {
                        // Removing the text by its ID touches only the enhancement label and
                        // leaves other titles on the component alone.
                        ivideo.DeleteTitle((int)Constants.TextID.VisibilityEnhancement);
                    }

                    // パラメタを設定する
                    // 積雪軽減設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamSnow.IsUse))
                    {
                        // Feature parameters are pushed after enhancement is switched on again,
                        // and only for features marked in use. Disabled features keep whatever
                        // parameters the component already holds.
                        ivideo.SetVisibilityEnhancementSnow(this._enhancementInfo.ParamSnow.Mode, this._enhancementInfo.ParamSnow.Level);
                    }
                    // DTCC設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamDtcc.IsUse))
                    {
                        // Passes all five DTCC parameters from the stored settings in one call.
                        ivideo.SetVisibilityEnhancementDtcc(this._enhancementInfo.ParamDtcc.Mode, this._enhancementInfo.ParamDtcc.Level,
                            this._enhancementInfo.ParamDtcc.Brightness, this._enhancementInfo.ParamDtcc.ColorLevel, this._enhancementInfo.ParamDtcc.Size);
                    }
                    // FRM SYN設定
                    if (Convert.ToBoolean(this._enhancementInfo.ParamFrmsyn.IsUse))
                    {
                        // Passes all six FRM SYN parameters from the stored settings in one call.
                        ivideo.SetVisibilityEnhancementFrmsyn(this._enhancementInfo.ParamFrmsyn.Type, this._enhancementInfo.ParamFrmsyn.Precision,
                            this._enhancementInfo.ParamFrmsyn.Range, this._enhancementInfo.ParamFrmsyn.DetectMode, this._enhancementInfo.ParamFrmsyn.DetectLevel, this._enhancementInfo.ParamFrmsyn.NoiseLevel);
                    }
                }
            }

            // The final result is logged whether or not a component was found.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetEnhancementInfo() EnhancementRet = " + EnhancementRet.ToString());
            // Only results below RET_OK count as errors. For example, a negative code from
            // VisibilityEnhancement is sent as EQUIPMENT_ERR carrying that code, while any value
            // at or above RET_OK is only returned.
            if (EnhancementRet < AxConstants.RET_OK)
            {
                // エラー返却
                ReturnInfo ret = new ReturnInfo((int)AppMessageType.EQUIPMENT_ERR, EnhancementRet, 0, null, null);
                // If the MainAPRemoteObject client is not registered, the error is dropped, but
                // the code is still returned to the caller.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(ret);
                }
            }

            // The caller receives the raw result of the enable call, or RET_OK when the enable was
            // never attempted.
            return EnhancementRet;
        }

        /// <summary>
        /// 視認性強調マスク領域を設定する
        /// </summary>
        /// <param name="startPos">開始定義座標</param>
        /// <param name="endPos">終了定義座標</param>
        public void SetVisibilityEnhancementMaskArea(Point startPos, Point endPos)
        {
            // Both corners are logged before the call, so a rejected rectangle can be traced
            // afterwards.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVisibilityEnhancementMaskArea() startPos(X = " + startPos.X + ",Y = " + startPos.Y +
                "), endPos(X = " + endPos.X + ",Y = " + endPos.Y + ")");

            // マスク領域を設定する
            int MaskRet = AxConstants.RET_OK;
            // 対象のIVideoActiveXを取得する
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(this.SelectPositon);
            // The target area is the current SelectPositon, not a parameter, so the mask goes to
            // whichever area is selected at the time of the call.
            if (ivideo != null)
            {
                // The component receives the two corners as separate X and Y values, in
                // start-then-end order.
                MaskRet = ivideo.SetVisibilityEnhancementMaskArea(startPos.X, startPos.Y, endPos.X, endPos.Y);
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVisibilityEnhancementMaskArea() MaskRet = " + MaskRet.ToString());
            // The coordinates are saved on success. They are also saved when there is no
            // component, because MaskRet then stays RET_OK, so SetMaskArea can still replay them
            // later.
            if (MaskRet >= AxConstants.RET_OK)
            {
                // 関数パラメタ保存
                this._startPos = startPos;
                this._endPos = endPos;
                // _maskMode marks that stored coordinates are in force.
                // ClearVisibilityEnhancementMaskArea and SetMaskClear reset it.
                this._maskMode = true;
            }
            else
            {
                // エラー返却
                ReturnInfo ret = new ReturnInfo((int)AppMessageType.DRAW_FAILED,
                                                MaskRet,
                                                0,
                                                null,
                                                null);
                // A rejected mask is reported as DRAW_FAILED with the component's code, and the
                // previously stored coordinates and mode stay as they were.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(ret);
                }
            }
            // No result is returned here; failures reach the caller only through the remote
            // notification.
            return;
        }

        /// <summary>
        /// 視認性強調マスク領域をクリアする
        /// </summary>
        public void ClearVisibilityEnhancementMaskArea()
        {
            // Clears the mask on the selected area's component and then drops the mask mode.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ClearVisibilityEnhancementMaskArea()");
            // マスク領域をクリアする
            // 対象のIVideoActiveXを取得する
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(this.SelectPositon);
            // The component is cleared only when it exists, but _maskMode is reset in every case.
            // _startPos and _endPos keep their old values.
            if (ivideo != null)
            {
                // Clearing does not report a result, so a failure here is not reported anywhere.
                ivideo.ClearVisibilityEnhancementMaskArea();
            }
            // 関数パラメタ破棄
            this._maskMode = false;
        }

        /// <summary>
        /// 視認性強調の文字列を表示設定
        /// </summary>
        /// <param name="isDisp">文字列を表示するか？</param>
        /// <param name="pos">文字列の表示位置</param>
        /// <param name="title">表示文字列</param>
        /// <param name="fontName">フォント名</param>
        public void SetVisibilityEnhancementText(bool isDisp, int pos, string title, string fontName)
        {
            // Only stores settings. The label is drawn the next time SetEnhancementInfo enables
            // enhancement successfully.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVisibilityEnhancementText()");
            // 文字列表示フラグ
            this._textDisp = isDisp;
            // 文字列表示位置
            switch (pos)
            {
                // Position codes 0 to 5 map to the top row (left, center, right) and then the
                // bottom row. Any other code keeps the previously stored position, while the flag,
                // text and font are still replaced.
                case 0:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.TopLeft;
                    break;
                case 1:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.TopCenter;
                    break;
                case 2:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.TopRight;
                    break;
                case 3:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.BottomLeft;
                    break;
                case 4:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.BottomCenter;
                    break;
                case 5:
                    this._dispVisibilityEnhancementPos = CameraTextPositionType.BottomRight;
                    break;
            }
            // 文字列
            this._enhancementText = title;
            // フォント名
            this._enhancementFont = fontName;
        }

        /// <summary>
        /// 視認性強調マスク領域を設定する
        /// </summary>
        /// <param name="selectPosition">選択位置</param>
        /// <param name="isSet">マスク成功フラグ</param>
        public void SetMaskArea(int selectPosition, bool isSet)
        {
            // Reapplies or removes the mask on a given area, using the coordinates stored earlier
            // rather than new ones.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetMaskArea() isSet = " + isSet.ToString());

            // 対象のIVideoActiveXを取得する
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(selectPosition);
            // With no component for the position, neither branch runs and nothing is reported.
            if (ivideo != null)
            {
                // This method never changes _maskMode or the stored coordinates. It only mirrors
                // them onto the component.
                if (isSet)
                {
                    // The corners come from _startPos and _endPos, which are set by SetMaskParam
                    // or by a successful SetVisibilityEnhancementMaskArea.
                    int MaskRet = ivideo.SetVisibilityEnhancementMaskArea(this._startPos.X, this._startPos.Y, this._endPos.X, this._endPos.Y);
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetMaskArea() MaskRet = " + MaskRet.ToString());
                    // As in SetVisibilityEnhancementMaskArea, only results below RET_OK are
                    // treated as a draw failure.
                    if (MaskRet < AxConstants.RET_OK)
                    {
                        // エラー返却
                        ReturnInfo ret = new ReturnInfo((int)AppMessageType.DRAW_FAILED,
                                                        MaskRet,
                                                        0,
                                                        null,
                                                        null);
                        // The failure notice is sent only if the main remote client is registered.
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                        {
                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(ret);
                        }
                    }
                }
                else
                {
                    // マスク領域をクリアする
                    ivideo.ClearVisibilityEnhancementMaskArea();
                }
            }
        }

        /// <summary>
        /// カメラ視認性強調設定通知情報をパラメタとして保持する
        /// </summary>
        /// <param name="data">視認性強調パラメタ</param>
        public void SetVisibilityEnhancementParam(SvVisibleEnhancementNtyData data)
        {
            // Turns the notification data into a new EnhancementInfo and stores it. Nothing is
            // applied to a video component here.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVisibilityEnhancementParam()");
            // A new object replaces the old one completely. Each feature object is created in both
            // branches below, so ParamSnow, ParamDtcc and ParamFrmsyn are never null after this
            // call, which SetEnhancementInfo relies on when it reads them.
            EnhancementInfo info = new EnhancementInfo();
            // 積雪軽減設定
            if (Convert.ToBoolean(data.snowIsUse))
            {
                // When snow reduction is in use, its in-use value, mode and level are copied. The
                // in-use test uses the same Convert.ToBoolean rule as SetEnhancementInfo.
                info.ParamSnow = new EnhancementInfoSnow();
                info.ParamSnow.IsUse = data.snowIsUse;
                info.ParamSnow.Mode = data.snowIsMode;
                info.ParamSnow.Level = data.snowIsLevel;
            }
            else
            {
                // A disabled feature gets a default-constructed object instead of the incoming
                // values, so its stored parameters are not carried over.
                info.ParamSnow = new EnhancementInfoSnow();
            }
            // DTCC設定
            if (Convert.ToBoolean(data.dtccIsUse))
            {
                // When DTCC is in use, all five of its parameters are copied along with the in-use
                // value.
                info.ParamDtcc = new EnhancementInfoDtcc();
                info.ParamDtcc.IsUse = data.dtccIsUse;
                info.ParamDtcc.Mode = data.dtccMode;
                info.ParamDtcc.Level = data.dtccLevel;
                info.ParamDtcc.Brightness = data.dtccBrightness;
                info.ParamDtcc.ColorLevel = data.dtccColorLevel;
                info.ParamDtcc.Size = data.dtccSize;
            }
            else
            {
                info.ParamDtcc = new EnhancementInfoDtcc(); 
            }
            // FRM SYN設定
            if (Convert.ToBoolean(data.frmsynIsUse))
            {
                // When FRM SYN is in use, its six parameters are copied. After this, the select
                // mode is taken from ImageInfo, and _enhancementMode is set to true once the info
                // is stored.
                info.ParamFrmsyn = new EnhancementInfoFrmsyn();
                info.ParamFrmsyn.IsUse = data.frmsynIsUse;
                info.ParamFrmsyn.Type = data.frmsynType;
                info.ParamFrmsyn.Precision = data.frmsynPrecision;
                info.ParamFrmsyn.Range = data.frmsynRange;
                info.ParamFrmsyn.DetectMode = data.frmsynDetectMode;
                info.ParamFrmsyn.DetectLevel = data.frmsynDetectLevel;
                info.ParamFrmsyn.NoiseLevel = data.frmsynNoiseLevel;
            }
            else
            {
                info.ParamFrmsyn = new EnhancementInfoFrmsyn();
            }

            // 処理内容選択モード
            info.EnhancementSelectMode = data.ImageInfo;

            // パラメタ保持
            this._enhancementInfo = info;
            // 関数パラメタ
            this._enhancementMode = true;
        }

        /// <summary>
        /// 視認性強調パラメタを破棄する
        /// </summary>
        public void SetVisibilityEnhancementClear()
        {
            // Switches the stored select mode to EnhancementOff and clears _enhancementMode. The
            // feature parameters in _enhancementInfo are kept, and no component is changed.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVisibilityEnhancementClear()");
            // 処理内容選択モード(V3.3仕様書２　8.37.1.6(3)) "処理内容選択モード"の値が“8：Nomal（OFF）”の場合
            this._enhancementInfo.EnhancementSelectMode = Constants.EnhancementOff;

            // This assumes _enhancementInfo was already created, normally by
            // SetVisibilityEnhancementParam, because the line above writes into it.
            this._enhancementMode = false;
        }

        /// <summary>
        /// 視認性強調マスク領域を設定する
        /// </summary>
        /// <param name="startPos">開始定義座標</param>
        /// <param name="endPos">終了定義座標</param>
        public void SetMaskParam(Point startPos, Point endPos)
        {
            // Stores mask corners without touching any component. A later SetMaskArea with isSet
            // true puts them on screen.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetMaskParam()");
            this._startPos = startPos;
            this._endPos = endPos;
            // Turning on mask mode here matches what a successful SetVisibilityEnhancementMaskArea
            // does.
            this._maskMode = true;
        }

        /// <summary>
        /// 視認性強調マスク領域パラメタを破棄する
        /// </summary>
        public void SetMaskClear()
        {
            // Drops only the mode flag. The stored corners and any mask already on a component
            // stay as they are.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetMaskClear()");
            this._maskMode = false;
        }

        /// <summary>
        /// 出力動作中の状態を取得する
        /// </summary>
        /// <returns> 出力動作中の状態</returns>
        public bool GetLiveMonitorOperation()
        {
            // Returns true only when both conditions hold, with no other side effect than the log.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "GetLiveMonitorOperation()");
            bool bRet = false;
            // Only these four monitor types qualify. For example, LiveIPMonitor gives false
            // whatever the constant is set to.
            if (_monitor == AsLogicMain.AppType.LiveMonitor ||
                _monitor == AsLogicMain.AppType.TimelineMonitor ||
                _monitor == AsLogicMain.AppType.QuadMonitor ||
                _monitor == AsLogicMain.AppType.MosaicMonitor)
            {
                // The LiveMonitorPTZEnable constant enables the operation when it is nonzero. For
                // example, QuadMonitor with a value of 1 gives true, and with 0 gives false.
                if (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                {
                    bRet = true;
                }
            }
            // ChangeSelectAreaCommon uses this result to decide whether a selection without a
            // visible frame counts as a live selection.
            return bRet;
        }

        /// <summary>
        /// カメラの再生情報を取得する
        /// </summary>
        /// <param name="area">イメージエリア</param>
        /// <param name="playStatus">再生状態</param>
        /// <param name="playSpeed">再生速度</param>
        public void GetCameraPlaySatus(int area, out int playStatus, out int playSpeed)
        {
            // Both outputs are zeroed first to satisfy the out rule and are then overwritten.
            playStatus = playSpeed = 0;

            // The values reported are those last written by PlayControlForEdge, for all areas.
            playStatus = this._camPlayStatus;
            playSpeed = this._camPlaySpeed;
        }

        /// <summary>
        /// ビジネスチャンス送信以上からたどったときのSD再生の開始
        /// </summary>
        /// <param name="imageInfo">カメライメージ情報</param>
        /// <param name="gotoTime">再生開始時刻</param>
        /// <param name="sdSearchStatus">区間検索状態</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="sdStream">SD配信ストリーム番号</param>
        /// <param name="sdDstType">SD配信元区分</param>
        public void StartPlaySingularImageForEdge(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo, int sdStream, int sdDstType)
        {
            // Sets up one area for SD playback. The order is: set camera info, resolve the start
            // time, clear the area, create it, then start playback.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StartPlaySingularImageForEdge() Start area=" + areaNo.ToString("d"));

            //1.3 カメラ情報を設定
            SetCameraInfo(imageInfo, areaNo);

            //1.4 AxのStartを実行
            // 引数 gotoTime は呼び出し元から null が渡ってくるので、
            // null の場合は終了時の GMT 指定する
            IVideoActiveX videoActive = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // A null gotoTime is replaced by the GMT of the component's current frame. It stays
            // null when the area has no component or the component has no frame date.
            if (gotoTime == null && videoActive != null && videoActive.FrameDate != null)
            {
                // GMT を指定
                gotoTime = new AsDateTime(videoActive.FrameDate.Gmt);
            }

            // If another area, or another area with the same equipment ID, is already showing this
            // camera, the area is cleared with COMMAND_NG. Otherwise it is cleared with OK.
            if (CheckSameEquipmentInAreaNo(areaNo) || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                // 自分以外の同じ出力中カメラある場合：タイトル情報を削除して通信断を表示
                DeleteImageArea(areaNo, NetworkErrorStatus.COMMAND_NG, false);
            }
            else
            {
                // 自分以外の同じ出力中カメラない場合：タイトル情報を削除(通信ロスト)
                DeleteImageArea(areaNo, NetworkErrorStatus.OK, false);
            }

            // The play state becomes PlaySD before the area is created, so it is already set even
            // if creation fails.
            this._playState = PlayStateType.PlaySD;

            //エリア生成
            if (CreateArea(areaNo, imageInfo.streamType) != AxConstants.RET_OK)
            {
                // AP停止を終了側に通知、画像領域消去後
                ReturnInfo ret = new ReturnInfo((int)AppMessageType.START_VIDEO_ACTIVE_COMPONENT, 
                    AxConstants.RET_OK, 0, null, new int[] { areaNo });
                // A failed CreateArea is reported as START_VIDEO_ACTIVE_COMPONENT with RET_OK and
                // the area number in the array. Execution continues either way.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(ret);
                }
            }

            //とりあえずマルチ画面にしてみる
            AxChangeASR500();

            // Playback starts with the resolved time, search state, stream number and source type,
            // even after a failed area creation.
            StartPlaySelectAreaForEdge(areaNo,
                                       gotoTime,
                                       sdSearchStatus,
                                       sdStream,
                                       sdDstType);

            // The info bar is refreshed after playback has been started, so it shows the new SD
            // state.
            UpdatesInfoBar();

            // The end-of-processing log records the area number.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StartLiveSingularImage() End area=" + areaNo.ToString("d"));

            // Errors are reported only through the notification above; nothing is returned to the
            // caller.
            return;
        }

        /// <summary>
        /// 区間再生先からたどったときの再生制御
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="ctrlType">制御種別</param>
        /// <param name="directStep">再生速度</param>
        /// <param name="addSeconds">スキップ秒数</param>
        /// <param name="playTime">再生時間</param>
        public void PlayControlForEdge(int areaNo, int ctrlType, int directStep, int addSeconds, AsDateTime playTime)
        {
            // Each control type issues a command through the six-argument PlayControlForEdge
            // overload and then records the status and speed that GetCameraPlaySatus reports.
            switch (ctrlType)
            {
                // LIVE and PAUSE send the same command with no time, no skip and step -1, and
                // differ only in the state recorded afterwards.
                case (int)AppMtbl.ControlType.LIVE:     //配信区分  AP_CONTROL_LIVE     
                case (int)AppMtbl.ControlType.PAUSE:    //一時停止  AP_CONTROL_PAUSE
                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.K_END, new TimeSpan(), -1);
                    if (ctrlType == (int)AppMtbl.ControlType.LIVE)
                    {
                        // Going back to live also sets the play state to Live and restarts every
                        // area. Pause only records the status.
                        this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_LIVE;
                        this._camPlaySpeed = (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT0;

                        // ライブ再生に戻る
                        this._playState = PlayStateType.Live;

                        // 各エリアを再開する
                        RestartAllArea(false, null);

                    }
                    else
                    {
                        // Pause keeps the speed at POINT0, the same value that live uses.
                        this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_PAUSE;
                        this._camPlaySpeed = (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT0;
                    }
                    break;
                // Play forwards directStep and records normal play at POINT1.
                case (int)AppMtbl.ControlType.PLAY:     //再生      AP_CONTROL_PLAY
                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.K_END, new TimeSpan(), directStep);
                    this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_PLAY;
                    this._camPlaySpeed = (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT1;
                    break;
                // Speed sets the status first. The value of directStep then chooses between
                // stepping up and setting the speed directly.
                case (int)AppMtbl.ControlType.SPEED:    //スロー再生増減       AP_CONTROL_SPEED
                    this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_SPEED;
                    // PARAMETER_NULL_INT in directStep means "step the speed up by one" instead of
                    // "set this speed".
                    if (directStep == Constants.PARAMETER_NULL_INT) //"-1"にて指定有り
                    {//増減
                        // From POINT0, stepping jumps straight to SPEED_X2. Any other speed is
                        // incremented by one.
                        if (this._camPlaySpeed == (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT0)
                        {
                            this._camPlaySpeed = (int)CameraControlSpeed.SPEED_X2;
                        }
                        else
                        {
                            this._camPlaySpeed++;
                        }
                        // Stepping past SPEED_FAST is clamped back to SPEED_FAST and no command is
                        // sent. For example, a call made at SPEED_FAST leaves the speed unchanged.
                        if (this._camPlaySpeed > (int)CameraControlSpeed.SPEED_FAST)
                        {
                            this._camPlaySpeed = (int)CameraControlSpeed.SPEED_FAST;
                        }
                        else
                        {
                            // A stepped speed is sent with PARAMETER_NULL_INT, so the command
                            // itself carries "step up" and not the new value.
                            PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.K_END, new TimeSpan(), Constants.PARAMETER_NULL_INT);
                        }
                    }
                    else//「directStep」で直接指定の場合             
                    {
                        // A direct speed is stored as given. If it is SPEED_NORMAL, the status is
                        // changed back to normal play before the command is sent.
                        this._camPlaySpeed = directStep;
                        if (this._camPlaySpeed == (int)CameraControlSpeed.SPEED_NORMAL)
                        {
                            this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_PLAY;
                        }
                        PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.K_END, new TimeSpan(), directStep);
                    }
                    break;
                // One-second back and forward pass playTime as the target time and record normal
                // play at POINT1.
                case (int)AppMtbl.ControlType.BACK_ONE_SEC:             //1秒戻し      AP_CONTROL_BACK_ONE_SEC
                case (int)AppMtbl.ControlType.BACK_GO_ONE_SEC:          //1秒進み      AP_CONTROL_GO_ONE_SEC
                    PlayControlForEdge(ctrlType, areaNo, playTime, SdSearchStatus.K_END, new TimeSpan(), directStep);
                    this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_PLAY;
                    this._camPlaySpeed = (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT1;
                    break;
                // Skips pass addSeconds as a TimeSpan of seconds. For example, 30 becomes
                // 00:00:30. The skip always ends in normal play.
                case (int)AppMtbl.ControlType.BACK_SKIP:                //スキップ戻し  AP_CONTROL_BACK_SKIP
                case (int)AppMtbl.ControlType.GO_SKIP:                  //スキップ進み  AP_CONTROL_GO_SKIP
                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.K_END, new TimeSpan(0, 0, addSeconds), Constants.PARAMETER_NULL_INT);
                    this._camPlayStatus = (int)MainAPRemoteObject.PlayStatus.PLAY_PLAY;
                    this._camPlaySpeed = (int)MainAPRemoteObject.PlaySpeed.PLAY_POINT1;
                    break;
                // An unknown control type sends nothing and leaves the status and speed unchanged,
                // but the control is still redrawn.
                default:
                    break;
            }
            // Redraws the control so the updated play state is shown.
            Refresh();
        }

        /// <summary>
        /// 音声抽出入切替
        /// </summary>
        /// <param name="mode">外部音声出力動作モード（入 = true / 切 = false）</param>
        public void SetExtractionAudioMode(bool mode)
        {
            // Acts only on area 0, and only when its component is not in sequence and its runtime
            // type name contains WebMediaActiveX.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetExtractionAudioMode()");
            // If area 0 has no component, the mode request is ignored.
            IVideoActiveX videoActive = GetIVideoActiveXOfSpecifiedArea(0);
            if (videoActive != null)
            {
                if (videoActive.Sequence == false && videoActive.GetType().ToString().Contains("WebMediaActiveX"))
                {
                    // The manager switches the mode on that component.
                    ExtractionAudioManager.Instance.SetExtractionAudioMode(mode, videoActive);
                    // When the mode is turned off, the current fisheye receive and decode modes of
                    // area 0 are read and passed back to SetVMDEnable, which restores fisheye
                    // playback.
                    if (mode == false)//切替(外部音声設定OFFの場合)
                    {
                        //音声抽出モード停止時はフィッシュアイの再生を元に戻す
                        FishEyeReceiveModeType receiveMode;
                        FishEyeDecodeModeType decodeMode;
                        GetFishEyeMode(0, out receiveMode, out decodeMode);

                        SetVMDEnable(0, receiveMode, decodeMode, true);
                    }
                }
            }
        }

        /// <summary>
        /// 画面のOSDメニューを閉じる必要があるか確認
        /// </summary>
        /// <param name="mode">動作モード（画面変更前：1／画面変更後：2／ズーム動作後：3）</param>
        /// <returns>画面のOSDメニューを閉じる必要があるか</returns>
        public bool CheckMenuClose(int mode)
        {
            // Looks only at area 0, and only when its component is a WebMediaActiveX that is not
            // in sequence. Otherwise it returns false.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckMenuClose()");
            //基準エリア0のみ対象
            IVideoActiveX videoActive = GetIVideoActiveXOfSpecifiedArea(0);
            // Any other kind of component, or no component, means the menu never needs closing.
            if (videoActive != null && videoActive.Sequence == false
                && videoActive.GetType().ToString().Contains("WebMediaActiveX"))
            {
                //音声抽出アイコンモードが有効かチェック
                if (mode == (int)Constants.LayoutType.SINGULAR || mode == (int)Constants.LayoutType.QUAD)
                {//4分割／単一画面切替時
                    // For a SINGULAR or QUAD switch, the menu must close when the component is not
                    // in extraction icon mode.
                    if (videoActive.ExtractionAudioIconMode == false)
                    {//音声抽出アイコンモードでない
                        return true;
                    }
                }
                else if (mode == (int)Constants.LayoutType.IPPAN)
                {//一般画面切替時
                    // For an IPPAN switch, the menu must close when icon mode is on.
                    if (videoActive.ExtractionAudioIconMode == true)
                    {//音声抽出アイコンモード
                        return true;
                    }
                }
                else//動作モード不明
                {
                    // Any other mode value follows the IPPAN rule: close only in icon mode.
                    if (videoActive.ExtractionAudioIconMode == true)
                    {//音声抽出アイコンモード
                        return true;
                    }
                    return false;
                }
                // Reached by SINGULAR or QUAD with icon mode on, or by IPPAN with icon mode off.
                return false;
            }
            // Reached when area 0 has no component, is in sequence, or is not a WebMediaActiveX.
            return false;
        }

        /// <summary>
        /// 音声出力チャンネルの指定音声の抽出入切
        /// </summary>
        /// <param name="no">音声CH番号</param>
        /// <param name="enable">音声抽出 ON:true / OFF:false</param>
        public void SetExtractionAudio(int no, bool enable)
        {
            // Turns extraction on or off for one audio channel on area 0's component through the
            // manager.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetExtractionAudio()");
            //基準エリア0のみ対象
            IVideoActiveX videoActive = this.GetIVideoActiveXOfSpecifiedArea(0);
            if (videoActive != null)
            {
                // No type or sequence check is made here, unlike SetExtractionAudioMode. A missing
                // component makes the call a no-op.
                ExtractionAudioManager.Instance.SetExtractionAudioEnable(no, enable, videoActive);
            }
        }

        /// <summary>
        /// ボイスクリア指示
        /// </summary>
        /// <param name="level">ボイスクリア強度</param>
        public void SetVoiceClear(int level)
        {
            // Sets the voice-clear level on area 0's component through the manager.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetVoiceClear()");
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(0);
            if (ivideo != null)
            {
                // The level is passed through without range checks.
                ExtractionAudioManager.Instance.SetVoiceClear(ivideo, level);
            }
        }

        /// <summary>
        /// 選択領域のカメラが音声抽出可能かチェック
        /// </summary>
        /// <param name="notification">警告通知フラグ true:通知する false:しない</param>
        /// <returns>選択領域のカメラが音声抽出可能なら true</returns>
        public bool CheckSelectAreaExtractionAudioEnable(bool notification)
        {
            // Produces two results. The returned bRet says whether the manager accepts the camera,
            // and ret, sent in the optional notification, is OK only when the stricter single-area
            // conditions also hold.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSelectAreaExtractionAudioEnable() notification = " + notification.ToString());
            // Both results start negative, so with no component for area 0 the method returns
            // false and reports NotApplicable.
            bool bRet = false;
            int ret = (int)Constants.ExtractionAudioNG.NotApplicable;

            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(0);
            if (ivideo != null)
            {
                //最大画面数
                int max = ConstantManager.Instance.GetAsInt("ExtractionAudioMaxScreen");
                // The screen limit from the ExtractionAudioMaxScreen constant is clamped to the
                // range 1 to 16. For example, 0 becomes 1 and 20 becomes 16.
                if (max <= 0)
                {
                    max = 1; //"ExtractionAudioMaxScreen"が0以下の時はデフォルト値にする
                }
                else if (max > 16)
                {
                    max = 16;//最大値を超えている場合は16に
                }

                //画面数チェック 親のみ想定
                if (this._parentimageCount <= max)
                {
                    // The check runs only when the parent image count is within the limit.
                    // Otherwise both results stay negative.
                    if (ExtractionAudioManager.Instance.CheckEctractionAudioEnable(ivideo))
                    {
                       // bRet becomes true as soon as the manager accepts, even if the checks
                       // below leave ret at NotApplicable. For example, a selection at position 1
                       // returns true but reports NotApplicable.
                       bRet = true;
                        //1台2chチェック
                        if (this._selectPositon == 0)
                        {
                            // Only the unconverted fisheye case qualifies: receive and decode
                            // modes both 0, or receive mode 9.
                            if ((ivideo.FishEyeReceiveMode == 0 && ivideo.FishEyeDecodeMode == 0)
                                 || (ivideo.FishEyeReceiveMode == 9))// オリジナル
                            {
                                // The component must also not have VMREnable equal to 2 and must
                                // not be in sequence before ret becomes OK.
                                if (ivideo.VMREnable != 2 && !ivideo.Sequence)
                                {
                                    ret = (int)Constants.ExtractionAudioOK.OK;
                                }
                            }
                        }
                    }
                    else
                    {
                        //カメラ出力:なしNG
                        bRet = false;
                    }
                }
            }
            
            // Both results are logged because they can differ.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSelectAreaExtractionAudioEnable() bRet = " + bRet.ToString() + ", ret = " + ret);

            // The notification carries ret, not the returned flag.
            if (notification)
            {
                //AppMainに通知
                ReturnInfo returnInfo = new ReturnInfo((int)AppMessageType.EXTRACTION_AUDIO_CHECK, ret, 0, null, null);
                // As elsewhere, the notice is dropped if the main remote client is missing.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                }
            }

            // The caller receives bRet, the manager's acceptance, not ret.
            return bRet;
        }

        /// <summary>
        /// 音声抽出の有無を要求
        /// </summary>
        /// <param name="exec">true：音声抽出、false：音声抽出の実行は無し</param>
        public void ExecExtractionAudio(bool exec)
        {
            // Works on the parent area's component, and only when its runtime type name contains
            // WebMediaActiveX.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ExecExtractionAudio()　exec = " + exec.ToString());
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea((int)Constants.AreaNo.PARENT);
            if (ivideo != null)
            {
                if (ivideo.GetType().ToString().Contains("WebMediaActiveX"))
                {
                    // true restores the previously saved extraction settings; false clears
                    // extraction on the component.
                    if (exec)
                    {//音声抽出実施
                        ExtractionAudioManager.Instance.SetExtractionAudioPrevSettings(ivideo);
                    }
                    else
                    {//音声抽出実施しない
                        ExtractionAudioManager.Instance.ClearExtractionAudio(ivideo);//音声抽出無効
                    }
                }
            }
        }

        /// <summary>
        /// 音声抽出グループIDを設定
        /// </summary>
        /// <param name="grpID">グループID</param>
        public void SetExtractionAudioGroupID(int grpID)
        {
            // Stores the group ID on the shared manager, so it applies to every later extraction
            // call, not just this control.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetExtractionAudioGroupID() grpID = " + grpID);
            // The manager instance is shared, so another control setting a group ID would
            // overwrite this one.
            ExtractionAudioManager.Instance.GroupSeqID = grpID;
        }

        /// <summary>
        /// 音声出力チャンネルの指定音声の抽出入切情報ファイルの再読込
        /// </summary>
        public void ReloadExtractionAudioInfo()
        {
            // Rereads the extraction on/off information kept by the manager.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ReloadExtractionAudioInfo()");
            ExtractionAudioManager.Instance.ReadExtractionAudioInfo();
        }

        /// <summary>
        /// 音声出力チャンネルの指定音声の抽出入切情報ファイルの作成
        /// </summary>
        public void RegExtractionAudioInfo()
        {
            // Asks the manager to write the extraction on/off information.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "RegExtractionAudioInfo()");
            ExtractionAudioManager.Instance.RegExtractionAudioInfo();
        }

        /// <summary>
        /// 音声抽出エリアの音声抽出カメラアイコンモード中かチェック
        /// </summary>
        /// <returns>true：音声抽出カメラアイコンモード中</returns>
        public bool CheckExtractionAudioIconMode()
        {
            // Checks the selected area's component, not area 0.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckExtractionAudioIconMode()");
            //音声抽出エリアは現状区間再生未対応
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            // Returns false when the selected area has no component.
            return ivideo != null && ivideo.ExtractionAudioIconMode;
        }

        /// <summary>
        /// Sets the noise-reduction level on the parent area's component through the manager. If
        /// there is no component, nothing happens.
        /// </summary>
        public void SetNoiseReduction(int level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SetNoiseReduction()");
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea((int)Constants.AreaNo.PARENT);
            if (ivideo != null)
            {
                ExtractionAudioManager.Instance.SetNoiseReduction(ivideo, level);
            }
        }
        /// <summary>
        /// Changes the microphone volume on the parent area's component through the manager. If
        /// there is no component, nothing happens.
        /// </summary>
        public void ChgMicVolume(int level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChgMicVolume()");
            IVideoActiveX ivideo = GetIVideoActiveXOfSpecifiedArea((int)Constants.AreaNo.PARENT);
            if (ivideo != null)
            {
                ExtractionAudioManager.Instance.ChgMicVolume(ivideo, level);
            }
        }

        /// <summary>
        /// 選択枠を移動する
        /// </summary>
        /// <param name="cameraID">表示中の単一カメラ映像をMouseWheelで映像切替する時に選択枠を移動する</param>
        public bool ChangeSelectArea(int cameraID)
        {
            // Finds the index of the first area whose camera ID matches and moves the selection
            // there through ChangeSelectAreaCommon.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChangeSelectArea() cameraID = " + cameraID);
            bool isFound = false;
            int selectPos = 0;
            // The count increases only for entries that do not match, so it ends on the matching
            // index. For example, a match in the third entry gives selectPos 2. With duplicate
            // IDs, the first match wins.
            foreach (AreaInfo info in this._area)
            {
                if (info.imageInfo.cameraID == cameraID)
                {
                    isFound = true;
                    break;
                }
                selectPos++;
            }
            // 一致するカメラID情報がなかったらここで終わり
            if (isFound == false)
            {
                // An unknown camera ID changes nothing and returns false.
                return false;
            }

            // A search-based move is never flagged as a frame-move operation in progress.
            return this.ChangeSelectAreaCommon(selectPos, false);
        }

        /// <summary>
        /// 選択枠を移動する(共通化処理)
        /// </summary>
        /// <param name="selectPos">選択位置</param>
        /// <param name="selectFrameMoveProcessing">selectFrameMoveProcessingの処理中フラグ</param>
        public bool ChangeSelectAreaCommon(int selectPos, bool selectFrameMoveProcessing)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChangeSelectAreaCommon() selectPos = " + selectPos);

            // For _liveIPIndex 1 to 3, the move is refused with false when the parent image count
            // is 16 or fewer. Other index values always continue.
            switch (_liveIPIndex)
            {
                case 1:
                case 2:
                case 3:
                    if (_parentimageCount <= 16)
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }

            // This local copy of the current position is what gets compared. It can be replaced
            // below without changing the field.
            int selectPositon = this._selectPositon;

            // posAfter is overwritten with the requested position before it is used.
            int posAfter = this._selectPositon;

            // カメラ制御は「シーケンス中」かつ「選択枠」非表示で、カメラ制御が無効な場合は復帰する
            if (this._monitor == AsLogicMain.AppType.LiveIPMonitor || this._monitor == AsLogicMain.AppType.LiveIPMonitorTile)
            {
                // On LiveIP monitors, with no visible frame and no sequence, the current position
                // is treated as none, so any real target counts as a change.
                if (this._selectFrame == false && this._sequence == false)
                {
                    selectPositon = Constants.PARAMETER_NULL_INT;
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChangeSelectArea() 別プロセスから選択枠移動");
                }
            }
            else
            {
                // On other monitors, the same rule applies only when GetLiveMonitorOperation is
                // also false.
                if (this._selectFrame == false && this._sequence == false && this.GetLiveMonitorOperation() == false)
                {
                    selectPositon = Constants.PARAMETER_NULL_INT;
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "Area_Click() ライブモニター制御無し");
                }
            }

            posAfter = selectPos;
            // When the position changes, SelectAreaChanging is raised before the field is updated,
            // so handlers still see the old position. The fisheye crop number is then reset to 0.
            if (selectPositon != posAfter)
            {
                if (this.SelectAreaChanging != null)
                {
                    this.SelectAreaChanging.Invoke(this, null);
                }
                this._selectPositon = posAfter;
                this._fishEyeCropNumber = 0;
            }
            // The audio area is reset on every call, even when the position does not change.
            SetAudioArea();
            // The forced-click flag and the frame-move flag are set before AreaClick is raised, so
            // they are in place while the handler runs.
            if (this.AreaClick != null)
            {
                this._isForcedClickFunc = true;
                this._selectFrameMoveProcessing = selectFrameMoveProcessing;
                this.AreaClick.Invoke(this, null);
            }
            // Returns true whenever the index check passes, whether or not the position changed or
            // any handler is attached.
            return true;
        }
    }
}
