/*
 * Carries one decodeMode, -1 by default, plus the delegate type through which its handler receives
 * it.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvClearFisheyeDecNtyData
    {
        [DataMember]
        public int decodeMode = -1;

        public delegate void DelegateSvClearFisheyeDecNtyEvent(SvClearFisheyeDecNtyData data);
    }
}
