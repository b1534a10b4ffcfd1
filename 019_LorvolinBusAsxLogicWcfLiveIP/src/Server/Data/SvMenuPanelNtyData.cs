/*
 * No data members; the handler delegate receives only an open flag.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvMenuPanelNtyData
    {
        public delegate void DelegateSvMenuPanelNtyDataEvent(bool open);
    }
}
