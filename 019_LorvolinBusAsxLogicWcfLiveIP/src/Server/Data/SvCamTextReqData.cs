/*
 * Request payload of one val, -1 by default, with a void handler delegate.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamTextReqData
    {
        [DataMember]
        public int val = -1;


        public delegate void DelegateSvCamTextReqEvent(SvCamTextReqData data);
    }
}
