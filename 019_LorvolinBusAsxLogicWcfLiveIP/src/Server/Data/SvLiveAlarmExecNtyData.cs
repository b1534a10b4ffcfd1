/*
 * Live alarm payload: areaMode, dispScrNo, equipmentID and cameraID, all Int32 values -1 by
 * default, and a message string that starts empty, handed whole to the handler.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvLiveAlarmExecNtyData
    {
        [DataMember]
        public Int32 areaMode = -1;
        [DataMember]
        public Int32 dispScrNo = -1;
        [DataMember]
        public Int32 equipmentID = -1;
        [DataMember]
        public Int32 cameraID = -1;
        [DataMember]
        public string message = string.Empty;

        public delegate void DelegateSvLiveAlarmExecNtyEvent(SvLiveAlarmExecNtyData data);

    }
}
