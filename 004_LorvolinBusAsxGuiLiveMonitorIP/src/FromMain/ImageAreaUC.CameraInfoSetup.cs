using System;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain {
    /// <summary>
    /// 画像エリアのサイズと数から切り分けを行うクラス
    /// 切り分けられた画像エリアを番号で指示し表示・取得が可能
    /// </summary>
    public partial class ImageAreaUC : UserControl {

        /// <summary>
        /// カメラ情報設定(監視用)
        /// 
        /// SetCameraInfoを参照すること。
        /// </summary>
        /// <param name="areaModeIP">areaModeで指定する画像エリア数、並び方</param>
        /// <param name="imageInfo">その他の映像情報</param>
        private void SetIPCameraInfo(AreaModeType areaModeIP, ImageInfo[] imageInfo) {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo()");
            //パラメータ指定数取得
            int areaSize = 0;
            // Gives the number of images each mode needs. Modes not listed, such as EightAMode,
            // HimaMode, ThirteenAMode and ThirteenBMode, leave it at 0.
            switch (areaModeIP) {
                case AreaModeType.OneMode:
                    areaSize = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    areaSize = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                    areaSize = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    areaSize = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    areaSize = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    areaSize = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    areaSize = 12;
                    break;
                case AreaModeType.SixteenMode:
                    areaSize = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    areaSize = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    areaSize = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    areaSize = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    areaSize = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    areaSize = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    areaSize = 7;
                    break;
                case AreaModeType.TenMode:
                    areaSize = 10;
                    break;
                case AreaModeType.ThirteenMode:
                    areaSize = 13;
                    break;
                default:
                    break;
            }

            //パラメータチェック
            if (imageInfo.Length != areaSize) {
                // A count mismatch, including a mode left at 0 above, ignores the whole call, so
                // no area is half assigned.
                return;
            }

            // screenNoList maps the n-th image to its area number. The loops below index imageInfo
            // by position, so the list must not be longer than imageInfo.
            int setSceneMode = GetScreenCount(areaSize, areaModeIP);
            // エリアごとに配置されている画像処理部番号リストを取得
            int[] screenNoList = _screenComponent.GetAreaNo(setSceneMode);
            // This cursor is only used by the 25, 36 and 49 walks.
            int screenIndex = 0;
            // Modes that share a layout take area numbers from GetAreaNo. The others use fixed
            // numbers on a grid eight slots wide.
            switch (areaModeIP) {
                //------------------------------------------------------------------------
                case AreaModeType.OneMode:
                    // カメラ指定位置保存
                    _selectPositon = 0;
                    // カメラ指定
                    SetCameraInfo(imageInfo[0], 0);
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.FiveAMode:
                // 指定なしfromBlackLabel
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                case AreaModeType.FiveMode:
                case AreaModeType.SixMode:
                case AreaModeType.SevenAMode:
                    // The n-th image goes to the n-th area returned by GetAreaNo.
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                    // imageInfo順
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.SixAMode:
                    // Two columns by three rows on the 8-wide numbering: 0-1, 8-9 and 16-17.
                    SetCameraInfo(imageInfo[0], 0);
                    SetCameraInfo(imageInfo[1], 1);
                    SetCameraInfo(imageInfo[2], 8);
                    SetCameraInfo(imageInfo[3], 9);
                    SetCameraInfo(imageInfo[4], 16);
                    SetCameraInfo(imageInfo[5], 17);
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    // 指定なし
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.TwelveAMode:
                    // Three columns by four rows: 0-2, 8-10, 16-18 and 24-26.
                    SetCameraInfo(imageInfo[0], 0);
                    SetCameraInfo(imageInfo[1], 1);
                    SetCameraInfo(imageInfo[2], 2);
                    SetCameraInfo(imageInfo[3], 8);
                    SetCameraInfo(imageInfo[4], 9);
                    SetCameraInfo(imageInfo[5], 10);
                    SetCameraInfo(imageInfo[6], 16);
                    SetCameraInfo(imageInfo[7], 17);
                    SetCameraInfo(imageInfo[8], 18);
                    SetCameraInfo(imageInfo[9], 24);
                    SetCameraInfo(imageInfo[10], 25);
                    SetCameraInfo(imageInfo[11], 26);
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.TwelveBMode:
                    // 上段左、上段中左、上段中右、上段右、中段左、中段中左、中段中右、中段右、下段左、下段中左、下段中右、下段右の順
                    SetCameraInfo(imageInfo[0], 0);
                    // Same stride of 8, with rows starting at 0, 8 and 16, four areas each.
                    SetCameraInfo(imageInfo[1], 1);
                    SetCameraInfo(imageInfo[2], 2);
                    SetCameraInfo(imageInfo[3], 3);
                    SetCameraInfo(imageInfo[4], 8);
                    SetCameraInfo(imageInfo[5], 9);
                    SetCameraInfo(imageInfo[6], 10);
                    SetCameraInfo(imageInfo[7], 11);
                    SetCameraInfo(imageInfo[8], 16);
                    SetCameraInfo(imageInfo[9], 17);
                    SetCameraInfo(imageInfo[10], 18);
                    SetCameraInfo(imageInfo[11], 19);
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.SixteenMode:
                    // 上段左、上段中左、上段中右、上段右、二段目左、二段目中左、二段目中右、二段目右、三段目左、三段目中左、三段目中右、三段目右、下段左、下段中左、下段中右、下段右の順
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.TwentyFiveMode:
                    // Walks a 5×5 block on the 8-wide numbering. At 5, 13, 21 and 29 the cursor
                    // skips 3 slots to the next row, so image 5 goes to area 8 and image 24 to
                    // area 36.
                    int areaNo = 0;
                    while (areaNo < areaSize) {
                        // Reset on every pass, so each jump is exactly the fixed amount and never
                        // accumulates.
                        int blackLabelCount = 0;
                        switch (screenIndex) {
                            case 5:
                            case 13:
                            case 21:
                            case 29:
                                blackLabelCount = blackLabelCount + 3;
                                screenIndex = screenIndex + blackLabelCount;
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                            default:
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                        }
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.ThirtySixMode:
                    // Walks a 6×6 block. At 6, 14, 22, 30 and 38 the cursor skips 2 slots, so
                    // image 6 goes to area 8 and image 35 to area 45.
                    areaNo = 0;
                    while (areaNo < areaSize) {
                        int blackLabelCount = 0;
                        switch (screenIndex) {
                            case 6:
                            case 14:
                            case 22:
                            case 30:
                            case 38:
                                blackLabelCount = blackLabelCount + 2;
                                screenIndex = screenIndex + blackLabelCount;
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                            default:
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                        }
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.FortyNineMode:
                    // Walks a 7×7 block. At 7, 15, 23, 31, 39 and 47 the cursor skips one slot, so
                    // image 7 goes to area 8 and image 48 to area 54.
                    areaNo = 0;
                    while (areaNo < areaSize) {
                        int blackLabelCount = 0;
                        switch (screenIndex) {
                            case 7:
                            case 15:
                            case 23:
                            case 31:
                            case 39:
                            case 47:
                                blackLabelCount = blackLabelCount + 1;
                                screenIndex = screenIndex + blackLabelCount;
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                            default:
                                SetCameraInfo(imageInfo[areaNo], screenIndex);
                                areaNo++;
                                screenIndex++;
                                break;
                        }
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.SixtyFourMode:
                    // Fills the full 8×8 numbering, areas 0-63, directly without GetAreaNo.
                    for (int count = 0; count < areaSize; count++) {
                        SetCameraInfo(imageInfo[count], count);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.ThreeAMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.ThreeBMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.ThreeCMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.SevenMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.TenMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                case AreaModeType.ThirteenMode:
                    for (int count = 0; count < screenNoList.Length; count++) {
                        SetCameraInfo(imageInfo[count], screenNoList[count]);
                    }
                    break;
                //------------------------------------------------------------------------
                default:
                    // Every mode counted above has a case here, so this is reached only with
                    // areaSize 0 and an empty imageInfo.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo() ERROR");
                    return;
            }
        }

        /// <summary>
        /// カメラ情報設定
        /// 
        /// 「シーン」一つの「映像」に割り付ける。
        /// </summary>
        /// <param name="imageInfo">その他の映像情報</param>
        /// <param name="areaNo">1シーンの番号</param>
        private void SetCameraInfo(ImageInfo imageInfo, int areaNo) {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "SetCameraInfo() area=" + areaNo.ToString("d"));
            // A cameraID of 0 marks an empty area, so no lookup is made.
            if (imageInfo.cameraID != 0) {
                // カメラIDが存在するとき
                CameraModel cameraInfo = null;
                // カメラ詳細情報取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraInfo) == 0) {
                    // Only a successful lookup (return 0) updates getTarget. Otherwise the
                    // incoming value is kept.
                    imageInfo.getTarget = cameraInfo.GetTarget;
                }
            }
            // areaNo indexes _area directly, so it must be below _area.Length, which is at least
            // 64 for SixtyFourMode.
            _area[areaNo].imageInfo = imageInfo;
        }

        /// <summary>
        /// 同カメラ情報初期化
        /// 
        /// 同カメラの映像を複数表示している場合、areaNo以外の領域を初期化し、
        /// areaNoの領域は更新しない。
        /// </summary>
        /// <param name="imageInfo">その他の映像情報</param>
        /// <param name="areaNo">1シーンの番号</param>
        private bool InitSameCameraInfoForSequenceSpeedup(ImageInfo imageInfo, int areaNo) {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "InitSameCameraInfoForSequenceSpeedup() area=" + areaNo.ToString("d"));
            bool sameSpeedUp = false;
            for (int i = 0; i < _area.Length; i++) {
                // An area matches only when equipment, camera and channel are all equal.
                if (_area[i].imageInfo.equipmentID == imageInfo.equipmentID && _area[i].imageInfo.cameraID == imageInfo.cameraID &&
                    _area[i].imageInfo.cameraCH == imageInfo.cameraCH) {
                    if (i == areaNo) {

                        // 同じカメラ映像があっても最後の引数と一致する場所は尊重（その部分「だけ」起動することを保証する）
                        sameSpeedUp = true;
                    } else {

                        // 場所をまたがっていたら、向こうを再接続対象から外す。所属なしの枠として再利用させる。
                        _area[i].imageInfo.cameraID = 0;
                        _area[i].imageInfo.cameraCH = 0;
                        _area[i].imageInfo.cameraName = "";
                        _area[i].imageInfo.equipmentID = 0;
                        _area[i].imageInfo.equipmentName = "";
                        _area[i].imageInfo.equipmentType = 0;
                        _area[i].imageInfo.type = "";
                        _area[i].imageInfo.additionImageInfo.alarmMessage = "";
                        _area[i].imageInfo.iconType = "";
                        _area[i].imageInfo.getTarget = 0;

                        // The duplicate's info is blanked first, then its video is removed with
                        // NOT_CONNECT and its info bar is reset.
                        DeleteVideoCtr(i, NetworkErrorStatus.NOT_CONNECT);
                        InitInfoBar(i);
                    }
                }
            }
            // True only when areaNo itself already shows this camera.
            return sameSpeedUp;
        }

        /// <summary>
        /// 全映像情報初期化
        /// </summary>
        private void ClearAllImageInfo() {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "ClearAllImageInfo()");
            // Blanks the same fields as the duplicate reset, but leaves video controls and info
            // bars alone.
            for (int i = 0; i < _area.Length; i++) {
                _area[i].imageInfo.cameraCH = 0;
                _area[i].imageInfo.cameraID = 0;
                _area[i].imageInfo.cameraName = "";
                _area[i].imageInfo.equipmentID = 0;
                _area[i].imageInfo.equipmentName = "";
                _area[i].imageInfo.equipmentType = 0;
                _area[i].imageInfo.type = "";
                _area[i].imageInfo.additionImageInfo.alarmMessage = "";
                _area[i].imageInfo.iconType = "";
                _area[i].imageInfo.getTarget = 0;
            }
        }

        /// <summary>
        /// アラーム再開始時刻取得
        /// </summary>
        /// <returns></returns>
        private AsDateTime GetAlarmRestartTime() {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "GetAlarmRestartTime()");
            // There is no restart time while stopping.
            if (_playState == PlayStateType.STOPPING) {
                return null;
            }

            AsDateTime minAsDateTime = null;
            // Only video controls inside the CTRNAME_PANEL container are considered.
            foreach (Control c in this.Controls) {
                if (c.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control v in c.Controls) {

                        IVideoActiveX video = v as IVideoActiveX;
                        if (video == null) {
                            continue;
                        }
                        AsDateTime frameDate = video.FrameDate;
                        // A null first date is replaced by the next one seen. Null comes back only
                        // when no video has a frame date.
                        if (minAsDateTime == null) {
                            minAsDateTime = frameDate;
                        } else if (frameDate != null && frameDate.LocalTime < minAsDateTime.LocalTime) {
                            minAsDateTime = frameDate;
                        }
                    }
                }
            }
            return minAsDateTime;
        }

        /// <summary>
        /// Mode変更時に情報を更新する
        /// </summary>
        private void ChangesAreaMode() {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "ChangesAreaMode()");
            // Unlike SetIPCameraInfo, this switch also sizes EightA-C (8), ThirteenA/B (13) and
            // HimaMode (20).
            switch (_areaMode) {
                case AreaModeType.OneMode:
                    _imageCount = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    _imageCount = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                    _imageCount = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    _imageCount = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    _imageCount = 6;
                    break;
                case AreaModeType.EightAMode:
                case AreaModeType.EightBMode:
                case AreaModeType.EightCMode:
                    _imageCount = 8;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    _imageCount = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    _imageCount = 12;
                    break;
                // fromBlackLabel
                case AreaModeType.ThirteenAMode:
                case AreaModeType.ThirteenBMode:
                    _imageCount = 13;
                    break;
                // fromBlackLabel
                case AreaModeType.SixteenMode:
                    _imageCount = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    _imageCount = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    _imageCount = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    _imageCount = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    _imageCount = 64;
                    break;
                // fromBlackLabel
                case AreaModeType.HimaMode:
                    _imageCount = 20;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    _imageCount = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    _imageCount = 7;
                    break;
                case AreaModeType.TenMode:
                    _imageCount = 10;
                    break;
                case AreaModeType.ThirteenMode:
                    _imageCount = 13;
                    break;
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Normal, "ChangesAreaMode() ERROR");
                    // An unknown mode falls back to a single image instead of failing.
                    _imageCount = 1;
                    break;
            }
            // アラーム枠をクリア
            ClearAlarmFrame();
            // 選択枠位置を調整
            AdjustsSelectFaramPosition();
            // 各画像出力部分を削除
            DeleteAllImageArea();
            // 情報バーのテキストと画像を削除
            ClearInfoBar();
            // 各領域のサイズ、位置を算出
            CalculateAreaSizeAndPosition();
            // 並び順を変更
            ArrangesArea();
            SetAudioArea();
            // Listeners get AreaModeChange only after the areas have been cleared, rebuilt,
            // arranged and the audio area set.
            if (AreaModeChange != null) {
                AreaModeChange(_areaMode);
            }
        }

        /// <summary>
        /// 情報バーをクリアする
        /// </summary>
        private void ClearInfoBar() {
            // Only the text and icon are cleared. The bars themselves stay in place.
            foreach (Control c in this.Controls) {
                if (c.Name.Equals(CTRNAME_PANEL)) {
                    foreach (Control v in c.Controls) {
                        // Info bars are recognised by control name and cast directly.
                        if (v.Name.Equals(CTRNAME_INFO)) {
                            ImageInformationBar iib = (ImageInformationBar)v;
                            iib.TextAreaA = "";
                            iib.TextAreaB = "";
                            iib.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                    }
                }
            }
        }
    }
}
