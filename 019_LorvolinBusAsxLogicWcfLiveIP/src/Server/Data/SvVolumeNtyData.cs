/*
 * Payload of IServer.SvVolumeNty: VolumeType chooses ADJUSTEDVOLUME or VOLUME, and the int volume
 * carries the level.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 上下映像音量通知データ
    /// </summary>
    [DataContract]
    public class SvVolumeNtyData
    {
        public enum VolumeType
        {
            ADJUSTEDVOLUME,
            VOLUME
        }

        public delegate void DelegateSvVolumeNtyEvent(VolumeType type, SvVolumeNtyData data);

        /// <summary>音量</summary>
        [DataMember]
        public int volume;
    }
}
