/*
 * BaseData plus procIdx, which defaults to -1; the delegate receives the whole payload.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaSelectNtyData :BaseData
    {
        [DataMember]
        public int procIdx = -1;
        public delegate void DelegateSvAreaSelectNtyEvent(SvAreaSelectNtyData data);
    }
}
