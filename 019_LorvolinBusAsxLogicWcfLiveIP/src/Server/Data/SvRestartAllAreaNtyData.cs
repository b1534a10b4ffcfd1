/*
 * Payload of IServer.SvRestartAllAreaNty carrying one int val, documented as the playback state.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 全てのカメラエリアの再起動通知データ
    /// </summary>
    [DataContract]
    public class SvRestartAllAreaNtyData
    {
        public delegate void DelegateSvRestartAllAreaNtyEvent(SvRestartAllAreaNtyData data);

        /// <summary>再生状態</summary>
        [DataMember]
        public int val;
    }
}
