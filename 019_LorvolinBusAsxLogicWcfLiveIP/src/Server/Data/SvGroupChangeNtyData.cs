/*
 * Carries a groupSeq Int32, -1 by default, plus the delegate type through which its handler
 * receives it.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvGroupChangeNtyData 
    {
        [DataMember]
        public Int32 groupSeq = -1;
        public delegate void DelegateSvGroupChangeNtyEvent(SvGroupChangeNtyData data);
    }
}
