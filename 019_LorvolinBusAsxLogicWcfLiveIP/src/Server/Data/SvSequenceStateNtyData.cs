/*
 * Payload of IServer.SvSequenceStateNty carrying one bool, statusIndication, for the sequence
 * state display.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// SEQ状態通知データ
    /// </summary>
    [DataContract]
    public class SvSequenceStateNtyData
    {
        public delegate void DelegateSvSequenceStateNtyEvent(SvSequenceStateNtyData data);

        /// <summary>状態表示</summary>
        [DataMember]
        public bool statusIndication;
    }
}
