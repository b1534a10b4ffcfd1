/*
 * Edge recording control payload: a playTime plus area number, control type, direct step, added
 * seconds, time zone and summertime, every Int32 -1 by default.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvEdgeRecordingCtlNtyData
    {
        /// <summary>
        /// Without an initializer, playTime defaults to DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime playTime;
        [DataMember]
        public Int32 areaNo = -1;
        [DataMember]
        public Int32 ctrlType = -1;
        [DataMember]
        public Int32 directStep = -1;
        [DataMember]
        public Int32 addSeconds = -1;
        [DataMember]
        public Int32 TimeZone = -1;
        [DataMember]
        public Int32 summertime = -1;


        public delegate void DelegateSvEdgeRecordingCtlNtyEvent(SvEdgeRecordingCtlNtyData data);
    }
}
