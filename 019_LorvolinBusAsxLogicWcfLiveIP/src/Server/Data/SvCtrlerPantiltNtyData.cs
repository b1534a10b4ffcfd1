/*
 * Controller pan-tilt notification: BaseData plus pan, tilt and zoom as Int32 values, each -1 by
 * default, and a direct string, empty by default, with a START or END type passed alongside.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCtrlerPantiltNtyData : BaseData
    {
        public enum PantiltType
        {
            START,
            END,
            // 004 (LiveMonitorIP) spells these members so
            Start = START,
            End = END,
        }
        [DataMember]
        public Int32 pan = -1;
        [DataMember]
        public Int32 tilt = -1;
        [DataMember]
        public Int32 zoom = -1;
        [DataMember]
        public string direct = string.Empty;

        public delegate void DelegateSvCtrlerPantiltNtyEvent(PantiltType type, SvCtrlerPantiltNtyData data);

    }
}
