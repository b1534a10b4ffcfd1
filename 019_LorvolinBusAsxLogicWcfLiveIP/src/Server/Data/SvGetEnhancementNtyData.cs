/*
 * BaseData plus an enable flag, false by default; the handler delegate receives the whole payload.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvGetEnhancementNtyData : BaseData
    {
        [DataMember]
        public bool enable;


        public delegate void DelegateSvGetEnhancementNtyEvent(SvGetEnhancementNtyData data);
    }
}
