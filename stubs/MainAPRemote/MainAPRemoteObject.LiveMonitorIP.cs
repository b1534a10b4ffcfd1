// Stand-in (see MainAPRemoteObject.cs): the notices the live monitor (004) sends to the main application, with
// their payloads. A notice that reaches this object is written to the application log.
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAPRemote
{
    public partial class MainAPRemoteObject
    {
        /// <summary>再生状態</summary>
        public enum PlayStatus
        {
            PLAY_LIVE = 0,
            PLAY_PLAY = 1,
            PLAY_PAUSE = 2,
            PLAY_SPEED = 3,
        }

        /// <summary>再生速度</summary>
        public enum PlaySpeed
        {
            PLAY_POINT0 = 0,
            PLAY_POINT1 = 1,
        }

        /// <summary>ライブモニタからの結果・状態を通知する</summary>
        public void NotifyMessageReturn(ReturnInfo info)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifyMessageReturn kind " + info.Kind + " value " + info.Value1);
        }

        /// <summary>スナップショットを通知する</summary>
        public void NotifySnapShotResult(GetSnapShotResult result)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifySnapShotResult camera " + result.CameraId);
        }

        /// <summary>顔追跡の結果を通知する</summary>
        public void NotifyFaceTrackResult(Collection<DetectResult_asm> results, int particularPersonMenuSelect)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifyFaceTrackResult " + results.Count + " faces");
        }

        /// <summary>視認性向上の結果画像を通知する</summary>
        public void NotifyVisibilityEnhancementResult(VisibilityEnhancementResult result)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifyVisibilityEnhancementResult");
        }
    }

    /// <summary>
    /// ライブモニタからメインアプリケーションへの通知内容：種別と値、機器、番号の一覧
    /// </summary>
    [Serializable]
    public class ReturnInfo
    {
        /// <summary>結果種別</summary>
        public enum ReturnMessageType
        {
            FishEyeAdjustChedk = 16,
            PcMorResult = 17,
        }

        /// <summary>通知種別</summary>
        public enum ReturnType
        {
            CreateAreaErrorNotify = 11,
        }

        /// <summary>状態変化の通知種別</summary>
        public enum NotifyMessageType
        {
            DISPLAY_PCMOR = 30,
            MIC_CHANGE_01_CHANGED = 31,
            MIC_CHANGE_02_CHANGED = 32,
            MIC_VOLUME_CHANGED = 33,
            NOISE_REDUCTION_CHANGED = 34,
            VOICE_CLEAR_CHANGED = 35,
        }

        public ReturnInfo(int kind, int value1)
            : this(kind, value1, 0, null, null)
        {
        }

        public ReturnInfo(int kind, int value1, int value2, EquipmentModel equipment)
            : this(kind, value1, value2, equipment, null)
        {
        }

        public ReturnInfo(int kind, int value1, int value2, EquipmentModel equipment, int[] values)
        {
            Kind = kind;
            Value1 = value1;
            Value2 = value2;
            Equipment = equipment;
            Values = values;
        }

        public int Kind { get; set; }
        public int Value1 { get; set; }
        public int Value2 { get; set; }
        public EquipmentModel Equipment { get; set; }
        public int[] Values { get; set; }
    }

    /// <summary>スナップショット（JPEG）</summary>
    [Serializable]
    public class GetSnapShotResult
    {
        public GetSnapShotResult(byte[] image, int cameraId)
        {
            Image = image;
            CameraId = cameraId;
        }

        public byte[] Image { get; private set; }
        public int CameraId { get; private set; }
    }

    /// <summary>視認性向上の結果画像と元画像</summary>
    [Serializable]
    public class VisibilityEnhancementResult
    {
        public VisibilityEnhancementResult(byte[] enhancedImage, byte[] originalImage)
        {
            EnhancedImage = enhancedImage;
            OriginalImage = originalImage;
        }

        public byte[] EnhancedImage { get; private set; }
        public byte[] OriginalImage { get; private set; }
    }
}
