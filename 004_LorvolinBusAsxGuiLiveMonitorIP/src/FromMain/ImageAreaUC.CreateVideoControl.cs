/*
 * Builds, configures and places the video player control for one cell of the image area, and
 * decides during sequence switching whether a cell's existing player can be kept.
 * CreateActiveXForSequenceSpeedup finds the cell's panel by name and tag. It then either rebinds
 * the player already inside that panel to the new equipment and camera, or detaches and disposes
 * that player and calls CreateAddVideoControl to build a fresh one. CreateAddVideoControl reads
 * display settings held in fields of this partial class, such as _area, _areaMode, _monitor and
 * the title and frame settings, applies them to a new player, and sizes it inside the container.
 * It ends by starting PC-MOR handling. IsSameActiveX compares the icon types of the old and new
 * equipment and gates reuse.
 */
using System;
using ASM970.Lib.VIApi;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Linq;
using ASM970.Lib.EvApi;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像表示エリアUC
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 1画面エリア作成
        /// </summary>
        private int CreateAddVideoControl(Control ctr, int cellNo, int streamtype)
        {
            // Returns the result of StartPCMOR for the new player. The player is created through
            // EquipmentManager for the equipment, camera and type stored in _area[cellNo], so
            // cellNo must be a valid index into _area. Every setting is applied before the control
            // is added to ctr. The event handlers registered here are the same set that
            // CreateActiveXForSequenceSpeedup removes before disposal, so a handler added here
            // needs a matching removal there.
            APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateAddVideoControl() area=" + cellNo.ToString());

            //デュアルエンコード対応の判定
            bool useDewarpControl = CheckDewarpControlUsedConditions(cellNo);

            // useDewarpControl is passed into creation and is used again below as one of the three
            // conditions for thinning.
            IVideoActiveX activeX = EquipmentManager.Instance.NewVideoActiveX(_area[cellNo].imageInfo.equipmentID, _area[cellNo].imageInfo.cameraID, _area[cellNo].imageInfo.type, useDewarpControl);

            // アスペクト比の指定方法の変更　TransAS20111115003
            AreaQuoridorType axQuoridorType = GetAreaAspectRatioType(_areaMode, cellNo);

            // Aspect ratio and layout type both come from the current area mode and the cell
            // number, so the same cell can get different values after a mode change.
            activeX.QuoridorType = axQuoridorType;

            // レイアウトの指定方法の変更
            AreaLayoutType axLayoutType = GetAreaLayoutType(_areaMode, cellNo);

            activeX.LayoutType = axLayoutType;

            Control axHost;
            Control userControl;
            int axHostWidth = 0;
            int axHostHeight = 0;
            int pointX = 0;
            int pointY = 0;

            // レートの切り分けОКTransAS20110803012
            double cellWidthForRate = 0;
            double cellHeightForRate = 0;
            // cellRateForRate is the cell's pixel area divided by the image area size returned
            // here. For example, a 640x480 cell in an area sized 1280x960 gives 307200 / 1228800 =
            // 0.25, and that ratio picks the rate band below.
            double cellSizeForRate = GetImageAreaSize(out cellWidthForRate, out cellHeightForRate);
            double cellRateForRate = ((double)_area[cellNo].width * (double)_area[cellNo].height) / cellSizeForRate;
            OperationDataModel.EquipmentModel equipmentModel = GetEquipmentModel(activeX.EquipmentId);
            // Equipment that passes the four-stream capability check uses four bands; other
            // equipment uses two. Each band excludes its lower bound and includes its upper bound.
            // A ratio exactly equal to 1 / AUTO_THRESHOLD_4STREAM_2 therefore gets Half, not Full.
            if (CapabilityInfoCommon.Check4StreamFunction(equipmentModel.DispCatalogName, equipmentModel.VersionNo))
            {
                if (1 / AUTO_THRESHOLD_4STREAM_2 < cellRateForRate && cellRateForRate <= 1 / AUTO_THRESHOLD_4STREAM_1)
                {
                    activeX.RateType = SizeRateType.Full;
                }
                else if (1 / AUTO_THRESHOLD_4STREAM_3 < cellRateForRate && cellRateForRate <= 1 / AUTO_THRESHOLD_4STREAM_2)
                {
                    activeX.RateType = SizeRateType.Half;
                }
                else if (1 / AUTO_THRESHOLD_4STREAM_4 < cellRateForRate && cellRateForRate <= 1 / AUTO_THRESHOLD_4STREAM_3)
                {
                    activeX.RateType = SizeRateType.Quarter;
                }
                else
                {
                    // Eighth also catches any ratio above the Full band's upper bound, and any
                    // ratio at or below the Quarter band's lower bound.
                    activeX.RateType = SizeRateType.Eighth;
                }
            }
            else
            {
                if (1 / AUTO_THRESHOLD_2STREAM_2 < cellRateForRate && cellRateForRate <= 1 / AUTO_THRESHOLD_2STREAM_1)
                {
                    activeX.RateType = SizeRateType.Full;
                }
                else
                {
                    // Half is the fallback for every ratio outside the Full band, including ratios
                    // larger than its upper bound.
                    activeX.RateType = SizeRateType.Half;
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateAddVideoControl() RateType = " + activeX.RateType);

            // 歪み補正有効フラグの設定
            SetDistortionCorrectionEnable(cellNo, activeX);

            // The crop number is reset to 0 for every newly built player.
            _fishEyeCropNumber = 0;
            activeX.DebugOutputMode = ConstantManager.Instance.GetAsInt("DebugOutputMode");

            // 縮小表示方法の指定
            if (_imageDisplayMethod == 2)
            {
                activeX.ImageFitToControl = 1;  // 0-Disable, 1-OverZoom, 2-KeepAspectRatio
            }
            else
            {
                activeX.ImageFitToControl = 1;  // 0-Disable, 1-OverZoom, 2-KeepAspectRatio
            }

            // Taken together, the checks mean a display method of 0 ends with 2, and every other
            // value, including 2, ends with 1.
            if (_imageDisplayMethod == 0)
            {
                activeX.ImageFitToControl = 2;  // 0-Disable, 1-OverZoom, 2-KeepAspectRatio
            }

            // 高速再生のモード設定
            activeX.SmoothFastPlayModeReg = _smoothFastPlayModeReg;
            activeX.SmoothFastPlaySkipModeReg = _smoothFastPlaySkipModeReg;

            // 周辺黒つぶし設定
            activeX.FishEyeCropMode = _fishEyeDecodeBlackEnable;

            // 歪み補正状態設定
            if (activeX.DistortionCorrectionEnable)
            {
                // OFFにしたくても、DLLから強制的にONにされることがある
                activeX.FishEyeDecodeEnabled = 1;
            }
            else
            {
                // ONにしたくても、DLLから強制的にOFFにされることがある
                activeX.FishEyeDecodeEnabled = 0;
            }
            // The field takes the value read back from the control after the assignment. It
            // therefore holds what the control reports rather than what was requested.
            _fishEyeDecodeEnable = activeX.FishEyeDecodeEnabled;


            // 1コーデック読込み数により表示間引き制限を行う
            if (_parentimageCount == 1 || _parentimageCount == 4)
            {
                // The H.264 rate limit is applied only when the parent shows exactly 1 or 4
                // images; other counts skip this call.
                SetH264MaxRate(activeX, _parentimageCount);
            }

            // 音声受信対象キャプションアイコン表示対象判定
            activeX.AudioPossibleScreen = AudioPossibleScreenCheck(cellNo);
            // The stored previous audio state is reset to -1 only when this cell can receive
            // audio.
            if (activeX.AudioPossibleScreen) _pastAudioRcvEnable = -1;

            // モニタ2以上は音声アイコンは表示しない
            if (_monitor == 0)
            {
                // Only a _monitor value of 0 shows the audio icon.
                activeX.AudioIconDisplayMonitor = true;
            }
            else
            {
                activeX.AudioIconDisplayMonitor = false;
            }

            // 画質設定
            activeX.StreamType = streamtype;
            
            //音量設定
            activeX.VolumeLevel = _volume;

            // 音声・ミュート設定
            activeX.MuteLevel = _mute;

            // AVMD枠色
            activeX.SetAvmdFrameColor(1, _avmdFrameColorBefore);
            activeX.SetAvmdFrameColor(2, _avmdFrameColorAfter);
            // AI枠色
            activeX.SetAiFrameColor(1, _avmdFrameColorAfter);
            // AI frame slots 1, 2, 3, 5 and 8 share the AVMD after colour, and slot 15 takes the
            // before colour. The same slot numbers get the shared edge size below, so adding a
            // slot means adding it to both lists.
            activeX.SetAiFrameColor(2, _avmdFrameColorAfter);
            activeX.SetAiFrameColor(3, _avmdFrameColorAfter);
            activeX.SetAiFrameColor(5, _avmdFrameColorAfter);
            activeX.SetAiFrameColor(8, _avmdFrameColorAfter);
            activeX.SetAiFrameColor(15, _avmdFrameColorBefore);
            // AVMD枠太さ
            activeX.SetAvmdFrameEdgeSize(1, _avmdFrameSize);
            activeX.SetAvmdFrameEdgeSize(2, _avmdFrameSize);
            // AI枠太さ
            activeX.SetAiFrameEdgeSize(1, _avmdFrameSize);
            activeX.SetAiFrameEdgeSize(2, _avmdFrameSize);
            activeX.SetAiFrameEdgeSize(3, _avmdFrameSize);
            activeX.SetAiFrameEdgeSize(5, _avmdFrameSize);
            activeX.SetAiFrameEdgeSize(8, _avmdFrameSize);
            activeX.SetAiFrameEdgeSize(15, _avmdFrameSize);
            // AVMD検知エリア描画線
            activeX.TraceLineColor = _avmdTraceLineColor;
            activeX.TraceLineSize = _avmdTraceLineSize;

            activeX.Sequence = _sequence;

            // 負荷がある場合は間引き表示を行う
            if (useDewarpControl &&
                SettingData.Instance.ThinningDuringHighLoad == 1 &&
                CheckLiveMonitorForThinning(activeX.LayoutType))
            {
                // Thinning is on only when all three conditions hold: the dewarp control is in
                // use, the high-load thinning setting is 1, and the live monitor check passes for
                // the layout type set above. LayoutType must therefore be assigned before this
                // point.
                activeX.Thinning = true;
            }
            else
            {
                activeX.Thinning = false;
            }

            SetAvmdProperty(activeX);
            SetFaceFrameProperty(activeX);

            // ドット・バイ・ドット
            activeX.DotByDotMode = _dotBydot;

            // スムーズビュー
            if (_parentimageCount <= ConstantManager.Instance.GetAsInt("SmoothViewPanelNumber") &&
                _smoothView == 1)
            {
                // SmoothView needs a parent image count no larger than the configured panel limit
                // and _smoothView equal to 1. For example, a limit of 4 with 9 images turns it
                // off. The LiveMonitor1 to LiveMonitor4 branches below reset it to 0, so their
                // assignments win over this one.
                activeX.SmoothView = 1;
            }
            else
            {
                activeX.SmoothView = 0;
            }

            //フルレンジ
            if (_fullrange == 1)
            {
                // A _fullrange of 1 selects colour range mode 1; any other value gives 0.
                activeX.H264ColorRangeMode = 1;
            }
            else
            {
                //固定
                activeX.H264ColorRangeMode = 0;
            }

            // The monitor number and the halftone limit key are chosen per application type.
            // Halftone needs _halfTone equal to 1 and a parent image count at or below that type's
            // configured limit.
            if (_monitor == AsLogicMain.AppType.Operation || _monitor == AsLogicMain.AppType.LiveMonitor)
            {
                activeX.Monitor = 0;

                //ハーフトーン設定
                if (_parentimageCount <= ConstantManager.Instance.GetAsInt("Operation_HalftoneMode") &&
                    _halfTone == 1)
                {
                    activeX.HalfTone = 1;
                }
                else
                {
                    activeX.HalfTone = 0;    
                }
            }
            else if (_monitor == AsLogicMain.AppType.LiveMonitor1)
            {
                activeX.Monitor = 1;
                activeX.SmoothView = 0; // LiveMonitor1はスムーズビューは無効

                //ハーフトーン設定
                if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor1_HalftoneMode") &&
                    _halfTone == 1)
                {
                    activeX.HalfTone = 1;
                }
                else
                {
                    activeX.HalfTone = 0;
                }
            }
            else if (_monitor == AsLogicMain.AppType.LiveMonitor2)
            {
                activeX.Monitor = 2;
                activeX.SmoothView = 0; // LiveMonitor2はスムーズビューは無効
                //ハーフトーン設定
                if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor2_HalftoneMode") &&
                    _halfTone == 1)
                {
                    activeX.HalfTone = 1;
                }
                else
                {
                    activeX.HalfTone = 0;
                }            
            }
            else if (_monitor == AsLogicMain.AppType.LiveMonitor3)
            {
                activeX.Monitor = 3;
                activeX.SmoothView = 0; // LiveMonitor3はスムーズビューは無効
               //ハーフトーン設定
                if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor3_HalftoneMode") &&
                    _halfTone == 1)
                {
                    activeX.HalfTone = 1;
                }
            }
            else if (_monitor == AsLogicMain.AppType.LiveMonitor4)
            {
                activeX.Monitor = 4;
                activeX.SmoothView = 0; // LiveMonitor4はスムーズビューは無効
                //ハーフトーン設定
                if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor4_HalftoneMode") &&
                    _halfTone == 1)
                {
                    activeX.HalfTone = 1;
                }
            }

            // The cropping setup and PC-MOR start below read CameraId, so it is set from _area for
            // this cell before them.
            activeX.CameraId = _area[cellNo].imageInfo.cameraID;

            // The player shares this control's context menu. The discard path in
            // CreateActiveXForSequenceSpeedup clears this reference before disposing the player.
            activeX.ContextMenuStrip = ContextMenuStrip;

            // イベントハンドラ登録
            activeX.Click += new EventHandler(Area_Click);

            // ダブルクリックを有効にするために必要な処理
            activeX.DoubleClick += new EventHandler(Area_DoubleClick);

            // 黒つぶれ画像イベントを受け取る
            activeX.BlackImage += new EventHandler(Area_BlackImage);

            // リアルタイム操作イベントハンドラ登録
            activeX.MouseDown += new MouseEventHandler(Area_MouseDown);
            // MouseUp gets two handlers, Area_MouseUp and Area_DragAndZoom, and a multicast event
            // invokes them in registration order.
            activeX.MouseUp += new MouseEventHandler(Area_MouseUp);

            // ドラッグ＆ズーム操作イベントハンドラ
            activeX.MouseUp += new MouseEventHandler(Area_DragAndZoom);
            // マウスホイール操作イベントハンドラ
            activeX.MouseWheel += new MouseEventHandler(Area_MouseWheel);
            // パン・チルト操作イベントハンドラ
            activeX.MouseClick += new MouseEventHandler(Area_PanTiltClick);

            activeX.EvError += new EventHandler<ErrorArgs>(Area_EvVideo_Error);

            activeX.EvPlayStatus += new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);

            activeX.EvRecordStatus += new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);

            activeX.EvSearchStatus += new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);

            activeX.EvDownloadStatus += new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);
            //以下，IP-Server対応>
            if (_cameraTextVisible)
            {
                // With arbitrary titles on, up to two lines are drawn. Each line uses its own
                // position and either its own font size or the shared camera text size. The title
                // text is fetched by the equipment's IP address and the cell's camera channel.
                // Otherwise a single line shows the camera name at the position derived from
                // _cameraTextPosition.
                if (_cameraTitleArbitrarySetup)
                {
                    EquipmentModel equipmentInfo = null;
                    // GetEquipmentInfo fills equipmentInfo by reference, and its IPAddress is read
                    // straight after.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                        _area[cellNo].imageInfo.equipmentID, ref equipmentInfo);
                    string title1 = ConstantManager.Instance.GetCameraTitle(equipmentInfo.IPAddress,
                        _area[cellNo].imageInfo.cameraCH, 1);
                    string title2 = ConstantManager.Instance.GetCameraTitle(equipmentInfo.IPAddress,
                        _area[cellNo].imageInfo.cameraCH, 2);

                    int size1 = 32;
                    int size2 = 32;
                    if (_cameraTitleLine1Active)
                    {
                        if (_cameraTitleFontSize1Active)
                        {
                            size1 = _cameraTitleFontSize1;
                        }
                        else
                        {
                            size1 = _cameraTextSize;
                        }
                        activeX.SetTitle(1, title1, _cameraTitleX1, _cameraTitleY1, 0x00,
                            this.Font.Name, size1, 0xFFFFFF, 0x000000, 0x000000);
                    }
                    if (_cameraTitleLine2Active)
                    {
                        if (_cameraTitleFontSize2Active)
                        {
                            size2 = _cameraTitleFontSize2;
                        }
                        else
                        {
                            size2 = _cameraTextSize;
                        }
                        activeX.SetTitle(2, title2, _cameraTitleX2, _cameraTitleY2, 0x00,
                            this.Font.Name, size2, 0xFFFFFF, 0x000000, 0x000000);
                    }
                }
                else
                {
                    int x;
                    int y;
                    ChageCameraTextPositionType(_cameraTextPosition, out x, out y);
                    activeX.SetTitle(1, _area[cellNo].imageInfo.cameraName,
                        x, y, (int)_cameraTextPosition,
                        this.Font.Name, _cameraTextSize, 0xFFFFFF, 0x000000, 0x000000);
                }
            }
            //<以上，IP-Server対応

            axHost = (Control) activeX.AxHost;
            // Exactly one of the two controls is placed below: the AxHost when the player exposes
            // no UserControl, otherwise the UserControl.
            userControl = (Control)activeX.UserControl;

            //ポイント
            //縦横比を計算
            if (_imageInformation)
            {
                // With image information shown, CalculateRatioOfThreeFour sizes the player from
                // the width and from the height left after removing INFOBAR_HIGHT. The player is
                // then centred in that space.
                CalculateRatioOfThreeFour(ctr.Width, ctr.Height - INFOBAR_HIGHT, ref axHostWidth, ref axHostHeight);
                //ActiveX表示ポイントを計算
                if ((ctr.Width - axHostWidth) != 0)
                {
                    // For example, ctr 400 wide with axHostWidth 360 gives pointX = 20. When the
                    // widths are equal, pointX stays 0 and only a debug line is written.
                    pointX = (ctr.Width - axHostWidth) / 2;
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateAddVideoControl()　0割発生");
                }

                if ((ctr.Height - axHostHeight) != 0)
                {
                    // The player is centred within the height below the bar and then shifted down
                    // by the bar. For example, ctr height 330, bar height 30 and axHostHeight 270
                    // give (300 - 270) / 2 + 30 = 45.
                    pointY = ((ctr.Height - INFOBAR_HIGHT) - axHostHeight) / 2 + INFOBAR_HIGHT;
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateAddVideoControl()　0割発生");
                }
            }
            else
            {
                //TransAS20110803044
                pointX = 0;
                pointY = 0;
                // Without the information bar, the player fills ctr from its top-left corner.
                axHostWidth = ctr.Width;
                axHostHeight = ctr.Height;
            }

            // コントロールのロケーションとサイズをセットしコントロールにActiveXを登録する。
            if (userControl == null)
            {
                axHost.Location = new Point(pointX, pointY);
                axHost.Size = new Size(axHostWidth, axHostHeight);
                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "◎◎◎CreateAddVideoControl() axHost.Location pointX=" + pointX.ToString() + ", pointY=" + pointY.ToString());
                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "◎◎◎CreateAddVideoControl() axHost.Size axHostWidth=" + axHostWidth.ToString() + ", axHostHeight=" + axHostHeight.ToString());

                // Tag holds the cell number and Name holds the control kind, so the player can be
                // found again in ctr.Controls.
                axHost.Tag = cellNo;
                axHost.Name = CTRNAME_VIDEO;

                ctr.Controls.Add(axHost);
            }
            else
            {
                int taskSleep = 0;
                // The per-mode delay in milliseconds is read from configuration under one of four
                // keys; area modes not listed get 0.
                switch (_areaMode)
                {
                    //通常6,9画面キーでの表示変更かLiveMonitor
                    case AreaModeType.OneMode:
                    case AreaModeType.TwoAMode:
                    case AreaModeType.TwoBMode:
                        taskSleep = ConstantManager.Instance.GetAsInt("SleepMilliseconds_1");
                        break;

                    case AreaModeType.FourAMode:
                    case AreaModeType.FourBMode:
                    case AreaModeType.FourCMode:
                    case AreaModeType.FourDMode:
                    case AreaModeType.ThreeAMode:
                    case AreaModeType.ThreeBMode:
                    case AreaModeType.ThreeCMode:
                    case AreaModeType.FourMode:
                    case AreaModeType.FourEMode:
                    case AreaModeType.FourMMode:
                        taskSleep = ConstantManager.Instance.GetAsInt("SleepMilliseconds_4");
                        break;

                    case AreaModeType.FiveAMode:
                    case AreaModeType.SixAMode:
                    case AreaModeType.SixBMode:
                    case AreaModeType.SixCMode:
                    case AreaModeType.NineMode:
                    case AreaModeType.NineEtcMode:
                    case AreaModeType.SevenMode:
                    case AreaModeType.TenMode:
                    case AreaModeType.ThirteenMode:
                    case AreaModeType.FiveMode:
                    case AreaModeType.SixMode:
                    case AreaModeType.SevenAMode:
                        taskSleep = ConstantManager.Instance.GetAsInt("SleepMilliseconds_9");
                        break;

                    case AreaModeType.SixteenMode:
                        taskSleep = ConstantManager.Instance.GetAsInt("SleepMilliseconds_16");
                        break;

                    default:
                        taskSleep = 0;
                        break;
                }

                // Only an exact VIVideo type is handled through UserVIAPI; every other user
                // control goes through UserEvAPI.
                if (userControl.GetType() == typeof(VIVideo))
                {
                    ((ASM970.Lib.VIApi.UserVIAPI)userControl).SleepMilliseconds = taskSleep;
                }
                else
                {
                    ((ASM970.Lib.EvApi.UserEvAPI)userControl).SleepMilliseconds = taskSleep;
                }

                //Timer10ms回数
                if (userControl.GetType() == typeof(VIVideo))
                {
                    ((ASM970.Lib.VIApi.UserVIAPI)userControl).SetFrameFullrateTimerIntervalReversePlay = ConstantManager.Instance.GetAsInt("SetFrameFullrateTimerInterval");
                }
                else
                {
                    ((ASM970.Lib.EvApi.UserEvAPI)userControl).SetFrameFullrateTimerIntervalReversePlay = ConstantManager.Instance.GetAsInt("SetFrameFullrateTimerInterval");
                }

                // Position and size are the same values used on the AxHost path.
                userControl.Location = new Point(pointX, pointY);
                userControl.Size = new Size(axHostWidth, axHostHeight);
                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "◎◎◎CreateAddVideoControl() axHost.Location pointX=" + pointX.ToString() + ", pointY=" + pointY.ToString());
                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "◎◎◎CreateAddVideoControl() axHost.Size axHostWidth=" + axHostWidth.ToString() + ", axHostHeight=" + axHostHeight.ToString());

                userControl.Tag = cellNo;
                userControl.Name = CTRNAME_EVVIDEO;

                ctr.Controls.Add(userControl);
            }

            // Drag and drop is wired only when _liveIndex equals MIN_TIMER_INTERVAL, and its
            // notifications go to NotifyDragDrop.
            if (_liveIndex == MIN_TIMER_INTERVAL)
            {
                activeX.SetDragDrop();
                activeX.NotifyDragDrop = new NotifyDragDropDelegate(NotifyDragDrop);
            }

            // 事前クロッピングの加工領域初期化
            CroppingComponent.Instance.SelectedRectInitialize(activeX.CameraId);
            // 事前クロッピングの対象時、描画を行う
            if (_LiveMonitorIdx == MIN_TIMER_INTERVAL || _LiveMonitorIdx == 11)
            {
                // Pre-cropping applies only when the database reports a cropping type for this
                // camera, the area is in OneMode, the enhancement select mode is 8, and the group
                // is 0. A type other than -1 turns off AVMD frames, face frames and fish-eye
                // decoding before the cropping area is set, overriding the earlier settings. When
                // these conditions fail but a cropping mode is still set, the mode goes back to -1
                // and the layout is recomputed.
                int type = 0;
                if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(activeX.CameraId, ref type) &&
                     _areaMode == AreaModeType.OneMode && _enhancementInfo.EnhancementSelectMode == 8 && _grpID == 0)
                {
                    CroppingComponent.Instance.CroppingMode = type;
                    // The area size and position are recalculated and reapplied right after
                    // CroppingMode changes.
                    CalculateAreaSizeAndPosition();
                    ReSizeArea();
                    if (type != -1)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateAddVideoControl() 事前クロッピング画面構築 CroppingType = " + type);

                        activeX.AvmdFrameValid = 0;
                        activeX.FaceFrameValid = 0;
                        activeX.FishEyeDecodeEnabled = 0;
                        CroppingComponent.Instance.setPrevCroppingArea(activeX, type);
                    }
                }
                else if (CroppingComponent.Instance.CroppingMode != -1)
                {
                    CroppingComponent.Instance.CroppingMode = -1;
                    CalculateAreaSizeAndPosition();
                    ReSizeArea();
                }
            }
            // 高速で流れる高速系 は パン、チルト、ズームを有効にしない
            if (_liveIndex == MIN_TIMER_INTERVAL && (_areaMode == AreaModeType.OneMode && _imageDisplayMethod != 2))
            {
                // Fixed zoom is enabled only for the MIN_TIMER_INTERVAL live index in OneMode,
                // with a display method other than 2.
                SetFixedZoomEnable(activeX);
            }

            //3D関連-ADD
            if (activeX.Fish3DVisible == true)
            {
                // 3D情報を作成
                this.Set3dInfo(activeX, true);
                // The 3D info is built first, and then the installation method from maintenance
                // data is applied.
                int meth = MaintenanceData.Instance.InstallationMethodDisplay;
                activeX.SetInstallationPositionForFish3D(meth);
            }

            // StartPCMOR's result becomes this method's result, and through it the hr of
            // CreateActiveXForSequenceSpeedup.
            return this.StartPCMOR(activeX, _area[cellNo].imageInfo.cameraID);
        }

        /// <summary>
        /// 映像切替え高速再生時に在りのActiveXを作成
        /// </summary>
        private int CreateActiveXForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            // hr stays 0 unless PC-MOR start, SetMORMode or CreateAddVideoControl assigns it. For
            // example, a reused player with the PC-MOR option off returns 0, and so does a call
            // where no panel matches areaNo. Only the first IVideoActiveX in the matching panel is
            // examined.
            APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateActiveXForSequenceSpeedup() area=" + areaNo.ToString());
            bool reuseActiveXFlag = false;

            //7or13選択対象外
            int hr = 0;

            // 高速切替え対象探し
            foreach (Control child in Controls)
            {
                // A panel matches when its Name is CTRNAME_PANEL and its Tag equals areaNo as a
                // boxed int. Every path inside ends in break, so only the first matching panel is
                // handled.
                if (child.Name.Equals(CTRNAME_PANEL) && child.Tag.Equals(areaNo))
                {
                    // エリアある 
                    foreach (Control cc in child.Controls)
                    {
                        IVideoActiveX activeX = cc as IVideoActiveX;

                        if (activeX != null)
                        {
                            // 在りか無しか
                            // （対象は番号だけ違う同一機種かどうか）
                            //使い回しかどうか
                            bool isSameActiveX = IsSameActiveX(activeX.EquipmentId, imageInfo.equipmentID);

                            if (isSameActiveX == true)
                            {
                                // 同一機器の可能性はあるものの、ASR500/VIの場合はタブアイテムに異なる種別でデプロイが行われている
                                // この場合は新規デプロイが必要であるため、判定に擬似機器IDを利用する
                                string activeXIconType = "";
                                activeXIconType = EquipmentManager.Instance.GetInfo(activeX.EquipmentId, "IconType", null);

                                if (activeXIconType == "ASR500" || activeXIconType == "VI")
                                {
                                    // A player that has a UserControl is not reused for getTarget
                                    // 2, and one with an AxHost is not reused for getTarget 1.
                                    // Either mismatch forces a new player.
                                    if ((activeX.UserControl != null && imageInfo.getTarget == 2) ||
                                        (activeX.AxHost != null && imageInfo.getTarget == 1))
                                    {
                                        // プレーヤコントロールの類別が異なるため、使う回しはできない
                                        isSameActiveX = false;
                                    }
                                }
                            }

                            // 在り
                            if (isSameActiveX == true)
                            {
                                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateActiveXForSequenceSpeedup() ActiveX破棄しない");
                                // Event routing in EquipmentManager moves from the old equipment
                                // and camera to the new ones before the IDs change, because the
                                // removal uses the player's current IDs.
                                EquipmentManager.Instance.DeleteActiveXEvent(activeX, activeX.EquipmentId, activeX.CameraId);
                                EquipmentManager.Instance.AddActiveXEvent(activeX, imageInfo.equipmentID, imageInfo.cameraID);
                                string axIconType = "";
                                // The icon type is looked up with the player's old EquipmentId,
                                // since the ID is replaced only after this block. svClose is
                                // called on the old user control first.
                                axIconType = EquipmentManager.Instance.GetInfo(activeX.EquipmentId, "IconType", null);
                                if (axIconType == "ASR500" || axIconType == "VI")
                                {
                                    if (activeX.UserControl != null)
                                    {
                                        if (axIconType == "ASR500")
                                        {
                                            ((EvVideo)activeX.UserControl).svClose();
                                        }
                                        else if (axIconType == "VI")
                                        {
                                            ((VIVideo)activeX.UserControl).svClose();
                                        }
                                    }
                                }
                                // From here on, the reused player carries the new equipment and
                                // camera IDs.
                                activeX.EquipmentId = imageInfo.equipmentID;
                                activeX.CameraId = imageInfo.cameraID;

                                //以下，IP-Server対応>
                                if (_cameraTextVisible)
                                {
                                    // Titles are rebuilt as in CreateAddVideoControl, but they are
                                    // read from _area[areaNo] rather than from imageInfo. They
                                    // therefore follow that entry's contents at call time.
                                    if (_cameraTitleArbitrarySetup)
                                    {
                                        EquipmentModel equipmentInfo = null;
                                        ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(
                                            _area[areaNo].imageInfo.equipmentID, ref equipmentInfo);
                                        string title1 = ConstantManager.Instance.GetCameraTitle(equipmentInfo.IPAddress,
                                            _area[areaNo].imageInfo.cameraCH, 1);
                                        string title2 = ConstantManager.Instance.GetCameraTitle(equipmentInfo.IPAddress,
                                            _area[areaNo].imageInfo.cameraCH, 2);

                                        int size1 = 32;
                                        int size2 = 32;
                                        if (_cameraTitleLine1Active)
                                        {
                                            if (_cameraTitleFontSize1Active)
                                            {
                                                size1 = _cameraTitleFontSize1;
                                            }
                                            else
                                            {
                                                size1 = _cameraTextSize;
                                            }
                                            activeX.SetTitle(1, title1, _cameraTitleX1, _cameraTitleY1, 0x00,
                                                this.Font.Name, size1, 0xFFFFFF, 0x000000, 0x000000);
                                        }
                                        if (_cameraTitleLine2Active)
                                        {
                                            if (_cameraTitleFontSize2Active)
                                            {
                                                size2 = _cameraTitleFontSize2;
                                            }
                                            else
                                            {
                                                size2 = _cameraTextSize;
                                            }
                                            activeX.SetTitle(2, title2, _cameraTitleX2, _cameraTitleY2, 0x00,
                                                this.Font.Name, size2, 0xFFFFFF, 0x000000, 0x000000);
                                        }
                                    }
                                    else
                                    {
                                        int x;
                                        int y;
                                        ChageCameraTextPositionType(_cameraTextPosition, out x, out y);
                                        activeX.SetTitle(1, _area[areaNo].imageInfo.cameraName,
                                            x, y, (int)_cameraTextPosition,
                                            this.Font.Name, _cameraTextSize, 0xFFFFFF, 0x000000, 0x000000);
                                    }
                                }
                                //<以上，IP-Server対応

                                // 周辺画像切出し対応
                                activeX.DeleteFishEyePresetInfo();
                                // Fish-eye preset and PTZ info left over from the previous camera
                                // are cleared.
                                activeX.DeleteFishEyePtzInfo();

                                //LOGG_03, 2014/03/05 (問題点23) Inadmissible PC-MOR display processing when changing the screen of sequence switching and G execution time
                                if (ConstantManager.OptionList.Contains(
                                    LicenceKeyManage.OptionFunction.PcMorMAX12Screen) &&
                                    _pcMorCheckFlag)
                                {
                                    if (PCMORComponent.Instance.GetPCMOREnable(activeX.CameraId) &&
                                        _parentimageCount <= PCMORComponent.Instance.PcMorMaxScreen)
                                    {
                                        // ※ここは終了側でも行っているが、保険の意味でも念のため記載しておく
                                        // PCｰMOR
                                        activeX.FishEyeDecodeEnabled = 0; // 歪補正強制OFF
                                        hr = PCMORComponent.Instance.StartPCMOR(activeX, activeX.CameraId, true, _imageCount);
                                    }
                                    else
                                    {
                                        // PC-MOR無効は初期化
                                        activeX.PcMorEnable = false;
                                        // Convert.ToInt32(false) is 0, so this requests MOR mode
                                        // off, and hr takes its return value.
                                        hr = activeX.SetMORMode(Convert.ToInt32(false));
                                        activeX.DeleteTitle(4);
                                        activeX.MorTextEnable = false;  //強制OFFは削除

                                        // 歪補正状態復帰
                                        if (activeX.DistortionCorrectionEnable)
                                        {
                                            // OFFにしたくても、DLLから強制的にONにされることがある
                                            activeX.FishEyeDecodeEnabled = 1;
                                        }
                                        else
                                        {
                                            // ONにしたくても、DLLから強制的にOFFにされることがある
                                            activeX.FishEyeDecodeEnabled = 0;
                                        }
                                    }
                                }

                                // 使い回したのでフラグ成立
                                reuseActiveXFlag = true;

                                // The break leaves the inner loop, and reuseActiveXFlag then stops
                                // the outer loop without building a new player.
                                break;
                            }
                            else
                            {
                                // 使い回さないので、クリックイベント（画像切替え）を止める
                                // (起動イベント破棄対象のActiveX)
                                APLog.Print("ImageAreaUC", APLog.LogLevel.debug, "CreateActiveXForSequenceSpeedup() ActiveX破棄する");

                                // イベントハンドラ破棄
                                activeX.Click -= new EventHandler(Area_Click);
                                activeX.DoubleClick -= new EventHandler(Area_DoubleClick);

                                // 黒つぶれ画像イベント破棄
                                activeX.BlackImage -= new EventHandler(Area_BlackImage);

                                // リアルタイム操作イベント切離し
                                activeX.MouseDown -= new MouseEventHandler(Area_MouseDown);
                                activeX.MouseUp -= new MouseEventHandler(Area_MouseUp);

                                // ドラッグ＆ズーム操作イベント切離し
                                activeX.MouseUp -= new MouseEventHandler(Area_DragAndZoom);
                                // マウスホイール操作イベント切離し
                                activeX.MouseWheel -= new MouseEventHandler(Area_MouseWheel);
                                // パン・チルト操作イベント切離し
                                activeX.MouseClick -= new MouseEventHandler(Area_PanTiltClick);

                                activeX.EvError -= new EventHandler<ErrorArgs>(Area_EvVideo_Error);

                                activeX.EvPlayStatus -= new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);

                                activeX.EvRecordStatus -= new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);

                                activeX.EvSearchStatus -= new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);

                                activeX.EvDownloadStatus -= new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);
                                // ActiveXはDisposeを呼び出さないと、恒久的に残る（アイコンは復旧した）

                                if (activeX.AxHost != null)
                                {
                                    // Mono hosts no ActiveX: the video controls reach their host control through IVideoActiveX.AxHost, not a cast to AxHost.
                                    activeX.AxHost.ContextMenuStrip = null;

                                    // Dispose
                                    activeX.AxHost.Dispose();
                                }
                                else
                                {
                                    ((UserControl)activeX).ContextMenuStrip = null;

                                    Type userControlType = activeX.GetType();
                                    if (userControlType.Name.Equals(CTRNAME_EVVIDEO))
                                    {
                                        ((EvVideo)activeX).svClose();
                                    }
                                    else if (userControlType.Name.Equals(CTRNAME_VIVIDEO))
                                    {
                                        ((VIVideo)activeX).svClose();
                                    }

                                    //Logic側でDispose処理実施
                                    ((UserControl)activeX).Dispose();
                                }

                                // reuseActiveXFlag stays false, so the code after the loop builds
                                // a replacement unless the new camera ID is 0.
                                activeX = null;
                                reuseActiveXFlag = false;
                                break;
                            }
                        }
                    }

                    // A camera ID of 0 skips building. After a discard, or when the panel held no
                    // player, the cell is left without one.
                    if ((reuseActiveXFlag == true) || (imageInfo.cameraID == 0))
                    {
                        // 使い回し成立した（ActiveXに対するイベントハンドラ登録）
                        break;
                    }
                    // The new player uses the new stream type but reads its equipment and camera
                    // from _area[areaNo], not from imageInfo.
                    hr = CreateAddVideoControl(child, areaNo, imageInfo.streamType);

                    AxChangeASR500();

                    break;
                }
            }

            return hr;
        }

        /// <summary>
        /// Returns true when both icon types are equal, including when both lookups return null;
        /// string == compares text, not references. When they differ, reuse is refused if either
        /// side is one of the three icon types checked below, and allowed otherwise. For example,
        /// two different icon types outside that list give true.
        /// </summary>
        private Boolean IsSameActiveX(int beforeId, int afterId)
        {
            bool isSameActiveX;
            string cachedEquipmentIconType = EquipmentManager.Instance.GetInfo(beforeId, "IconType", null);
            string equipmentIconType = EquipmentManager.Instance.GetInfo(afterId, "IconType", null);

            if (cachedEquipmentIconType == equipmentIconType)
            {
                // 同一種別
                isSameActiveX = true;
            }
            else if ("HD300" == cachedEquipmentIconType || "HD300" == equipmentIconType)
            {
                // HD300種別には使い回しを行わない
                isSameActiveX = false;
            }
            else if ("ASR500" == cachedEquipmentIconType || "ASR500" == equipmentIconType)
            {
                // ASR500種別には使い回しを行わない
                isSameActiveX = false;
            }
            else if ("VI" == cachedEquipmentIconType || "VI" == equipmentIconType)
            {
                // VI種別には使い回しを行わない
                isSameActiveX = false;
            }
            else
            {
                // 左記以外であれば使い回し可能とする
                isSameActiveX = true;
            }

            return isSameActiveX;
        }
    }
}
