// Stand-in for the vendor face detection / multi-camera tracking library (Lib_FaceTracking) and its
// face-detection window, which cannot be had here. It finds no faces: ExecDetectWrap answers zero results.
using System;
using System.Drawing;

namespace Lib_FaceTracking
{
    /// <summary>検出結果（一件）</summary>
    public class DetectResultAsm : IDisposable
    {
        public int trackingID { get; set; }
        public Rectangle FaceRect { get; set; }
        public void Dispose() { }
    }

    /// <summary>複数カメラ追跡（顔検出）</summary>
    public class CMultiCameraTrackingAsm : IDisposable
    {
        public bool Init() { return true; }

        public bool ExecDetectWrap(Image image, int mode, ref object container, ref DetectResultAsm[] results, ref int resultCount)
        {
            resultCount = 0;
            return image != null;
        }

        public void Dispose() { }
    }
}
