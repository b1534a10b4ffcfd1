/*
 * Privacy-mode notification: BaseData with a PrivacyModeType beside it, where ON and its alias
 * Start are 0, and OFF and End are 1.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamPrivacyModeNtyData : BaseData
    {
        public enum PrivacyModeType
        {
            ON,
            OFF,
            // 004 (LiveMonitorIP) spells these members so
            Start = ON,
            End = OFF,
        }


        public delegate void DelegateSvCamPrivacyModeNtyEvent(PrivacyModeType type, SvCamPrivacyModeNtyData data);

    }
}
