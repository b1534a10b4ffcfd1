/*
 * Compensation notification: BaseData plus a compensationValue string, empty by default, and a
 * CompensationType of ON, OFF or SET (0 to 2) handed to the handler separately.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamCompensationNtyData : BaseData
    {
        public enum CompensationType
        {
            ON,
            OFF,
            SET,
            // 004 (LiveMonitorIP) spells these members so
            MODEON = ON,
            MODEOFF = OFF,
            CHANGE = SET,
        }

        [DataMember]
        public string compensationValue = string.Empty;

        public delegate void DelegateSvCamCompensationNtyEvent(CompensationType type, SvCamCompensationNtyData data);

    }
}
