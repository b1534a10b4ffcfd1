/*
 * Carries a single val, -1 by default, plus the delegate type for its handler.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvPlayContinueEndNtyData
    {
        [DataMember]
        public int val = -1;

        public delegate void DelegateSvPlayContinueEndNtyEvent(SvPlayContinueEndNtyData data);

    }
}
