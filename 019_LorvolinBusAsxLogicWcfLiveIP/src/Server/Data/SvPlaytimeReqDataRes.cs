/*
 * Playtime reply: result flag, playTime (DateTime.MinValue if unset), and timeZone and summertime,
 * both -1 by default.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvPlaytimeReqDataRes : BaseResData
    {
        [DataMember]
        public System.DateTime playTime;
        [DataMember]
        public int timeZone = -1;
        [DataMember]
        public int summertime = -1;
    }
}
