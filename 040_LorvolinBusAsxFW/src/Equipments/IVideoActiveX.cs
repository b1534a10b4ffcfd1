/*
 * Declares the first part of the partial IVideoActiveX contract. It covers identity (equipment and
 * camera ids, Status, Tag), the two hosted controls the placing side puts on screen, and a large
 * set of display, fisheye, zoom, detection, audio and SD-recording properties. It also declares
 * click and mouse events and void operations. Every property has both get and set, so the placing
 * side can configure a control and read its state back through the interface alone. Click,
 * DoubleClick, MouseClick, MouseDown, MouseUp, MouseWheel, Tag and ContextMenuStrip have the names
 * and types of System.Windows.Forms.Control members. A Control-derived implementation therefore
 * gets them from its base class.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 映像コントロール（機器のActiveXを包むもの）。装置コンポーネントが作成し、ライブモニタが配置する。
    /// 実装は UserControl（機器のActiveXの包み）で、表示・操作のイベントはそのコントロールのもの。
    /// </summary>
    public partial interface IVideoActiveX
    {
        /// <summary>機器ID</summary>
        int EquipmentId { get; set; }
        /// <summary>カメラID</summary>
        int CameraId { get; set; }
        /// <summary>状態</summary>
        VideoActiveXStatus Status { get; set; }
        /// <summary>EvAPI/VIApi の再生コントロール（ActiveX を包むものは null で、AxHost を配置する）</summary>
        UserControl UserControl { get; }
        /// <summary>包んでいる機器のActiveX</summary>
        Control AxHost { get; }
        /// <summary>表示エリア番号など、配置側が付ける値</summary>
        object Tag { get; set; }
        /// <summary>
        /// Matches Control.ContextMenuStrip, so a Control-derived implementation satisfies it with
        /// its inherited property.
        /// </summary>
        ContextMenuStrip ContextMenuStrip { get; set; }

        bool AudioIconDisplayMonitor { get; set; }
        bool AudioPossibleScreen { get; set; }
        int AutoTrackSetting { get; set; }
        int AvmdFrameValid { get; set; }
        int ChannelNo { get; set; }
        bool CroppingMode { get; set; }
        int DebugOutputMode { get; set; }
        bool DistortionCorrectionEnable { get; set; }
        int DotByDot { get; set; }
        int DotByDotMode { get; set; }
        bool DragZoomEnable { get; set; }
        int EleZoomCropMoveMode { get; set; }
        int EleZoomMax { get; set; }
        int EleZoomSmoothMoveCount { get; set; }
        int EleZoomSmoothMoveTime { get; set; }
        int ExecStreamType { get; set; }
        bool ExtractionAudioIconMode { get; set; }
        int FaceFrameValid { get; set; }
        bool Fish3DVisible { get; set; }
        int FishCropType { get; set; }
        int FishEyeDecodeEnabled { get; set; }
        int FishEyeDecodeMode { get; set; }
        int FishEyeDoublePanoramaCropPosUpDown { get; set; }
        int FishEyeDoublePanoramaUpsideDown { get; set; }
        int FishEyeImageDecodeHeight { get; set; }
        int FishEyeImageDecodeWidth { get; set; }
        int FishEyeInstallationStyle { get; set; }
        int FishEyeInstallationStyle2 { get; set; }
        int FishEyePanoramaCropPosUpDown { get; set; }
        double FishEyePanoramaStartAngle { get; set; }
        int FishEyeReceiveMode { get; set; }
        int FishEyeSmoothMoveCount { get; set; }
        int FishEyeSmoothMoveTime { get; set; }
        bool FisheyeSmoothMoving { get; set; }
        int FisyEyeCropMoveMode { get; set; }
        bool FixedEleZoomEnable { get; set; }
        bool FrameBorder { get; set; }
        AsDateTime FrameDate { get; set; }
        int H264ColorRangeMode { get; set; }
        int HalfTone { get; set; }
        int ImageDecodeHeight { get; set; }
        int ImageDecodeWidth { get; set; }
        int ImageFitToControl { get; set; }
        /// <summary>
        /// The zero members of this enum and of QuoridorType and RateType (None, Unknown, Full) are
        /// what an unassigned auto-property backing field holds.
        /// </summary>
        AreaLayoutType LayoutType { get; set; }
        int LeaveImageEnable { get; set; }
        int MarkerMode { get; set; }
        int MarkerSize { get; set; }
        int Monitor { get; set; }
        int MORInitialLearnMode { get; set; }
        bool MorTextEnable { get; set; }
        int MuteLevel { get; set; }
        AsDateTime NowFrameDate { get; set; }
        bool PcMorEnable { get; set; }
        int PCMORLearnStat { get; set; }
        int prevMorLearnImageHeight { get; set; }
        int prevMorLearnImageWidth { get; set; }
        AreaQuoridorType QuoridorType { get; set; }
        SizeRateType RateType { get; set; }
        int RawImageHeight { get; set; }
        int RawImageWidth { get; set; }
        int RightClickX { get; set; }
        int RightClickY { get; set; }
        int SDRecordingState1 { get; set; }
        int SDRecordingState2 { get; set; }
        int SDSpeed { get; set; }
        int SDStatus { get; set; }
        bool Sequence { get; set; }
        int ShowStreamStatus { get; set; }
        int SmoothView { get; set; }
        int StreamType { get; set; }
        bool Thinning { get; set; }
        int TraceLineValid { get; set; }
        int ViewHeight { get; set; }
        int ViewWidth { get; set; }
        bool VisibilityEnhancementDtccEnable { get; set; }
        bool VisibilityEnhancementFrmsynEnable { get; set; }
        bool VisibilityEnhancementSettingMode { get; set; }
        bool VisibilityEnhancementSnowEnable { get; set; }
        int VMDAreaMax { get; set; }
        int VmdEnable { get; set; }
        int VMREnable { get; set; }
        int VolumeLevel { get; set; }

        /// <summary>
        /// These six events have the same delegate types as the Control events with the same names.
        /// </summary>
        event EventHandler Click;
        event EventHandler DoubleClick;
        event MouseEventHandler MouseClick;
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseUp;
        event MouseEventHandler MouseWheel;
        /// <summary>黒画像（映像なし）になった</summary>
        event EventHandler BlackImage;

        /// <summary>
        /// These operations return void, unlike the int-returning setters in the other part, so
        /// callers get no status code back from them.
        /// </summary>
        void ClearVideoImage();
        void DeleteTitle(int titleNo);
        void StartMORInitialLearn();
        void RegistDisplayStateInfo();
        void SetDisplayStateInfo();
        void SetDragDrop();
        void Fish3DPTZReset();
        void DeleteFishEyePresetInfo();
        void DeleteFishEyePtzInfo();
        void Delete4PtzFrame();
        void DeleteAvmdSensingFrame();
        void ClearVisibilityEnhancementMaskArea();
        void SetVMDAreaPattern(int area, int pattern, int x, int y);
        void SetAiAlarmObjectName(int no, string name);
    }
}
