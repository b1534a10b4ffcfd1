/*
 * Payload of val, -1 by default, with an EvmodeCheckType of MAIN (0) or MONITOR (1); only MAIN has
 * an alias, Menu.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvEvmodeCheckNtyData 
    {
        public enum EvmodeCheckType
        {
            MAIN,
            MONITOR,
            // 004 (LiveMonitorIP) spells these members so
            Menu = MAIN,
        }
        [DataMember]
        public Int32 val = -1;

        public delegate void DelegateSvEvmodeCheckNtyEvent(EvmodeCheckType type, SvEvmodeCheckNtyData data);
    }
}
