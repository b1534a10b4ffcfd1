/*
 * Adds no members to BaseData; it gives the area-change handler its own payload type.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAreaChangeNtyData : BaseData 
    {
        public delegate void DelegateSvAreaChangeNtyEvent(SvAreaChangeNtyData data);
      }
}
