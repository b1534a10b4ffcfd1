/*
 * BaseData plus cameraId, 0 by default since it has no initializer, and a cipherKey string
 * starting empty.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvSetCipherKeyNtyData : BaseData
    {
        [DataMember]
        public Int32 cameraId;
        [DataMember]
        public string cipherKey = string.Empty;

        public delegate void DelegateSvSetCipherKeyNtyEvent(SvSetCipherKeyNtyData data);

    }
}
