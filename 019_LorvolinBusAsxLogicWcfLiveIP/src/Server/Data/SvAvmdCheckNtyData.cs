/*
 * Payload of val, -1 by default; the handler also receives an AvmdType selecting one of two kinds.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAvmdCheckNtyData
    {
        public enum AvmdType
        {
            FLAME,
            TRACE,
            // 004 (LiveMonitorIP) spells these members so
            AngleFrame = FLAME,
            TraceLine = TRACE,
        }
        [DataMember]
        public int val = -1;

        public delegate void DelegateSvAvmdCheckNtyEvent(AvmdType type, SvAvmdCheckNtyData data);
    }
}
