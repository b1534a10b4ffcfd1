/*
 * Serializable record of an area's width, height, X/Y location and image info; with no
 * initializers, the ints start at 0 and imageInfo at null.
 */
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class AreaInfoData
    {
        [DataMember]
        public int width;
        [DataMember]
        public int height;
        [DataMember]
        public int locationX;
        [DataMember]
        public int locationY;
        [DataMember]
        public ImageInfoData imageInfo;
    }
}
