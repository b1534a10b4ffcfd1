/*
 * Edge recording search payload: searchTime plus equipment, camera channel, camera ID, time zone,
 * summertime and three SD fields, all Int32 values -1 by default.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvEdgeRecordingNtyData
    {
        /// <summary>
        /// Left unset, searchTime is DateTime.MinValue with Kind Unspecified.
        /// </summary>
        [DataMember]
        public System.DateTime searchTime;
        [DataMember]
        public Int32 equipmentID = -1;
        [DataMember]
        public Int32 cameraCH = -1;
        [DataMember]
        public Int32 cameraID = -1;
        [DataMember]
        public Int32 TimeZone = -1;
        [DataMember]
        public Int32 summertime = -1;
        [DataMember]
        public Int32 sdSearchStatus = -1;
        [DataMember]
        public Int32 sdStream = -1;
        [DataMember]
        public Int32 sdDstType = -1;

        public delegate void DelegateSvEdgeRecordingNtyEvent(SvEdgeRecordingNtyData data);
    }
}
