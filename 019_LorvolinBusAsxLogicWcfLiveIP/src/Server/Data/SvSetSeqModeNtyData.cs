/*
 * No data members; the handler delegate takes the screen mode as an int.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetSeqModeNtyData
    {
        public delegate void DelegateSvSetSeqModeNtyEvent(int screenMode);
    }
}
