/*
 * Live monitor state: areaCount and monitorCount, 0 by default, and a dictionary from int to lists
 * of int.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvLiveMonitorStateNtyData
    {
        [DataMember]
        public Int32 areaCount;
        [DataMember]
        public Int32 monitorCount;
        /// <summary>
        /// No initializer, so this stays null unless the sender sets it.
        /// </summary>
        [DataMember]
        public Dictionary<int,List<int>> liveMonitorAreaModeDic;

        public delegate void DelegateSvLiveMonitorStateNtyEvent(SvLiveMonitorStateNtyData data);

    }
}
