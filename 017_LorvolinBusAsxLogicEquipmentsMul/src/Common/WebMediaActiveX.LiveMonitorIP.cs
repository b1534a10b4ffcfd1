/*
 * Supplies the members the live monitor calls on the video control. Most of them only keep a
 * value, or return a fixed result or default without side effects, so callers read back what they
 * set and nothing more. The two with real logic are GetImage, which wraps the control's current
 * picture with a time stamp, and ElectronicZoom, which converts between the control's zoom factor
 * and the enum in both directions.
 */
using System;
using ASM970.Lib.EvApi;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin360UnWarpWpfControl;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// WebMediaActiveX：ライブモニタ（004）が使う操作。機器のコントロールにはない操作なので、値を保持するだけの
    /// 素朴な動作（設定は成功 0 を返し、取得は既定値を返す）。
    /// </summary>
    public partial class WebMediaActiveX
    {
        /// <summary>魚眼3D表示の操作</summary>
        public Fish3DControl _fish3D { get; } = new Fish3DControl();

        /// <summary>表示中の映像の静止画（withTitle: 文字表示を含めるか。ここでは表示中の映像そのもの）</summary>
        public VideoImage GetImage(bool withTitle)
        {
            // CurrentImage is read once so the null check and the wrap use the same image.
            System.Drawing.Image current = CurrentImage;
            // No image gives null; otherwise the stamp is the time of this call, not FrameDate.
            return current == null ? null : new VideoImage { Image = current, PrintDateTime = Lorvolin.Bus.Asx.FW.DateLib.AsDateTime.FromNow() };
        }

        /// <summary>魚眼3D表示：クリック位置を中心に寄せる</summary>
        public class Fish3DControl
        {
            /// <summary>
            /// Both start at 0 and change only through SoftClickCentering.
            /// </summary>
            public int CenterX { get; private set; }
            public int CenterY { get; private set; }

            /// <summary>
            /// Records the click as the new centre; a later click replaces the earlier one.
            /// </summary>
            public void SoftClickCentering(int x, int y)
            {
                CenterX = x;
                CenterY = y;
            }
        }
        public IMAGE_TYPES? DewarpImageType { get; set; }
        /// <summary>電子ズーム：コントロールの EleZoom（倍率 1, 2, 4, 8）を等倍 None から一段ずつの値で</summary>
        public ElectronicZoomValue ElectronicZoom
        {
            // Reads by halving the control's factor with integer division: EleZoom 2 → 1, 4 → 2, 8
            // → 4, and 1 → 0.
            get { return (ElectronicZoomValue)(EleZoom / 2); }
            // Writes the inverse: enum value 2 stores EleZoom 4, and anything not above None
            // stores 1, so read values 1, 2 and 4 each round-trip to the same factor.
            set { EleZoom = value > ElectronicZoomValue.None ? 2 * (int)value : 1; }
        }
        /// <summary>
        /// Plain stored values that start at 0, 0.0 or false until the screen side writes them.
        /// </summary>
        public int FishEyeCropMode { get; set; }
        public double FishEyeDoublePanoramaStartAngle { get; set; }
        public bool RightClickOnDrawingArea { get; set; }
        public int TraceLineColor { get; set; }
        public int TraceLineSize { get; set; }
        public int SmoothFastPlayModeReg { get; set; }
        public int SmoothFastPlaySkipModeReg { get; set; }
        public NotifyDragDropDelegate NotifyDragDrop { get; set; }
        public event EventHandler<PlayStatusArgs> EvPlayStatus;
        public event EventHandler<RecordStatus> EvRecordStatus;
        public event EventHandler<DownloadStatus> EvDownloadStatus;
        public event EventHandler<SearchStatus> EvSearchStatus;
        public event EventHandler<ErrorArgs> EvError;
        /// <summary>
        /// Fixed results: true for the bool methods, OK for the face-frame methods and 0 for the
        /// int methods; none of them store their arguments.
        /// </summary>
        public bool ClearFishEyeDecodeMaxRate() { return true; }
        public void ClearPosition() {  }
        public IVideoActiveXResult DeleteFaceFrame(int shapeNo) { return IVideoActiveXResult.OK; }
        public int DisplayAvmdSensingFrame(int color, bool move) { return 0; }
        public void Draw4PtzFrame(int cropNumber, bool isFrame, bool selectFrameMove) {  }
        public IVideoActiveXResult DrawFaceFrame(int color, int lineWidth, int shapeNo, int imageWidth, int imageHeight, int x, int y, int width, int height) { return IVideoActiveXResult.OK; }
        public void Fish3DPTZ(double x, double y, double zoom) {  }
        /// <summary>
        /// Every out value comes back as 0 for integers and 0.0 for doubles.
        /// </summary>
        public void GetDisplayStateInfo(out int virtualCameraDirection, out double tiltLowerLimitAngle, out double tiltUpperLimitAngle, out double horizontalAngle, out double tilt, out double zoom, out int useOnlyTilt, out int straightPosValue, out int maxZoom) { virtualCameraDirection = default(int); tiltLowerLimitAngle = default(double); tiltUpperLimitAngle = default(double); horizontalAngle = default(double); tilt = default(double); zoom = default(double); useOnlyTilt = default(int); straightPosValue = default(int); maxZoom = default(int); }
        public double GetFishEyeCropPitching(int cropNumber, int axis) { return 0; }
        public int GetFishEyeCropPos(int cropNumber, int axis, int mode) { return 0; }
        /// <summary>
        /// Returns null for every preset number, so callers have to handle a missing preset.
        /// </summary>
        public PresetInfo GetFishEyePresetInfo(int presetNo) { return null; }
        public double GetFishEyeZoomRatio(int cropNumber) { return 0; }
        /// <summary>
        /// The ref arguments are left exactly as the caller passed them in.
        /// </summary>
        public void GetPosition(ref int startX, ref int startY, ref int endX, ref int endY) {  }
        /// <summary>
        /// Reports an empty view at 0,0 with zero width and height and result 0.
        /// </summary>
        public int GetViewPosition(out int x, out int y, out int width, out int height) { x = default(int); y = default(int); width = default(int); height = default(int); return 0; }
        public void ResetMouseState() {  }
        public int SetAiFrameColor(int frameNo, int color) { return 0; }
        public int SetAiFrameConfig(int frameNo, int category) { return 0; }
        public int SetAiFrameEdgeSize(int frameNo, int size) { return 0; }
        public int SetAvmdFrameColor(int frameNo, int color) { return 0; }
        public int SetAvmdFrameConfig(int frameNo, int category) { return 0; }
        public int SetAvmdFrameEdgeSize(int frameNo, int size) { return 0; }
        public void SetDisplayStateInfoPlayContinue(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition) {  }
        /// <summary>
        /// Returns 0 without changing ElectronicZoom or EleZoom.
        /// </summary>
        public int SetEleZoomView(int x, int y, int width, int height) { return 0; }
        public int SetFishEyeCropPitching(int cropNumber, double roll, double pitch, double yaw) { return 0; }
        public int SetFishEyeCropPos(int cropNumber, double x, double y, int mode) { return 0; }
        public int SetFishEyeCropPosAndZoom(int cropNumber, double x, double y, int mode, double zoom) { return 0; }
        public bool SetFishEyeCropSizeAll(int type) { return true; }
        public bool SetFishEyeDecodeMaxRateForType(int type) { return true; }
        public int SetFishEyeDecodeModeAndInstallationStyle2(int mode, int style) { return 0; }
        public int SetFishEyePanoramaInfo(double panoramaStartAngle, int doublePanoramaUpsideDown, double doublePanoramaStartAngle) { return 0; }
        public int SetFishEyePtzInfo(int cropNumber, double x, double y, double zoom) { return 0; }
        public int SetFishEyeZoomRatio(int cropNumber, double zoom) { return 0; }
        public int SetH264DecodeMaxRate(int streamNo, int resolution, int frameRate) { return 0; }
        public int SetHEVCDecodeMaxRate(int streamNo, int resolution, int frameRate) { return 0; }
        public void SetInstallationPositionForFish3D(int method) {  }
        public int SetMaxDrawRate(int rate) { return 0; }
        public int SetMORMode(int mode) { return 0; }
        public void SetTitle(int titleNo, string text, int x, int y, int position, string fontName, int fontSize, int color, int backColor, int backMode) {  }
        public int SetVisibilityEnhancementDtcc(int mode, int level, int brightness, int colorLevel, int size) { return 0; }
        public int SetVisibilityEnhancementFrmsyn(int type, int precision, int range, int detectMode, int detectLevel, int noiseLevel) { return 0; }
        public int SetVisibilityEnhancementMaskArea(int startX, int startY, int endX, int endY) { return 0; }
        public int SetVisibilityEnhancementSnow(int mode, int level) { return 0; }
        public int VisibilityEnhancement(bool enable, bool setMode) { return 0; }
    }
}
