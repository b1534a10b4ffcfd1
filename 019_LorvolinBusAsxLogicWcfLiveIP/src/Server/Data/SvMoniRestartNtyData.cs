/*
 * Payload of IServer.SvMoniRestartNty naming one camera by EquipmentId and CameraId; RestartType
 * tells the receiver whether this is Restart or RestartFromNG.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// モニタ再起動通知データ
    /// </summary>
    [DataContract]
    public class SvMoniRestartNtyData
    {
        public enum RestartType
        {
            Restart,
            RestartFromNG
        }

        public delegate void DelegateSvMoniRestartNtyEvent(RestartType type, SvMoniRestartNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int EquipmentId;
        /// <summary>カメラID</summary>
        [DataMember]
        public int CameraId;
    }
}
