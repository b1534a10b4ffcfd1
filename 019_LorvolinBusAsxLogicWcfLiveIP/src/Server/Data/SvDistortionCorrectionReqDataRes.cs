/*
 * Reply holding the inherited result flag plus getDisioration, both false by default.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDistortionCorrectionReqDataRes : BaseResData
    {
        [DataMember]
        public bool getDisioration;
    }
}
