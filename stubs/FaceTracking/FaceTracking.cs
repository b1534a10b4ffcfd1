// Stand-in for the vendor face detection / multi-camera tracking library (Lib_FaceTracking) and its
// face-detection window, which cannot be had here. It finds no faces: ExecDetectWrap answers zero results.
using System;
using System.Drawing;

namespace Lib_FaceTracking
{
    /// <summary>サムネイル画像</summary>
    public class ThumbImage
    {
        public Image Image { get; set; }
        public Image GetData() { return Image; }
    }

    /// <summary>検出結果（一件）：信頼度、顔向き、表示位置 [x, y, 幅, 高さ]、サムネイルとその位置</summary>
    public class DetectResult_ex : IDisposable
    {
        public float conf;
        public int pose;
        public int trackingID;
        public int[] dispRect = new int[4];
        public int[] dispThumbPos = new int[2];
        public ThumbImage dispThumb = new ThumbImage();
        public void Dispose() { dispThumb.Image?.Dispose(); }
    }

    /// <summary>検出結果（ライブラリ呼び出し用）</summary>
    public class DetectResultAsm : DetectResult_ex
    {
    }

    /// <summary>検出画像の入れ物</summary>
    public class CMCTImageContainer_ex : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>検出画像の入れ物（ライブラリ呼び出し用）</summary>
    public class CMCTImageContainerAsm : CMCTImageContainer_ex
    {
    }

    /// <summary>複数カメラ追跡（顔検出）</summary>
    public class CMultiCameraTrackingAsm : IDisposable
    {
        public bool Init() { return true; }

        public bool ExecDetectWrap(Image image, int mode, ref CMCTImageContainerAsm container, ref DetectResultAsm[] results, ref int resultCount)
        {
            resultCount = 0;
            return image != null;
        }

        public void Dispose() { }
    }
}
