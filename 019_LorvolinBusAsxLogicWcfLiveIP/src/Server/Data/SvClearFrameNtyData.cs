/*
 * Carries mode and area, both 0 by default because they have no initializer, plus the handler
 * delegate type.
 */
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvClearFrameNtyData
    {
        [DataMember]
        public int mode;
        [DataMember]
        public int area;

        public delegate void DelegateSvClearFrameNtyEvent(SvClearFrameNtyData data);
    }
}
