/*
 * Carries one forcusCameraExistFlg boolean, false unless set, plus the delegate type for its
 * handler.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvForcusCamExistNtyData
    {
        [DataMember]
        public bool forcusCameraExistFlg;

        public delegate void DelegateSvForcusCamExistNtyEvent(SvForcusCamExistNtyData data);
    }
}
