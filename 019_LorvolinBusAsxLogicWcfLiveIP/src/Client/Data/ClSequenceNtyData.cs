using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// シーケンス状態通知を表すデータ通知クラス。
    /// </summary>
    [DataContract]
    public class ClSequenceNtyData : BaseData
    {
        /// <summary>
        /// シーケンス状態通知タイプ
        /// </summary>
        public enum SequenceType
        {
            /// <summary>
            /// The sequence moved on to its next step; SequenceSeq carries the sequence number
            /// involved. The value 0 travels over WCF, so renumbering it breaks existing clients.
            /// </summary>
            CHANGE = 0,
            /// <summary>
            /// The sequence was paused. The type is passed next to the data rather than inside it,
            /// so the same payload class serves both cases.
            /// </summary>
            PAUSE = 1,
            // 004 (LiveMonitorIP) spells these members so
            Start = CHANGE,
            Stop = PAUSE,
        } ;

        /// <summary>
        /// シーケンス状態通知イベント
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Type"></param>
        public delegate void DelegateClSequenceNtyEvent(ClSequenceNtyData data, SequenceType Type);

        // シーケンス通番
        [DataMember]
        public int SequenceSeq = -1;
    }
}
