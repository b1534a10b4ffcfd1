/*
 * Adds nothing to BaseData; only the inherited members and the handler delegate type exist.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvChangeRaiseNumberOfAreaData : BaseData
    {
        public delegate void DelegateSvChangeRaiseNumberOfAreaEvent(SvChangeRaiseNumberOfAreaData data);
    }
}
