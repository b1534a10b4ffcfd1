/*
 * Area-change payload extended with ptzNumber, 0 by default; it inherits the call-control,
 * area-mode and selected-area members from BaseData.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaChange4PtzNtyData : BaseData
    {
        [DataMember]
        public int ptzNumber;

        public delegate void DelegateSvAreaChange4PtzNtyEvent(SvAreaChange4PtzNtyData data);
    }
}
