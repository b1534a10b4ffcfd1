/*
 * Request payload with a single val, -1 by default; its handler delegate returns nothing.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamDateTimeReqData
    {
        [DataMember]
        public int val = -1;


        public delegate void DelegateSvCamDateTimeReqEvent(SvCamDateTimeReqData data);
    }
}
