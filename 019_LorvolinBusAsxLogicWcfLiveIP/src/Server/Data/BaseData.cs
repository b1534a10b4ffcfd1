/*
 * Shared header inherited by many payloads: a call-control value, plus area mode and selected
 * area, both defaulting to -1.
 */
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class BaseData
    {
        [DataMember]
        public ConstantManager.CallControls callControl;

        [DataMember]
        public int areaMode = -1;

        [DataMember]
        public int selectArea = -1;
           
    }
}
