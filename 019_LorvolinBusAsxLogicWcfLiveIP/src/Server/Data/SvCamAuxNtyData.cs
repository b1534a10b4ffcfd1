/*
 * Aux notification: BaseData plus auxtId, -1 by default, with an AuxType of OPEN (0) or CLOSE (1)
 * passed beside it; Type_Open and Type_Close share those values.
 */
using System.Runtime.Serialization;
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamAuxNtyData : BaseData
    {
        public enum AuxType
        {
            OPEN ,
            CLOSE,
            // 004 (LiveMonitorIP) spells these members so
            Type_Open = OPEN,
            Type_Close = CLOSE,
        }

        [DataMember]
        public int auxtId = -1;



        public delegate void DelegateSvCamAuxNtyEvent(AuxType type, SvCamAuxNtyData data);

    }
}
