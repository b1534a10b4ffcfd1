/*
 * Declares the second part of the partial IVideoActiveX contract. It covers fisheye cropping and
 * dewarp settings, electronic zoom, AVMD/AI and face frames, visibility enhancement, decode-rate
 * limits, and events for playback, record, download, search and errors. It also declares the small
 * value types those members use. The compiler merges both partial declarations into one interface,
 * so an implementing class must supply every member from both parts. ElectronicZoomValue gives one
 * number several names, so callers using different naming sets still compare equal.
 */
using System;
using System.Windows.Forms;
using ASM970.Lib.EvApi;
using Lorvolin360UnWarpWpfControl;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 映像コントロール：ライブモニタ（004）が使う魚眼・電子ズーム・AVMD/AI枠・視認性向上・状態通知の操作。
    /// 戻り値 int は 0 が成功。
    /// </summary>
    public partial interface IVideoActiveX
    {
        /// <summary>VMR（動き検知）モード</summary>
        public enum VMRMode
        {
            /// <summary>
            /// Off and Original share the value 0, so ToString on that value may print either name;
            /// compare modes by value, not by name.
            /// </summary>
            Off = 0,
            Original = Off,
            EvMode = 1,
            ETCMode = 2,
        }

        /// <summary>VMRマーカー表示</summary>
        public enum VMRMarkerValue
        {
            /// <summary>
            /// On is 1, the same number as VMRMode.EvMode, but the two enums are distinct types and
            /// need a cast to compare.
            /// </summary>
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// Nullable, so an implementation can report that it has no value, which is distinct from
        /// IMAGE_TYPES.NONE.
        /// </summary>
        IMAGE_TYPES? DewarpImageType { get; set; }
        ElectronicZoomValue ElectronicZoom { get; set; }
        int FishEyeCropMode { get; set; }
        double FishEyeDoublePanoramaStartAngle { get; set; }
        bool RightClickOnDrawingArea { get; set; }
        int StreamStatusColor { get; set; }
        int TraceLineColor { get; set; }
        int TraceLineSize { get; set; }
        int SmoothFastPlayModeReg { get; set; }
        int SmoothFastPlaySkipModeReg { get; set; }
        /// <summary>
        /// A delegate property, not an event: assigning it replaces any earlier callback instead of
        /// adding to it.
        /// </summary>
        NotifyDragDropDelegate NotifyDragDrop { get; set; }
        /// <summary>
        /// Same name and type as Control.Parent, so a Control-derived implementation satisfies it
        /// with its inherited property.
        /// </summary>
        Control Parent { get; set; }

        event EventHandler<PlayStatusArgs> EvPlayStatus;
        event EventHandler<RecordStatus> EvRecordStatus;
        event EventHandler<DownloadStatus> EvDownloadStatus;
        event EventHandler<SearchStatus> EvSearchStatus;
        event EventHandler<ErrorArgs> EvError;
        /// <summary>
        /// Same signature as Control.MouseMove; the other mouse events are declared in the other
        /// part of this interface.
        /// </summary>
        event MouseEventHandler MouseMove;

        bool ClearFishEyeDecodeMaxRate();
        void ClearPosition();
        IVideoActiveXResult DeleteFaceFrame(int shapeNo);
        int DisplayAvmdSensingFrame(int color, bool move);
        void Draw4PtzFrame(int cropNumber, bool isFrame, bool selectFrameMove);
        /// <summary>
        /// shapeNo names the frame, so DeleteFaceFrame can later remove the same frame by that
        /// number.
        /// </summary>
        IVideoActiveXResult DrawFaceFrame(int color, int lineWidth, int shapeNo, int imageWidth, int imageHeight, int x, int y, int width, int height);
        void Fish3DPTZ(double x, double y, double zoom);
        /// <summary>
        /// As out parameters, all nine values must be assigned by the implementation before it
        /// returns, so callers need not initialise them.
        /// </summary>
        void GetDisplayStateInfo(out int virtualCameraDirection, out double tiltLowerLimitAngle, out double tiltUpperLimitAngle, out double horizontalAngle, out double tilt, out double zoom, out int useOnlyTilt, out int straightPosValue, out int maxZoom);
        double GetFishEyeCropPitching(int cropNumber, int axis);
        int GetFishEyeCropPos(int cropNumber, int axis, int mode);
        PresetInfo GetFishEyePresetInfo(int presetNo);
        double GetFishEyeZoomRatio(int cropNumber);
        /// <summary>
        /// Uses ref rather than out, so callers must initialise all four variables before the call,
        /// and an implementation may leave them unchanged.
        /// </summary>
        void GetPosition(ref int startX, ref int startY, ref int endX, ref int endY);
        int GetViewPosition(out int x, out int y, out int width, out int height);
        void ResetMouseState();
        int SetAiFrameColor(int frameNo, int color);
        int SetAiFrameConfig(int frameNo, int category);
        int SetAiFrameEdgeSize(int frameNo, int size);
        int SetAvmdFrameColor(int frameNo, int color);
        int SetAvmdFrameConfig(int frameNo, int category);
        int SetAvmdFrameEdgeSize(int frameNo, int size);
        void SetDisplayStateInfoPlayContinue(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition);
        int SetEleZoomView(int x, int y, int width, int height);
        int SetFishEyeCropPitching(int cropNumber, double roll, double pitch, double yaw);
        int SetFishEyeCropPos(int cropNumber, double x, double y, int mode);
        int SetFishEyeCropPosAndZoom(int cropNumber, double x, double y, int mode, double zoom);
        /// <summary>
        /// This and SetFishEyeDecodeMaxRateForType return bool, so the int status convention of the
        /// other setters does not apply to them.
        /// </summary>
        bool SetFishEyeCropSizeAll(int type);
        bool SetFishEyeDecodeMaxRateForType(int type);
        int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style);
        int SetFishEyePanoramaInfo(double panoramaStartAngle, int doublePanoramaUpsideDown, double doublePanoramaStartAngle);
        int SetFishEyePtzInfo(int cropNumber, double x, double y, double zoom);
        int SetFishEyeZoomRatio(int cropNumber, double zoom);
        int SetH264DecodeMaxRate(int streamNo, int resolution, int frameRate);
        int SetHEVCDecodeMaxRate(int streamNo, int resolution, int frameRate);
        void SetInstallationPositionForFish3D(int method);
        int SetMaxDrawRate(int rate);
        int SetMORMode(int mode);
        void SetTitle(int titleNo, string text, int x, int y, int position, string fontName, int fontSize, int color, int backColor, int backMode);
        int SetVisibilityEnhancementDtcc(int mode, int level, int brightness, int colorLevel, int size);
        int SetVisibilityEnhancementFrmsyn(int type, int precision, int range, int detectMode, int detectLevel, int noiseLevel);
        int SetVisibilityEnhancementMaskArea(int startX, int startY, int endX, int endY);
        int SetVisibilityEnhancementSnow(int mode, int level);
        int VisibilityEnhancement(bool enable, bool setMode);
    }

    /// <summary>電子ズーム倍率：None が等倍、OneTimes から一段ずつ 2倍、4倍、8倍（ImageAreaUC.SelectAreaElectronicZoom の読み替え）</summary>
    public enum ElectronicZoomValue
    {
        /// <summary>
        /// -1 lies outside every magnification step, so it cannot be confused with None (0).
        /// </summary>
        INVALID = -1,
        None = 0,
        /// <summary>
        /// OFF, ElectronicZoomDisable and EleZoomValue_1 are further names for 0, the same value as
        /// None.
        /// </summary>
        OFF = None,
        ElectronicZoomDisable = None,
        EleZoomValue_1 = None,
        OneTimes = 1,
        /// <summary>
        /// Each EleZoomValue_N alias equals the member one step below N: EleZoomValue_4 is
        /// TwoTimes, whose number is 2, so (int)EleZoomValue_4 is 2, not 4. EightTimes has no
        /// EleZoomValue alias.
        /// </summary>
        EleZoomValue_2 = OneTimes,
        TwoTimes = 2,
        EleZoomValue_4 = TwoTimes,
        FourTimes = 4,
        EleZoomValue_8 = FourTimes,
        EightTimes = 8,
    }

    /// <summary>映像コントロール操作の結果</summary>
    public enum IVideoActiveXResult
    {
        /// <summary>
        /// OK is 0, the same value the int-returning members use.
        /// </summary>
        OK = 0,
        NG = 1,
    }

    /// <summary>魚眼プリセット情報（切り出し位置の回転角とズーム）</summary>
    public class PresetInfo
    {
        /// <summary>
        /// The values come back from GetFishEyePresetInfo as one object. A new PresetInfo has all
        /// four values at 0.0 until they are set.
        /// </summary>
        public double Roll { get; set; }
        public double Pitch { get; set; }
        public double Yaw { get; set; }
        public double Zoom { get; set; }
    }

    /// <summary>ドラッグ＆ドロップ通知</summary>
    public delegate void NotifyDragDropDelegate(object sender);
}
