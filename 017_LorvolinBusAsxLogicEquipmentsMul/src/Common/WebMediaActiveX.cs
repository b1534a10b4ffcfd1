/*
 * Wraps the WebMedia ActiveX control so it can be used through IVideoActiveX, hosting itself as
 * the WinForms control. Almost all display state lives in auto-properties that the screen code
 * writes and reads back, while the connection settings logged by OutputWebMediaProperty and the
 * image clearing come from the base control. Status starts at Stop, and FrameDate derives its
 * value from Status whenever no frame time was set. The display operations at the end accept their
 * calls and do nothing.
 */
using System;
using System.Windows.Forms;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// WebMedia 映像コントロール（AxWebMedia）を IVideoActiveX として扱うラッパー。
    /// 表示状態（レイアウト、ドットバイドット、魚眼、MOR…）は画面側が設定・参照する値として保持する。
    /// </summary>
    public partial class WebMediaActiveX : AxWebMedia, IVideoActiveX
    {
        public WebMediaActiveX()
        {
            // Starting at Stop means FrameDate gives null until a caller marks the control Live or
            // sets a frame time.
            Status = VideoActiveXStatus.Stop;
        }

        /// <summary>黒画像の通知</summary>
        public event EventHandler BlackImage;

        /// <summary>
        /// No separate UserControl wraps this control, so callers get null here and use AxHost
        /// instead.
        /// </summary>
        public UserControl UserControl { get { return null; } }
        /// <summary>
        /// The control itself is the WinForms host to place on a form.
        /// </summary>
        public Control AxHost { get { return this; } }

        /// <summary>ストリーム情報表示の文字色</summary>
        public int StreamStatusColor { get; set; }

        /// <summary>PC-MOR の学習ステップ</summary>
        public int PCMORLinestep { get; set; }
        /// <summary>
        /// From here on, Status aside, plain auto-properties: each keeps the last value written and
        /// starts at its type's default (0, false or null) until the screen side sets it.
        /// </summary>
        public int EquipmentId { get; set; }
        public int CameraId { get; set; }
        public VideoActiveXStatus Status { get; set; }
        public bool AudioIconDisplayMonitor { get; set; }
        public bool AudioPossibleScreen { get; set; }
        public int AutoTrackSetting { get; set; }
        public int AvmdFrameValid { get; set; }
        public int ChannelNo { get; set; }
        public bool CroppingMode { get; set; }
        public int DebugOutputMode { get; set; }
        public bool DistortionCorrectionEnable { get; set; }
        public int DotByDot { get; set; }
        public int DotByDotMode { get; set; }
        public bool DragZoomEnable { get; set; }
        public int EleZoomCropMoveMode { get; set; }
        public int EleZoomMax { get; set; }
        public int EleZoomSmoothMoveCount { get; set; }
        public int EleZoomSmoothMoveTime { get; set; }
        public int ExecStreamType { get; set; }
        public bool ExtractionAudioIconMode { get; set; }
        public int FaceFrameValid { get; set; }
        public bool Fish3DVisible { get; set; }
        public int FishCropType { get; set; }
        public int FishEyeDecodeEnabled { get; set; }
        public int FishEyeDecodeMode { get; set; }
        public int FishEyeDoublePanoramaCropPosUpDown { get; set; }
        public int FishEyeDoublePanoramaUpsideDown { get; set; }
        public int FishEyeImageDecodeHeight { get; set; }
        public int FishEyeImageDecodeWidth { get; set; }
        public int FishEyeInstallationStyle { get; set; }
        public int FishEyeInstallationStyle2 { get; set; }
        public int FishEyePanoramaCropPosUpDown { get; set; }
        public double FishEyePanoramaStartAngle { get; set; }
        public int FishEyeReceiveMode { get; set; }
        public int FishEyeSmoothMoveCount { get; set; }
        public int FishEyeSmoothMoveTime { get; set; }
        public bool FisheyeSmoothMoving { get; set; }
        public int FisyEyeCropMoveMode { get; set; }
        public bool FixedEleZoomEnable { get; set; }
        public bool FrameBorder { get; set; }
        /// <summary>表示中のフレームの時刻：設定された値、なければライブ中は今（ライブのフレームは届いたばかり）</summary>
        public AsDateTime FrameDate
        {
            // A stored time wins; without one, Live gives the current time and any other status
            // gives null. Setting null brings this fallback back.
            get { return _frameDate ?? (Status == VideoActiveXStatus.Live ? AsDateTime.FromNow() : null); }
            set { _frameDate = value; }
        }
        /// <summary>
        /// Null means no frame time was set, so FrameDate falls back on Status.
        /// </summary>
        private AsDateTime _frameDate;
        public int H264ColorRangeMode { get; set; }
        public int HalfTone { get; set; }
        public int ImageDecodeHeight { get; set; }
        public int ImageDecodeWidth { get; set; }
        public int ImageFitToControl { get; set; }
        public AreaLayoutType LayoutType { get; set; }
        public int LeaveImageEnable { get; set; }
        public int MarkerMode { get; set; }
        public int MarkerSize { get; set; }
        public int Monitor { get; set; }
        public int MORInitialLearnMode { get; set; }
        public bool MorTextEnable { get; set; }
        public int MuteLevel { get; set; }
        /// <summary>
        /// Stored as written, without FrameDate's fallback to the current time.
        /// </summary>
        public AsDateTime NowFrameDate { get; set; }
        public bool PcMorEnable { get; set; }
        public int PCMORLearnStat { get; set; }
        public int prevMorLearnImageHeight { get; set; }
        public int prevMorLearnImageWidth { get; set; }
        public AreaQuoridorType QuoridorType { get; set; }
        public SizeRateType RateType { get; set; }
        public int RawImageHeight { get; set; }
        public int RawImageWidth { get; set; }
        public int RightClickX { get; set; }
        public int RightClickY { get; set; }
        public int SDRecordingState1 { get; set; }
        public int SDRecordingState2 { get; set; }
        public int SDSpeed { get; set; }
        public int SDStatus { get; set; }
        public bool Sequence { get; set; }
        public int ShowStreamStatus { get; set; }
        public int SmoothView { get; set; }
        /// <summary>
        /// Holds a plain int, not the StreamType enum.
        /// </summary>
        public int StreamType { get; set; }
        public bool Thinning { get; set; }
        public int TraceLineValid { get; set; }
        /// <summary>映像の表示領域の大きさ（映像はコントロール全体に描く）</summary>
        public int ViewHeight { get { return ClientSize.Height; } set { } }
        /// <summary>
        /// Like ViewHeight, writes have no effect; the value always follows ClientSize and so
        /// changes when the control is resized.
        /// </summary>
        public int ViewWidth { get { return ClientSize.Width; } set { } }
        public bool VisibilityEnhancementDtccEnable { get; set; }
        public bool VisibilityEnhancementFrmsynEnable { get; set; }
        public bool VisibilityEnhancementSettingMode { get; set; }
        public bool VisibilityEnhancementSnowEnable { get; set; }
        public int VMDAreaMax { get; set; }
        public int VMREnable { get; set; }
        public int VolumeLevel { get; set; }

        /// <summary>表示中の画像を消す</summary>
        public void ClearVideoImage()
        {
            // Clears through the base control's ClearImage; Status and FrameDate are left
            // unchanged.
            ClearImage();
        }

        /// <summary>黒画像を通知する</summary>
        protected void OnBlackImage()
        {
            // With no subscribers the null-conditional call does nothing instead of throwing; only
            // this class or a subclass can raise the event.
            BlackImage?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>コントロールに設定した接続先とモードをログに出す</summary>
        public void OutputWebMediaProperty()
        {
            // ImageFormat, TransMethod, HttpPort and the three URLs come from the base control;
            // the line is written at Debug level with this wrapper's IDs first.
            APLog.Print("WebMediaActiveX", APLog.LogLevel.Debug, "OutputWebMediaProperty() equipment=" + EquipmentId + " camera=" + CameraId
                + " ch=" + ChannelNo + " format=" + ImageFormat + " trans=" + TransMethod + " port=" + HttpPort
                + " jpeg=" + JPEGPushUrl + " h264=" + H264StartUrl + " health=" + HealthCheckUrl);
        }

        // 表示状態の操作：映像コントロールの代わりには該当する表示がない
        public void DeleteTitle(int titleNo) { }
        /// <summary>
        /// None of these store their arguments or change a property, so calling them in any order
        /// has no effect on later reads.
        /// </summary>
        public void StartMORInitialLearn() { }
        public void RegistDisplayStateInfo() { }
        public void SetDisplayStateInfo() { }
        public void SetDragDrop() { }
        public void Fish3DPTZReset() { }
        public void DeleteFishEyePresetInfo() { }
        public void DeleteFishEyePtzInfo() { }
        public void Delete4PtzFrame() { }
        public void DeleteAvmdSensingFrame() { }
        public void ClearVisibilityEnhancementMaskArea() { }
        public void SetAiAlarmObjectName(int no, string name) { }
    }
}
