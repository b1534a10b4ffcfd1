using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Status report adding form, panel, play and sound fields to BaseData.
    /// </summary>
    [DataContract]
    public class SvGetStatusReqData : BaseData
    {
        /// <summary>
        /// The bools default to false when built locally or when absent on the wire.
        /// </summary>
        [DataMember]
        public bool flgDownloadForm;
        [DataMember]
        public bool controlPanelChecked;
        [DataMember]
        public bool livePlay;
        /// <summary>
        /// The -1 defaults on these ints apply only to locally built objects.
        /// </summary>
        [DataMember]
        public int soundState = -1;
        [DataMember]
        public int volume = -1;
        [DataMember]
        public int volume2317 = -1;
        /// <summary>
        /// True when the live image of the focused area is to be switched (read by 004's focus-frame switch).
        /// </summary>
        [DataMember]
        public bool changeLiveImage;

        /// <summary>
        /// Named as a notification handler although the class is named as a request.
        /// </summary>
        public delegate void DelegateSvGetStatusNtyEvent(SvGetStatusReqData data);
    }
}
