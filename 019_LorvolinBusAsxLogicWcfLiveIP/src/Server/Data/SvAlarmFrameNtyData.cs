/*
 * Frame notification holding mode, area, an unsigned color and an effect flag; all start at zero
 * or false, and the delegate receives the whole object.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAlarmFrameNtyData
    {
        [DataMember]
        public int mode;
        [DataMember]
        public int area;
        [DataMember]
        public uint color;
        [DataMember]
        public bool effect;
        public delegate void DelegateSvAlarmFrameNtyEvent(SvAlarmFrameNtyData data);
     }
}
