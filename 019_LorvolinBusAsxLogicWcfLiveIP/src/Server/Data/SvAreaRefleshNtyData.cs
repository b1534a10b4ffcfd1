/*
 * No data members; its handler delegate receives a bare visibility flag instead.
 */
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaRefleshNtyData 
    {
        public delegate void DelegateSvAreaRefleshNtyEvent(bool visible);
    }
}
