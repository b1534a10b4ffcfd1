/*
 * Payload of an ImageInfoDisplayType and a displayColor int, both starting at zero, so type begins
 * as OFF.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetImageInfoDisplayNtyData
    {
        public enum ImageInfoDisplayType
        {
            OFF ,
            /// <summary>
            /// ON is 3, not 1; the values 1 and 2 have no name.
            /// </summary>
            ON = 3
        }
        [DataMember]
        public ImageInfoDisplayType type;
        [DataMember]
        public int displayColor;
        

        public delegate void DelegateSvSetImageInfoDisplayNtyEvent(SvSetImageInfoDisplayNtyData data);

    }
}
