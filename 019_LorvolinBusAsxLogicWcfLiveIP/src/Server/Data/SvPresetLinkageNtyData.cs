/*
 * Payload of IServer.SvPresetLinkageNty naming a camera by equipmentID and cameraCh, together with
 * the ptzPreset number to link it to.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラプリセット連動要求データ
    /// </summary>
    [DataContract]
    public class SvPresetLinkageNtyData
    {
        public delegate void DelegateSvPresetLinkageNtyEvent(SvPresetLinkageNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentID;
        /// <summary>カメラCH</summary>
        [DataMember]
        public int cameraCh;
        /// <summary>プリセット番号</summary>
        [DataMember]
        public int ptzPreset;
    }
}
