/*
 * Payload of IServer.SvRestartNogoodNty naming one camera by equipmentId and cameraId; unlike
 * SvMoniRestartNtyData, no type enum travels with it.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 不調による再起動通知データ
    /// </summary>
    [DataContract]
    public class SvRestartNogoodNtyData
    {
        public delegate void DelegateSvRestartNogoodNtyEvent(SvRestartNogoodNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentId;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraId;
    }
}
