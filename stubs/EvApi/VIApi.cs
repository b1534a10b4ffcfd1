// Stand-in for the VI video part of the ASR500 vendor SDK (ASM970.Lib.VIApi): the VI video control and its API
// object. Nothing here receives video; the calls only keep their settings.
using System;

namespace ASM970.Lib.VIApi
{
    /// <summary>VI映像コントロール</summary>
    public interface VIVideo
    {
        int EquipmentId { get; }
        int CameraCh { get; }
        bool ServerOpen { get; }
        int PlayStatus { get; }
        int Speed { get; }
        bool BufferingState { get; }
        IntPtr Handle { get; }
        void svClose();
    }

    /// <summary>VI映像API</summary>
    public class UserVIAPI : System.Windows.Forms.UserControl
    {
        public int SleepMilliseconds { get; set; }
        public int SetFrameFullrateTimerIntervalReversePlay { get; set; }
        public void ClearImage() { }
    }
}
