/*
 * Superdynamic notification: adds no fields to BaseData; the handler gets a SuperdynamicType whose
 * ON/Start is 0 and OFF/End is 1.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamSuperdynamicNtyData : BaseData
    {
        public enum SuperdynamicType
        {
            ON,
            OFF,
            // 004 (LiveMonitorIP) spells these members so
            Start = ON,
            End = OFF,
        }


        public delegate void DelegateSvCamSuperdynamicNtyEvent(SuperdynamicType type, SvCamSuperdynamicNtyData data);

    }
}
