/*
 * Decides whether thinning on a displayed 3D fisheye view must be restarted, pushes stored 3D
 * fisheye crop positions to a video control, releases resources, builds the control's timers, and
 * declares the nested structs, enums and delegates used by ImageAreaUC. CheckRestartForThinning
 * calls Check3DControlForThinning to find the 3D control and its current thinning flag. It then
 * calls CheckLiveMonitorForThinning, which uses CheckLiveMonitorHasAreaModeCount, to decide
 * whether thinning is wanted, and reports a restart when the two disagree. These checks share the
 * counters _parentimageCount, _liveMonitorCount and _liveMonitorAreaCount and the dictionary
 * _liveMonitorAreaModeDic, so those must be current before CheckRestartForThinning is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 画像表示領域クラス
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region メソッド

        /// <summary>
        /// 3Dフィッシュアイの座標をVideoActiveXに渡す
        /// </summary>
        /// <param name="ctrlVideo">IVideoActiveX型のコントロールインタフェース</param>
        /// <param name="isSetDBInfo"> camera_registTableの座標情報で_imageEx.SetDisplayStateInfoを呼び出すか</param>
        private void Set3dInfo(IVideoActiveX ctrlVideo, bool isSetDBInfo)
        {
            // 継続機能
            if (_playContinueState)
            {
                // In the continuation state the saved 3D crop position is looked up by this
                // control's camera id in the FishEyeCropPosManager singleton, and null means
                // nothing was saved for that camera.
                FishEyeCropPosDataFor3d cropPos = FishEyeCropPosManager.Instance.GetCropPosFor3d(ctrlVideo.CameraId);
                if (cropPos != null)
                {
                    // Every saved transform, field of view, view mode, camera model and mounting
                    // position is passed together with the camera id, so the control resumes the
                    // saved 3D view. The return keeps the isSetDBInfo branch below from running
                    // afterwards.
                    ctrlVideo.SetDisplayStateInfoPlayContinue(
                        ctrlVideo.CameraId, 
                        cropPos.HorizontalTransform,
                        cropPos.VerticalTransform, 
                        cropPos.HorizontalTransformWall,
                        cropPos.VerticalTransformWall, 
                        cropPos.FieldOfView,
                        cropPos.ViewMode, 
                        cropPos.CameraModel,
                        cropPos.CameraMountingPosition);

                    return;
                }
                else
                {
                    // With no saved position the argument-less SetDisplayStateInfo is called even
                    // when isSetDBInfo is false, so in the continuation state some display state
                    // is always set.
                    ctrlVideo.SetDisplayStateInfo();
                    return;
                }
            }

            // 継続機能以外
            if (isSetDBInfo)
            {
                // Outside the continuation state the display state is set only on request, and
                // otherwise the control is left unchanged.
                ctrlVideo.SetDisplayStateInfo();
            }
        }

        /// <summary>
        /// ライブ画像表示対象カメラ数をチェックする
        /// </summary>
        /// <param name="type">エリアレイアウトタイプ</param>
        /// <returns></returns>
        private bool CheckLiveMonitorForThinning(AreaLayoutType type)
        {
            bool check = false;

            // Japan uses higher area-count thresholds: 25 areas for a single screen, 16 for a
            // three-screen layout A, and 8 once two or more live monitors exist. Other
            // destinations use 7 in both screen cases. Example: _parentimageCount 1,
            // _liveMonitorCount 1, _liveMonitorAreaCount 10 gives false for Japan (needs 25) and
            // true elsewhere (needs 7).
            if (ConstantManager.Destination == ConstantManager.DestinationType.Japan)
            {
                // The three-screen conditions count only when type is A. Each mode condition needs
                // at least two live monitors and any single occurrence of ThreeCMode, OneMode,
                // TwoAMode or TwoBMode in _liveMonitorAreaModeDic. Any _parentimageCount other
                // than 1 or 3 leaves check false.
                if ((_parentimageCount == 1 && _liveMonitorCount >= 1 && _liveMonitorAreaCount >= 25) ||
                    (_parentimageCount == 1 && _liveMonitorCount >= 2 && _liveMonitorAreaCount >= 8) ||
                    (_parentimageCount == 1 && _liveMonitorCount >= 2 && (this.CheckLiveMonitorHasAreaModeCount(AreaModeType.ThreeCMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.OneMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoAMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoBMode, 1))) ||
                    (_parentimageCount == 3 && type == AreaLayoutType.A && _liveMonitorCount >= 1 && _liveMonitorAreaCount >= 16) ||
                    (_parentimageCount == 3 && type == AreaLayoutType.A && _liveMonitorCount >= 2 && _liveMonitorAreaCount >= 8) ||
                    (_parentimageCount == 3 && type == AreaLayoutType.A && _liveMonitorCount >= 2 && (this.CheckLiveMonitorHasAreaModeCount(AreaModeType.ThreeCMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.OneMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoAMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoBMode, 1))))
                {
                    check = true;
                }
            }

            else if ((_parentimageCount == 1 && _liveMonitorCount >= 1 && _liveMonitorAreaCount >= 7) ||
                    (_parentimageCount == 1 && _liveMonitorCount >= 2 && (this.CheckLiveMonitorHasAreaModeCount(AreaModeType.ThreeCMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.OneMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoAMode, 1) ||
                                                                          this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoBMode, 1))) ||
                    (_parentimageCount == 3 && type == AreaLayoutType.A && _liveMonitorCount >= 1 && _liveMonitorAreaCount >= 7) ||
                    (_parentimageCount == 3 && type == AreaLayoutType.A && _liveMonitorCount >= 2 && (this.CheckLiveMonitorHasAreaModeCount(AreaModeType.ThreeCMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.OneMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoAMode, 1) ||
                                                                                                      this.CheckLiveMonitorHasAreaModeCount(AreaModeType.TwoBMode, 1))))
            {
                check = true;
            }

            return check;
        }

        /// <summary>
        /// ライブ画像表示対象カメラ数をチェックする
        /// </summary>
        /// <param name="targetAreaMode">対象となる運用モード</param>
        /// <param name="thresholdAreaMode">対象となる運用モードの閾値</param>
        /// <returns></returns>
        private bool CheckLiveMonitorHasAreaModeCount(AreaModeType targetAreaMode, int thresholdAreaMode)
        {
            // Counts matches across every list in _liveMonitorAreaModeDic, ignores the keys, and
            // counts a repeated mode once per occurrence.
            bool check = false;
            int count = 0;
            foreach (KeyValuePair<int, List<int>> item in _liveMonitorAreaModeDic)
            {
                foreach (int areaMode in item.Value)
                {
                    // Stored ints are cast to AreaModeType and compared by value, so alias members
                    // such as Single or One match OneMode.
                    if (targetAreaMode == (AreaModeType)areaMode)
                    {
                        count++;
                    }
                }
            }
            // Example: threshold 2 with lists {1:[OneMode], 2:[OneMode]} gives count 2 and returns
            // true. An empty dictionary gives count 0, which passes only a threshold of 0 or less.
            if (thresholdAreaMode <= count)
            {
                check = true;
            }

            return check;
        }

        /// <summary>
        /// 3Dが表示されているか＋輝度間引きで使用するdeviceid・cameraidの取得
        /// </summary>
        /// <param name="thinning">輝度情報設定</param>
        /// <param name="equipmentId">device id</param>
        /// <param name="cameraId">camera id</param>
        /// <returns>3D表示ならtrue,非表示ならfalse</returns>
        private bool Check3DControlForThinning(ref bool thinning, ref int equipmentId, ref int cameraId)
        {
            // The ref parameters are written only when a visible 3D control is found, so otherwise
            // the caller's values come back unchanged.
            bool fish3DVisible = false;

            // 画面分割数「1」の場合
            if (_parentimageCount == 1)
            {
                // With a single screen only area 0 exists, and a null control means no 3D view.
                IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(0);
                if (ctrlVideo != null)
                {
                    if (ctrlVideo.Fish3DVisible)
                    {
                        thinning = ctrlVideo.Thinning;
                        equipmentId = ctrlVideo.EquipmentId;
                        cameraId = ctrlVideo.CameraId;

                        fish3DVisible = true;
                    }
                }
            }

            // 画面分割数「3」の場合
            else if (_parentimageCount == 3)
            {
                IVideoActiveX ctrlVideo = null;
                // The three areas are scanned and the first one with layout A decides. The loop
                // breaks there even if that area shows no 3D view, so later areas are never
                // checked. For any other _parentimageCount the result stays false.
                for (int i = 0; i < 3; i++)
                {
                    ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(i);

                    if (ctrlVideo != null && ctrlVideo.LayoutType == AreaLayoutType.A)
                    {
                        if (ctrlVideo.Fish3DVisible)
                        {
                            thinning = ctrlVideo.Thinning;
                            equipmentId = ctrlVideo.EquipmentId;
                            cameraId = ctrlVideo.CameraId;

                            fish3DVisible = true;
                        }
                        break;
                    }
                }
            }

            return fish3DVisible;
        }

        /// <summary>
        /// 輝度間引きの再設定の有無をチェックする
        /// </summary>
        /// <param name="equipmentId">device id</param>
        /// <param name="cameraId">camera id</param>
        /// <returns>true/false</returns>
        public bool CheckRestartForThinning(ref int equipmentId, ref int cameraId)
        {
            // Starts as false and is overwritten with the control's current thinning flag only
            // when a 3D view is found.
            bool thinning = false;

            // equipmentId and cameraId reach the caller through ref and are filled only when the
            // 3D view is visible.
            bool fish3dVisible = Check3DControlForThinning(ref thinning, ref equipmentId, ref cameraId);

            bool restart = false;

            // Nothing is restarted unless a 3D view is shown and the ThinningDuringHighLoad
            // setting equals exactly 1.
            if (fish3dVisible && SettingData.Instance.ThinningDuringHighLoad == 1) // 輝度間引きの設定が有効な場合
            {
                // Layout A is always passed. It matters only for the three-screen conditions,
                // where the control found by Check3DControlForThinning is the layout A one.
                bool lmThinning = CheckLiveMonitorForThinning(AreaLayoutType.A);

                // restart is true exactly when the wanted state differs from the control's current
                // flag. Example: lmThinning true and thinning false means thinning must be
                // switched on. Both true or both false means no restart.
                if (lmThinning && !thinning)
                {
                    restart = true;
                }
                else if (!lmThinning & thinning)
                {
                    restart = true;
                }
            }

            return restart;
        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The mutex and _screenComponent are released only inside this branch, so they are
            // released only when disposing is true and components was created.
            if (disposing && (components != null))
            {
                components.Dispose();

                if (_shareMemMutex != null)
                {
                    // Close releases the mutex handle held by this control.
                    _shareMemMutex.Close();
                }

                if (_screenComponent != null)
                {
                    _screenComponent.Dispose();
                }
            }
            // The base class is disposed on every path, including finalizer calls where disposing
            // is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrInfoBarRenew = new System.Windows.Forms.Timer(this.components);
            this.tmrMarkerOff = new System.Windows.Forms.Timer(this.components);
            this.tmrFishEyePTZ = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrInfoBarRenew
            // 
            this.tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            this.tmrInfoBarRenew.Tick += new System.EventHandler(this.tmrInfoBarRenew_Tick);
            // 
            // tmrMarkerOff
            // 
            this.tmrMarkerOff.Interval = DEFAULT_FACE_TRACK_DURATION;
            this.tmrMarkerOff.Tick += new System.EventHandler(this.tmrMarkerOff_Tick);
            // 
            // tmrFishEyePTZ
            // 
            this.tmrFishEyePTZ.Interval = 1000;
            this.tmrFishEyePTZ.Tick += new System.EventHandler(this.tmrFishEyePTZ_Tick);
            // 
            // ImageAreaUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Name = "ImageAreaUC";
            this.Size = new System.Drawing.Size(137, 125);
            this.Load += new System.EventHandler(this.ImageAreaUC_Load);
            this.Resize += new System.EventHandler(this.ImageAreaUC_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        #region 構造体・列挙定義

        /// <summary>
        /// 追加情報格納用構造体
        /// </summary>
        public struct AdditionImageInfo
        {
            /// <summary>
            /// Holds the alarm event name shown as extra information for an image.
            /// </summary>
            public string alarmMessage;      // アラームイベント名
        }

        /// <summary>
        /// アラームランプ用構造体
        /// </summary>
        public struct AlarmFrameInfo
        {
            /// <summary>点灯色</summary>
            public uint color;

            /// <summary>状態</summary>
            public bool effect;
        }

        /// <summary>
        /// 映像表示領域情報格納用構造体
        /// </summary>
        public struct AreaInfo
        {
            /// <summary>
            /// The area's size and top-left position are stored as ints.
            /// </summary>
            public int width;          // 映像領域の幅
            public int height;         // 映像領域の高さ
            public int locationX;      // 映像領域の左上X座標
            public int locationY;      // 映像領域の左上Y座標
            /// <summary>
            /// ImageInfo is a struct, so it is embedded by value and changing a copied AreaInfo
            /// leaves the original's image data unchanged.
            /// </summary>
            public ImageInfo imageInfo;     //映像情報
        }

        /// <summary>
        /// エリア表示モードタイプ
        /// </summary>
        public enum AreaModeType
        {
            /// <summary>1分割モード</summary>
            OneMode,
            /// <summary>4分割Aモード</summary>
            FourAMode,
            /// <summary>4分割Bモード</summary>
            FourBMode,
            /// <summary>4分割Cモード</summary>
            FourCMode,
            /// <summary>4分割Dモード</summary>
            FourDMode,
            /// <summary>5分割Aモード</summary>
            FiveAMode,
            /// <summary>6分割Aモード</summary>
            SixAMode,
            /// <summary>6分割Bモード</summary>
            SixBMode,
            /// <summary>6分割Cモード</summary>
            SixCMode,
            /// <summary>8分割Aモード</summary>
            EightAMode,
            /// <summary>8分割Bモード</summary>
            EightBMode,
            /// <summary>8分割Cモード</summary>
            EightCMode,
            /// <summary>9分割モード</summary>
            NineMode,
            /// <summary>9分割広域モード</summary>
            NineEtcMode,
            /// <summary>12分割Aモード</summary>
            TwelveAMode,
            /// <summary>12分割Bモード</summary>
            TwelveBMode,
            /// <summary>13分割Aモード</summary>
            ThirteenAMode,
            /// <summary>13分割Bモード</summary>
            ThirteenBMode,
            /// <summary>16分割モード</summary>
            SixteenMode,
            /// <summary>25分割モード</summary>
            TwentyFiveMode,
            /// <summary>36分割モード</summary>
            ThirtySixMode,
            /// <summary>49分割モード</summary>
            FortyNineMode,
            /// <summary>64分割モード</summary>
            SixtyFourMode,
            /// <summary>25分割Pモード</summary>
            TwentyFivePMode,
            /// <summary>36分割Pモード</summary>
            ThirtySixPMode,
            /// <summary>49分割Pモード</summary>
            FortyNinePMode,
            /// <summary>64分割Pモード</summary>
            SixtyFourPMode,
            /// <summary>非常モード</summary>
            HimaMode,
            /// <summary>3分割Aモード</summary>
            ThreeAMode,
            /// <summary>3分割Bモード</summary>
            ThreeBMode,
            /// <summary>7分割モード</summary>
            SevenMode,
            /// <summary>10分割モード</summary>
            TenMode,
            /// <summary>13分割民間モード</summary>
            ThirteenMode,
            /// <summary>2分割Aモード</summary>
            TwoAMode,
            /// <summary>2分割Bモード</summary>
            TwoBMode,
            /// <summary>3分割Cモード</summary>
            ThreeCMode,
            /// <summary>4分割モード</summary>
            FourMode,
            /// <summary>4分割Eモード</summary>
            FourEMode,
            /// <summary>4分割Mモード</summary>
            FourMMode,
            /// <summary>5分割モード</summary>
            FiveMode,
            /// <summary>6分割モード</summary>
            SixMode,
            /// <summary>7分割Aモード</summary>
            SevenAMode,
            /// <summary>ini本登録ファイルの定義適用</summary>
            INI,
            /// <summary>
            /// Members after INI are aliases. A member with no initializer takes the previous value
            /// plus one, so Eight is EightAMode (9) and Eighteen becomes 10, the same value as
            /// EightBMode. In the same way Full and FullArea equal FourMMode (38) and Twelve,
            /// Normal and NormalMode all equal TwelveAMode (14). Casting an int back, as
            /// CheckLiveMonitorHasAreaModeCount does, cannot tell these names apart.
            /// </summary>
            Eight = EightAMode,
            Eighteen,
            Eleven,
            Fifteen,
            Five = FiveAMode,
            Four = FourMode,
            Fourteen,
            Full,
            FullArea = Full,
            Nine = NineMode,
            Nineteen,
            Normal,
            NormalMode = Normal,
            One = OneMode,
            Seven = SevenMode,
            Seventeen,
            Single = OneMode,
            Six = SixAMode,
            Sixteen = SixteenMode,
            Ten = TenMode,
            Thirteen = ThirteenMode,
            Three = ThreeAMode,
            Twelve = TwelveAMode,
            Twenty,
            TwentyFive = TwentyFiveMode,
            TwentySevern,
            TwentySix,
            Two = TwoAMode,
        }

        /// <summary>
        /// 映像表示領域位置タイプ
        /// </summary>
        public enum AreaPositionType
        {
            /// <summary>左寄せ</summary>
            Left,
            /// <summary>中央寄せ</summary>
            Center,
            /// <summary>右寄せ</summary>
            Right
        }

        /// <summary>
        /// カメララベルテキスト表示位置
        /// </summary>
        public enum CameraTextPositionType
        {
            /// <summary>左上</summary>
            TopLeft,
            /// <summary>上中央</summary>
            TopCenter,
            /// <summary>右上</summary>
            TopRight,
            /// <summary>左下</summary>
            BottomLeft,
            /// <summary>下中央</summary>
            BottomCenter,
            /// <summary>右下</summary>
            BottomRight
        }

        /// <summary>
        /// 魚眼切り出しサイズ指定
        /// </summary>
        public enum FishEyeCropSizeIndex1
        {
            /// <summary>320×240</summary>
            Size320,
            /// <summary>640×480</summary>
            Size640,
            /// <summary>1280×960</summary>
            Size1280,
            /// <summary>2048×1536</summary>
            Size2048
        }

        /// <summary>
        /// 魚眼切り出しサイズ指定
        /// </summary>
        public enum FishEyeCropSizeIndex2
        {
            /// <summary>横</summary>
            Width,
            /// <summary>縦</summary>
            Height
        }

        /// <summary>
        /// 魚眼デコードモードタイプ
        /// </summary>
        public enum FishEyeDecodeModeType
        {
            /// <summary>魚眼</summary>
            FishEye,
            /// <summary>魚眼切り出し1画面</summary>
            FishEyeCrop1,
            /// <summary>魚眼切り出し4画面</summary>
            FishEyeCrop4,
            /// <summary>魚眼切り出しパノラマ</summary>
            FishEyeCropPanorama,
            /// <summary>魚眼切り出しダブルパノラマ</summary>
            FishEyeCropDoublePanorama,
            /// <summary>その他</summary>
            Other,
            /// <summary>
            /// FishEyeNone follows Other and so has value 6, and None is the same value.
            /// </summary>
            FishEyeNone,
            None = FishEyeNone,
        }

        /// <summary>
        /// 魚眼設置スタイルタイプ
        /// </summary>
        public enum FishEyeInstallationStyleType
        {
            /// <summary>天井</summary>
            Ceiling,
            /// <summary>壁</summary>
            Wall,
            /// <summary>デスクトップ</summary>
            Desktop,
            /// <summary>その他</summary>
            Other
        }

        /// <summary>
        /// 魚眼受信モードタイプ
        /// </summary>
        public enum FishEyeReceiveModeType
        {
            /// <summary>魚眼</summary>
            FishEye,
            /// <summary>魚眼切り出し1</summary>
            FishEyeCrop1,
            /// <summary>魚眼切り出し4</summary>
            FishEyeCrop4,
            /// <summary>パノラマ</summary>
            Panorama,
            /// <summary>パノラマW</summary>
            PanoramaW,
            /// <summary>その他</summary>
            Other,
            DWARP,
            Decode,
            /// <summary>
            /// After the FISHEYE alias, numbering restarts from FishEye (0). FishEyeCrop equals
            /// FishEyeCrop1 (1), FishEyeDecode equals FishEyeCrop4 (2), and FishEyeNormal equals
            /// Other (5). Counting on in the same way, FishEyeW1 matches DWARP (6) and Live matches
            /// Decode (7).
            /// </summary>
            FISHEYE = FishEye,
            FishEyeCrop,
            FishEyeDecode,
            FishEyeImage,
            FishEyeNone,
            FishEyeNormal,
            FishEyeW1,
            Live,
            Normal,
            Off,
            ReceiveFishEyeData,
            SmoothMove,
        }

        /// <summary>
        /// 映像情報格納用構造体
        /// </summary>
        public struct ImageInfo
        {
            public int equipmentID;         // デバイスＩＤ
            public string equipmentName;    // デバイス名
            public int equipmentType;       // デバイスタイプ
            public int cameraID;            // カメラＩＤ
            public int cameraCH;            // カメラＣＨ
            public string cameraName;       // カメラ名
            public string type;             // タイプ
            public string iconType;         // 各カテゴリーのアイコンタイプ
            public int getTarget;           // 映像取得先ビットマップ
            public int streamType;		    // ストリームタイプ
            /// <summary>
            /// Being a struct field, the extra information is copied together with every copy of
            /// ImageInfo.
            /// </summary>
            public AdditionImageInfo additionImageInfo;

            // ライブ画像か
            public bool isLive;
        }

        /// <summary>
        /// パン・チルト方向タイプ
        /// </summary>
        public enum PanTiltType
        {
            /// <summary>上</summary>
            Up,
            /// <summary>右上</summary>
            RightUp,
            /// <summary>右</summary>
            Right,
            /// <summary>右下</summary>
            RightDown,
            /// <summary>下</summary>
            Down,
            /// <summary>左下</summary>
            LeftDown,
            /// <summary>左</summary>
            Left,
            /// <summary>左上</summary>
            LeftUp,
            /// <summary>指定なし</summary>
            Non
        }

        /// <summary>
        /// 再生モードタイプ
        /// </summary>
        public enum PlayMode
        {
            /// <summary>再生</summary>
            Play,
            /// <summary>SD再生</summary>
            SDPlay
        }

        /// <summary>
        /// 再生コマンド
        /// </summary>
        private enum PlayCommand
        {
            /// <summary>画像再生開始</summary>
            StartPlay,
            /// <summary>画像再生停止</summary>
            StopPlay,
            /// <summary>画像逆方向再生開始</summary>
            BackPlay,
            /// <summary>高速再生</summary>
            FastPlay,
            /// <summary>高速逆方向再生</summary>
            BackFastPlay,
            /// <summary>早送り</summary>
            Skip,
            /// <summary>巻き戻し</summary>
            BackSkip,
            /// <summary>コマ送り</summary>
            FramePlay,
            /// <summary>コマ戻し</summary>
            BackFramePlay,
            /// <summary>ジャンプ</summary>
            Jump,
            /// <summary>バックジャンプ</summary>
            BackJump,
            /// <summary>画像再生一時停止</summary>
            Pause,
            /// <summary>最終再生位置から再生</summary>
            GoToLast,
            /// <summary>再生開始時刻指定再生</summary>
            GoToDate,
            /// <summary>緊急再生開始</summary>
            StartRecoveryPlay
        }

        /// <summary>
        /// 再生状態タイプ
        /// </summary>
        public enum PlayStateType
        {
            /// <summary>LIVE再生状態</summary>
            Live,
            /// <summary>FILE再生状態</summary>
            Play,
            /// <summary>SDCARD再生状態</summary>
            PlaySD,
            /// <summary> シーケンスライブ状態 </summary>
            SequenceLive,
            /// <summary>
            /// PlayLive continues after SequenceLive with value 4, followed by STOPPING (5) and
            /// Stop (6). Playing and None share Live's value 0, so a state of None compares equal
            /// to Live.
            /// </summary>
            PlayLive,
            STOPPING,
            Stop,
            LIVE = Live,
            PLAY = Play,
            Playing = Live,
            /// <summary>再生していない（ライブ）</summary>
            None = Live,
        }

        /// <summary>
        /// 画像表示共有メモリ用構造体
        /// </summary>
        public struct SharedMemUIDInfo
        {
            /// <summary>
            /// Pairs a device ID with its UID for the image-display shared memory.
            /// </summary>
            public int equipmentID;     // デバイスID
            public int UID;             // UID
        }

        // IK-WD700L用
        public enum StandbyAction
        {
            /// <summary>待機停止</summary>
            Stop,
            /// <summary>待機開始</summary>
            Start
        }

        // IK-WD700L用
        public enum WiperCtrlType
        {
            /// <summary>連続ハイ</summary>
            ContinuousHigh,
            /// <summary>連続ロー</summary>
            ContinuousLow,
            /// <summary>１往復のワイプ＆ストップ</summary>
            OneShot,
            /// <summary>洗浄液付きワイプ＆ストップ</summary>
            WithWasher
        }

        #endregion

        #region コールバック

        /// <summary>
        /// Receives a single object argument and returns nothing.
        /// </summary>
        public delegate void BlackImageDelegate(object o);
        /// <summary>移動検出範囲領域変更 </summary>
        public delegate void AreaDragAndZoomDelegate(DragAndZoomInfo info);
        /// <summary>固定エリア方向領域変更 </summary>
        public delegate void FixedAreaDragAndZoomDelegate(DragAndZoomInfo info);
        /// <summary>分割数変更 </summary>
        public delegate void NumberOfAreaChange(AreaModeType areMode);

        #endregion

        #region Delegateメソッド

        delegate void AreaDoubleClickDelegate(object sender, EventArgs e);
        /// <summary>
        /// Both private delegates take an area number and return that area's VideoImage.
        /// </summary>
        private delegate VideoImage DelegateGetVideoImage(int areaNo);
        private delegate VideoImage DelegateGetVideoDecodeImage(int areaNo);

        #endregion

        #region インターフェース

        /// <summary>
        /// 領域切り出し情報格納用構造体
        /// </summary>
        public struct DragAndZoomInfo
        {
            public int sx;

            public int sy;

            public int ex;

            public int ey;
        }
        #endregion

        /// <summary>
        /// 時間帯情報構造体  (For iPad)
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// The three fields are set only by the constructor and exposed through getter-only
            /// properties, so an instance does not change after construction.
            /// default(timeZoneInfoItem) yields 0 and null strings.
            /// </summary>
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            /// <summary>
            /// value1 becomes the registration index, value2 the time zone ID and value3 the name
            /// resource ID, in that order.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                this.registIdx = value1;
                this.timeZoneID = value2;
                this.timeZoneNameResID = value3;
            }

            public int RegistIdx { get { return registIdx; } }

            public string TimeZoneID { get { return timeZoneID; } }

            public string TimeZoneNameResID { get { return timeZoneNameResID; } }
        }
    }
}
