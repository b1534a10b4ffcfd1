/*
 * Defines the event argument types for network, hardware and alarm notifications. Each constructor
 * copies its arguments into properties with private setters, so an instance does not change once
 * built. All of them, and the nested face-matching class, are marked [Serializable]. Only the
 * hardware arguments alter an input: they turn a null camera state into 0.
 */
using System;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ネットワーク障害通知
    /// </summary>
    [Serializable]
    public class NetworkErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Each argument is copied to a property without checks. MessageId is a string here, while
        /// the hardware and alarm arguments use an int and a byte for their MessageId.
        /// </summary>
        public NetworkErrorEventArgs(int equipmentId, int cameraId, string messageId, NetworkErrorStatus networkErrorInfo,
            AsDateTime riseNetworkErrorTime, bool applicationExecutionStatus)
        {
            EquipmentId = equipmentId;
            CameraId = cameraId;
            MessageId = messageId;
            NetworkErrorInfo = networkErrorInfo;
            // The time is stored as the caller gives it. Nothing here compares it with the current
            // clock or validates it.
            RiseNetworkErrorTime = riseNetworkErrorTime;
            ApplicationExecutionStatus = applicationExecutionStatus;
        }

        public int EquipmentId { get; private set; }
        public int CameraId { get; private set; }
        /// <summary>ログのメッセージID（NW_LOG_…）</summary>
        public string MessageId { get; private set; }
        public NetworkErrorStatus NetworkErrorInfo { get; private set; }
        /// <summary>発生日時</summary>
        public AsDateTime RiseNetworkErrorTime { get; private set; }
        /// <summary>アプリケーション実行中の検出か</summary>
        public bool ApplicationExecutionStatus { get; private set; }
    }

    /// <summary>
    /// ハードウェア障害通知
    /// </summary>
    [Serializable]
    public class HardwareErrorEventArgs : EventArgs
    {
        public HardwareErrorEventArgs(AsDateTime date, int equipmentId, int cameraId, string message, int category,
            int messageId, string detail, bool popup, bool map, int? cameraState)
        {
            Date = date;
            EquipmentId = equipmentId;
            CameraId = cameraId;
            Message = message;
            Category = category;
            MessageId = messageId;
            Detail = detail;
            Popup = popup;
            Map = map;
            // A null camera state becomes 0, so after construction a missing value and an explicit
            // 0 look the same. For example, null gives 0 and 3 gives 3.
            CameraState = cameraState ?? 0;
        }

        public AsDateTime Date { get; private set; }
        public int EquipmentId { get; private set; }
        public int CameraId { get; private set; }
        public string Message { get; private set; }
        public int Category { get; private set; }
        public int MessageId { get; private set; }
        public string Detail { get; private set; }
        public bool Popup { get; private set; }
        public bool Map { get; private set; }
        /// <summary>カメラの接続状態</summary>
        public int CameraState { get; private set; }
    }

    /// <summary>
    /// アラーム通知
    /// </summary>
    [Serializable]
    public class AlarmEventArgs : EventArgs
    {
        /// <summary>顔照合アラームの付加情報</summary>
        [Serializable]
        public class FaceMatchingAlarmData
        {
        }

        /// <summary>
        /// faceMatchingAlarm is stored as given, so FaceMatchingAlarm is null whenever the caller
        /// passes null.
        /// </summary>
        public AlarmEventArgs(AsDateTime date, int equipmentId, int cameraId, string message, bool popup, bool map,
            bool picout, bool isFourStreamMatch, FaceMatchingAlarmData faceMatchingAlarm, byte messageId, bool repeat)
        {
            Date = date;
            EquipmentId = equipmentId;
            CameraId = cameraId;
            Message = message;
            Popup = popup;
            Map = map;
            Picout = picout;
            IsFourStreamMatch = isFourStreamMatch;
            FaceMatchingAlarm = faceMatchingAlarm;
            MessageId = messageId;
            Repeat = repeat;
        }

        public AsDateTime Date { get; private set; }
        public int EquipmentId { get; private set; }
        public int CameraId { get; private set; }
        public string Message { get; private set; }
        public bool Popup { get; private set; }
        public bool Map { get; private set; }
        public bool Picout { get; private set; }
        public bool IsFourStreamMatch { get; private set; }
        public FaceMatchingAlarmData FaceMatchingAlarm { get; private set; }
        /// <summary>
        /// MessageId is a byte, which limits it to 0–255. A caller holding a wider int must narrow
        /// it before constructing the arguments.
        /// </summary>
        public byte MessageId { get; private set; }
        public bool Repeat { get; private set; }
    }
}
