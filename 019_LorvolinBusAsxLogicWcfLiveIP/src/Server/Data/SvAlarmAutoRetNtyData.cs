/*
 * Payload of areaMode and monitaStateType plus its handler delegate type; neither int has an
 * initializer, so both default to 0.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAlarmAutoRetNtyData
    {
        [DataMember]
        public Int32 areaMode;
        [DataMember]
        public Int32 monitaStateType;

        public delegate void DelegateSvAlarmAutoRetNtyEvent(SvAlarmAutoRetNtyData val);
    }
}
