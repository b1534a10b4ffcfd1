/*
 * Payload of IServer.SvSequenceNty carrying a sequence number; this call and its delegate take the
 * data first and the SequenceType second, the reverse of the other type-and-data delegates shown.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// シーケンス通知データ (特別再生時のみ使用)
    /// </summary>
    [DataContract]
    public class SvSequenceNtyData
    {
        public enum SequenceType
        {
            Started,
            Used
        }

        public delegate void DelegateSvSequenceNtyEvent(SvSequenceNtyData data, SequenceType type);

        /// <summary>シーケンス番号</summary>
        [DataMember]
        public int SequenceSeq;
    }
}
