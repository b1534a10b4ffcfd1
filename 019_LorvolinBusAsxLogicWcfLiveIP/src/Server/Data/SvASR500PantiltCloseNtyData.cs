/*
 * Holds only a parameterless delegate type, so the notification carries no data.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvASR500PantiltCloseNtyData
    {
        public delegate void DelegateSvASR500PantiltCloseNtyEvent();
    }
}
