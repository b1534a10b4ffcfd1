/*
 * Carries only an area number, defaulting to 0, plus the delegate type for its handler.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaClearNtyData 
    {
        [DataMember]
        public int area;
        public delegate void DelegateSvAreaClearNtyEvent(SvAreaClearNtyData data);
    }
}
