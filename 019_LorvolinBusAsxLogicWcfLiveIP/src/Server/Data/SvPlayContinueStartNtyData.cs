/*
 * No data members; a parameterless delegate type is all it declares.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvPlayContinueStartNtyData
    {
        public delegate void DelegateSvPlayContinueStartNtyEvent();

    }
}
