/*
 * Payload of IServer.SvResetSelNty: a ResetType picks one of four reset kinds, and the int val
 * carries the accompanying value.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 撮像系リセット通知データ
    /// </summary>
    [DataContract]
    public class SvResetSelNtyData
    {
        public enum ResetType
        {
            RELEASE_WARNING,
            RELEASE_BREAKDOWN,
            MANUAL_ALARM,
            ONLY_SELECT
        }

        public delegate void DelegateSvResetSelNtyEvent(ResetType type, SvResetSelNtyData data);

        /// <summary>値</summary>
        [DataMember]
        public int val;
    }
}
