/*
 * Carries equipmentId and cameraId, both -1 by default; two delegate types, for delete-and-restart
 * and for area image info deletion, share this payload.
 */
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDelAndRestartNtyData
    {
        [DataMember]
        public int equipmentId = -1;
        [DataMember]
        public int cameraId = -1;

        public delegate void DelegateSvDelAndRestartNtyEvent(SvDelAndRestartNtyData data);
        public delegate void DelegateSvDelAreaImageInfoNtyEvent(SvDelAndRestartNtyData data);

    }
}
