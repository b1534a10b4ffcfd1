/*
 * Drives audio on a camera's video control by copying values the screen has already stored on the
 * IVideoActiveX into the WebMediaActiveX behind it. Muting and volume are plain property copies.
 * Starting and stopping audio send are passed straight to the control.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 音声（受信・送信・音量）：映像コントロールの消音と音量、音声送信を画面の値で切り替える
    /// </summary>
    public class AudioComponent : IAudio, ICommand
    {
        /// <summary>音声受信開始：コントロールの消音を画面の値（0: 受信）にする</summary>
        public void StartReceive(IVideoActiveX activeX)
        {
            // Start and stop both copy MuteLevel, so the resulting mute state depends entirely on
            // the value the screen set before calling.
            Control(activeX).Mute = activeX.MuteLevel;
        }

        /// <summary>音声受信終了：コントロールを消音（画面の値 1）にする</summary>
        public void StopReceive(IVideoActiveX activeX)
        {
            Control(activeX).Mute = activeX.MuteLevel;
        }

        /// <summary>音声送信開始</summary>
        public void StartSend(IVideoActiveX activeX)
        {
            Control(activeX).StartSend();
        }

        /// <summary>音声送信終了</summary>
        public void StopSend(IVideoActiveX activeX)
        {
            Control(activeX).StopSend();
        }

        /// <summary>音量：コントロールの音量を画面の値にする</summary>
        public void AdjustedVolume(IVideoActiveX activeX)
        {
            // The camera and requested level are logged before the control changes, so the debug
            // log shows what was asked even if the assignment throws.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Debug, "AudioComponent.AdjustedVolume() camera=" + activeX.CameraId + " volume=" + activeX.VolumeLevel);
            Control(activeX).Volume = activeX.VolumeLevel;
        }

        /// <summary>
        /// A direct cast, so an AxHost that is not a WebMediaActiveX throws InvalidCastException
        /// instead of being skipped.
        /// </summary>
        private static WebMediaActiveX Control(IVideoActiveX activeX)
        {
            return (WebMediaActiveX)activeX.AxHost;
        }
    }
}
