/*
 * Carries one statusIndication flag, false unless set, and the delegate type for its handler.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamDateChangeNtyData
    {
        [DataMember]
        public bool statusIndication;


        public delegate void DelegateSvCamDateChangeNtyEvent(SvCamDateChangeNtyData data);

    }
}
