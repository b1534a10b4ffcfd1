/*
 * Request with no input: its delegate returns a SvPlaytimeReqDataRes reply.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvPlaytimeReqData
    {
        public delegate SvPlaytimeReqDataRes DelegateSvPlaytimeReqEvent();

    }
}
