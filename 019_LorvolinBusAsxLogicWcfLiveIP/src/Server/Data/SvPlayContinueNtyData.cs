/*
 * Payload of IServer.SvPlayContinueNty carrying playMode and playSpeed as plain ints; both are 0
 * when the sender leaves them unset.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生継続データ
    /// </summary>
    [DataContract]
    public class SvPlayContinueNtyData
    {
        public delegate void DelegateSvPlayContinueNtyEvent(SvPlayContinueNtyData data);

        /// <summary>再生モード</summary>
        [DataMember]
        public int playMode;
        /// <summary>再生速度</summary>
        [DataMember]
        public int playSpeed;
    }
}
