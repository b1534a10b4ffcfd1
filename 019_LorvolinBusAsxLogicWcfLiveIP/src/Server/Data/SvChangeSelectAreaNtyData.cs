/*
 * Carries only CameraID, -1 by default, and does not derive from BaseData, so it has no areaMode.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvChangeSelectAreaNtyData
    {
        [DataMember]
        public int CameraID = -1;

        public delegate void DelegateSvChangeSelectAreaNtyEvent(SvChangeSelectAreaNtyData data);
    }
}
