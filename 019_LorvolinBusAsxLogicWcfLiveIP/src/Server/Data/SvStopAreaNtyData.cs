/*
 * Payload of IServer.SvStopAreaNty naming one camera by equipmentId and cameraId, with an int
 * networkErrorInfo for the network error state and a statusReset flag asking for the state to be
 * reset.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラエリア停止要求データ
    /// </summary>
    [DataContract]
    public class SvStopAreaNtyData
    {
        public delegate void DelegateSvStopAreaNtyEvent(SvStopAreaNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentId;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraId;
        /// <summary>ネットワーク異常状態</summary>
        [DataMember]
        public int networkErrorInfo;
        /// <summary>状態リセット</summary>
        [DataMember]
        public bool statusReset;
    }
}
