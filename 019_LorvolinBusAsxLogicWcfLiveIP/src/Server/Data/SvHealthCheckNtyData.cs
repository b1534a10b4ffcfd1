/*
 * Health check payload: equipmentID, -1 by default, with a HealthCheckSetType of OK (0) or NG (1),
 * whose aliases Recover and Failure share those values.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvHealthCheckNtyData
    {
        public enum HealthCheckSetType
        {
            OK,
            NG,
            // 004 (LiveMonitorIP) spells these members so
            Recover = OK,
            Failure = NG,
        }
        [DataMember]
        public Int32 equipmentID = -1;

        public delegate void DelegateSvHealthCheckNtyEvent(HealthCheckSetType type, SvHealthCheckNtyData data);
    }
}
