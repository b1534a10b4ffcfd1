/*
 * No data members; the parameterless delegate signals the change without any payload.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvChangeIndividualGroupInfoNtyData 
    {
        public delegate void DelegateSvChangeIndividualGroupInfoNtyEvent();
    }
}
