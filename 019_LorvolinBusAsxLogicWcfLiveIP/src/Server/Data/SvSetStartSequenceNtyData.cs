/*
 * Payload of IServer.SvSetStartSequenceNty that adds a sequenceId to BaseData, naming the sequence
 * that multi display starts with.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// マルチ表示開始シーケンス指定データ
    /// </summary>
    [DataContract]
    public class SvSetStartSequenceNtyData : BaseData
    {
        public delegate void DelegateSvSetStartSequenceNtyEvent(SvSetStartSequenceNtyData data);

        /// <summary>シーケンスID</summary>
        [DataMember]
        public int sequenceId;
    }
}
