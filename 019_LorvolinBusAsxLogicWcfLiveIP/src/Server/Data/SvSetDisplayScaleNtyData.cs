/*
 * No data members; the handler delegate takes the scale as a double.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetDisplayScaleNtyData
    {
        public delegate void DelegateSvSetDisplayScaleNtyEvent(double scale);
    }
}
