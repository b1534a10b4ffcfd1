/*
 * Request form: the handler delegate returns a SvDistortionCorrectionReqDataRes reply instead of
 * void.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvDistortionCorrectionReqData : BaseData
    {
        public delegate SvDistortionCorrectionReqDataRes DelegateSvDistortionCorrectionReqEvent(SvDistortionCorrectionReqData data);
    }
}
