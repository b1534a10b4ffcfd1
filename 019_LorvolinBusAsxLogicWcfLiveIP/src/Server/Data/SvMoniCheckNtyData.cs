/*
 * Payload of IServer.SvMoniCheckNty: a MoniCheckType picks one of five kinds, and the single int
 * val carries the value for that kind.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 表示切替通知データ
    /// </summary>
    [DataContract]
    public class SvMoniCheckNtyData
    {
        public enum MoniCheckType
        {
            Group,
            Camera,
            Avmd,
            AvmdTraceLine,
            FrameDisplayFlag
        }

        public delegate void DelegateSvMoniCheckNtyEvent(MoniCheckType type, SvMoniCheckNtyData data);

        /// <summary>値</summary>
        [DataMember]
        public int val;
    }
}
