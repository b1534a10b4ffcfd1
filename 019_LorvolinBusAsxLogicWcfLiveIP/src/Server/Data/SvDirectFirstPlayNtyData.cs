/*
 * Carries a playFlags boolean, false by default, and directStep, -1 by default, for the handler
 * delegate.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDirectFirstPlayNtyData 
    {
        [DataMember]
        public bool playFlags;
        [DataMember]
        public int directStep = -1;

        public delegate void DelegateSvDirectFirstPlayNtyEvent(SvDirectFirstPlayNtyData data);
    }
}
