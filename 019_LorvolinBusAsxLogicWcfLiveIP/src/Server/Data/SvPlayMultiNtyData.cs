/*
 * Payload of IServer.SvPlayMultiNty: a screen count, where -1 means not specified, the list of
 * areas to play, and a GMT play time with timeZone and summertime, which applies when nonzero. The
 * -1 and the empty list come from initializers that run only when the object is built with new.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// マルチ再生要求データ
    /// </summary>
    [DataContract]
    public class SvPlayMultiNtyData : BaseData
    {
        public delegate void DelegateSvPlayMultiNtyEvent(SvPlayMultiNtyData data);

        /// <summary>画面数 (-1:指定なし)</summary>
        [DataMember]
        public int screenCount = -1;
        /// <summary>再生するエリア情報</summary>
        [DataMember]
        public List<AreaInfoData> areaInfo = new List<AreaInfoData>();
        /// <summary>再生時刻(GMT)</summary>
        [DataMember]
        public System.DateTime playTime;
        /// <summary>タイムゾーン</summary>
        [DataMember]
        public int timeZone;
        /// <summary>サマータイム (0以外:適用)</summary>
        [DataMember]
        public int summertime;
    }
}
