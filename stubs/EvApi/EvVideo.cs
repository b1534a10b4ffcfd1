// Stand-in (see EvApi.cs) for the live/multi-live part of the ASR500 vendor SDK: the EV video control (EvVideo),
// the multi-live calls of UserEvAPI and the device, camera and audio entries it lists. Nothing here receives
// video: no device is listed and the calls only keep their settings.
using System;

namespace ASM970.Lib.EvApi
{
    /// <summary>EV映像コントロール（ASR500のライブ・再生表示）</summary>
    public interface EvVideo
    {
        int EquipmentId { get; }
        int CameraCh { get; }
        bool ServerOpen { get; }
        int PlayStatus { get; }
        int Speed { get; }
        bool BufferingState { get; }
        IntPtr Handle { get; }
        bool AudioPossibleScreen { get; }
        int AudioRcvEnable { get; set; }
        int MuteLevel { get; set; }
        int VolumeLevel { get; set; }
        int Mute { get; set; }
        bool svOpen();
        void MultiAudioRcvEnable(IntPtr handle);
        void StartMultiLive();
        void svClose();
        CameraInfo GetCameraInfo(int index);
        DeviceInfo GetDeviceInfo(uint index);
        AudioInfo GetAudioInfo(uint deviceIndex, int audioIndex);
        int GetNumDevice();
        int GetNumAudios(uint deviceIndex);
    }

    /// <summary>機器（レコーダ）の一覧の一件</summary>
    public class DeviceInfo
    {
        public int DeviceID { get; set; }
    }

    /// <summary>カメラの一覧の一件</summary>
    public class CameraInfo
    {
        public int DeviceID { get; set; }
    }

    /// <summary>音声の一覧の一件</summary>
    public class AudioInfo
    {
        public int Type { get; set; }
    }

    public partial class UserEvAPI
    {
        public int AudioRcvEnable { get; set; }
        public int Mute { get; set; }
        public int SleepMilliseconds { get; set; }
        public int SetFrameFullrateTimerIntervalReversePlay { get; set; }

        public int GetNumDevice() { return 0; }
        public int GetNumAudios(uint deviceIndex) { return 0; }
        public DeviceInfo GetDeviceInfo(uint index) { return new DeviceInfo(); }
        public CameraInfo GetCameraInfo(int index) { return new CameraInfo(); }
        public AudioInfo GetAudioInfo(uint deviceIndex, int audioIndex) { return new AudioInfo(); }
        public void MultiAudioRcvEnable(IntPtr handle) { }
        public void StartMultiLive() { }
        public void ClearImage() { }
    }
}
