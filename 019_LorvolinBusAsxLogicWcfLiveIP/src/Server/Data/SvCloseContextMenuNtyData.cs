/*
 * Holds only a parameterless delegate type; the notification carries no data members.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCloseContextMenuNtyData
    {
        public delegate void DelegateSvCloseContextMenuNtyEvent();
    }
}
