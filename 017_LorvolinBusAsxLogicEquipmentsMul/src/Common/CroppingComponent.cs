/*
 * Keeps one process-wide cropping state: the current cropping mode and a frame per camera ID, in
 * pixels of the decoded image. A camera without a stored frame gets the centred half of its image.
 * CreateCroppingArea stores that frame and switches the video control into cropping mode.
 * MouseWheel later resizes the stored frame around its centre, clamped to the image.
 * ClearCroppingMode and SelectedRectInitialize undo these separately: one clears the mode, the
 * other forgets a camera's frame.
 */
using System.Collections.Generic;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 切り出し（クロッピング）：選択エリアの映像上に切り出し枠を置き、マウスホイールで大きさを変える。
    /// 切り出しモード（-1: なし、0 以上: 切り出し枠の配置）と、カメラごとの枠を保持する。
    /// </summary>
    public class CroppingComponent
    {
        /// <summary>切り出しモード</summary>
        public static class CroppingModeType
        {
            public const int None = -1;
        }

        /// <summary>切り出し枠クリック時の通知</summary>
        public delegate void ClickEventDelegate();

        /// <summary>
        /// The smallest width or height, in pixels, that wheel resizing can reach.
        /// </summary>
        private const int MIN_SIZE = 16;
        private static readonly object _syncRoot = new object();
        private static CroppingComponent _instance;
        /// <summary>
        /// Keyed by camera ID and accessed without the lock, which only guards creation of the
        /// instance.
        /// </summary>
        private readonly Dictionary<int, Rectangle> _selectedRects = new Dictionary<int, Rectangle>();

        private CroppingComponent()
        {
            CroppingMode = CroppingModeType.None;
        }

        public static CroppingComponent Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    // The lock makes concurrent first callers share a single instance.
                    return _instance ?? (_instance = new CroppingComponent());
                }
            }
        }

        /// <summary>切り出しモード（-1: なし）</summary>
        public int CroppingMode { get; set; }
        /// <summary>切り出し枠の表示モード</summary>
        public int CroppingRectDisplayMode { get; set; }
        /// <summary>切り出し枠クリック時の通知先</summary>
        public ClickEventDelegate ClickEvent { get; set; }

        /// <summary>カメラの切り出し枠（なければ映像の中央半分）</summary>
        public Rectangle GetSelectedRect(IVideoActiveX video)
        {
            Rectangle rect;
            if (!_selectedRects.TryGetValue(video.CameraId, out rect))
            {
                // For a 1920x1080 image the default frame is (480, 270, 960, 540). A 0x0 image
                // gives an empty rectangle.
                rect = new Rectangle(video.ImageDecodeWidth / 4, video.ImageDecodeHeight / 4, video.ImageDecodeWidth / 2, video.ImageDecodeHeight / 2);
            }
            return rect;
        }

        /// <summary>切り出し枠を作り、映像コントロールを切り出しモードにする</summary>
        public void CreateCroppingArea(IVideoActiveX video, int croppingMode)
        {
            CroppingMode = croppingMode;
            // Storing the current or default frame fixes it, so later reads and wheel steps start
            // from it.
            _selectedRects[video.CameraId] = GetSelectedRect(video);
            // The video control enters cropping mode for any mode except -1.
            video.CroppingMode = croppingMode != CroppingModeType.None;
        }

        /// <summary>切り出しモードを解く</summary>
        public void ClearCroppingMode(IVideoActiveX video, int imageCount)
        {
            video.CroppingMode = false;
            // The shared mode is reset only when at most one image is shown. With more images it
            // keeps its value for the others.
            if (imageCount <= 1)
            {
                CroppingMode = CroppingModeType.None;
            }
        }

        /// <summary>映像の大きさが分かっている（切り出せる）か</summary>
        public bool CheckImageInfo(IVideoActiveX video)
        {
            return video.ImageDecodeWidth > 0 && video.ImageDecodeHeight > 0;
        }

        /// <summary>枠の表示モードを映像コントロールに反映する</summary>
        public void ChangeCroppingRectDisplayMode(IVideoActiveX video)
        {
            // Any nonzero display mode shows the frame border.
            video.FrameBorder = CroppingRectDisplayMode != 0;
        }

        /// <summary>カメラの切り出し枠を初期化する</summary>
        public void SelectedRectInitialize(int cameraId)
        {
            _selectedRects.Remove(cameraId);
        }

        /// <summary>前回の切り出し枠で切り出しモードに戻す</summary>
        public void setPrevCroppingArea(IVideoActiveX video, int croppingMode)
        {
            // Reuses the stored frame through GetSelectedRect. After SelectedRectInitialize, it
            // falls back to the centred default.
            CreateCroppingArea(video, croppingMode);
        }

        /// <summary>ホイールで切り出し枠を拡大・縮小する（位置は枠の中心のまま、映像の範囲内）</summary>
        public void MouseWheel(IVideoActiveX video, int x, int y, int delta)
        {
            // Wheel input is ignored when no cropping mode is set or the image size is still
            // unknown.
            if (CroppingMode == CroppingModeType.None || !CheckImageInfo(video))
            {
                return;
            }
            Rectangle rect = GetSelectedRect(video);
            // Scrolling forward (delta above 0) shrinks the frame by a tenth of its width, and
            // scrolling back grows it by a tenth.
            int step = delta > 0 ? -rect.Width / 10 : rect.Width / 10;
            int width = System.Math.Max(MIN_SIZE, System.Math.Min(video.ImageDecodeWidth, rect.Width + step));
            // The height scales with the width to keep the aspect ratio, and the divisor is at
            // least 1. A 960x540 frame shrunk to 864 wide becomes 864x486.
            int height = System.Math.Max(MIN_SIZE, System.Math.Min(video.ImageDecodeHeight, rect.Height * width / System.Math.Max(rect.Width, 1)));
            // Half the size change is added to the old corner to keep the centre, then clamped
            // inside the image. (480,270) becomes (528,297) for that 864x486 frame.
            int left = System.Math.Max(0, System.Math.Min(video.ImageDecodeWidth - width, rect.X + (rect.Width - width) / 2));
            int top = System.Math.Max(0, System.Math.Min(video.ImageDecodeHeight - height, rect.Y + (rect.Height - height) / 2));
            _selectedRects[video.CameraId] = new Rectangle(left, top, width, height);
        }
    }
}
