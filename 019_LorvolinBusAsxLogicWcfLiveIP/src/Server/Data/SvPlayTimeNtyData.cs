/*
 * Payload of IServer.SvPlayTimeNty giving a GMT searchTime with its TimeZone and a summertime flag
 * that counts as applied for any nonzero value.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生時間タイム設定データ
    /// </summary>
    [DataContract]
    public class SvPlayTimeNtyData
    {
        public delegate void DelegateSvPlayTimeNtyEvent(SvPlayTimeNtyData data);

        /// <summary>再生時刻(GMT)</summary>
        [DataMember]
        public System.DateTime searchTime;
        /// <summary>タイムゾーン</summary>
        [DataMember]
        public int TimeZone;
        /// <summary>サマータイム (0以外:適用)</summary>
        [DataMember]
        public int summertime;
    }
}
