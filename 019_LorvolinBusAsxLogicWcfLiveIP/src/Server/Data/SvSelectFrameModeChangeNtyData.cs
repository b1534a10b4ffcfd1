/*
 * BaseData plus move and isClickEvent flags, both false by default; the handler delegate receives
 * the whole payload.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSelectFrameModeChangeNtyData : BaseData
    {
        [DataMember]
        public bool move;
        [DataMember]
        public bool isClickEvent;

        public delegate void DelegateSvSelectFrameModeChangeNtyEvent(SvSelectFrameModeChangeNtyData data);
    }
}
