/*
 * Base of reply payloads: a single result flag, false by default.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class BaseResData
    {
        [DataMember]
        public bool result;
    }
}
