/*
 * Payload of IServer.SvSearchPlayNty describing a search playback: the camera by equipmentID,
 * cameraID and cameraCH, an SD stream type, a GMT searchTime with TimeZone and a summertime flag
 * that applies when nonzero, and an SD search status.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 検索再生要求データ
    /// </summary>
    [DataContract]
    public class SvSearchPlayNtyData
    {
        /// <summary>
        /// Chooses BacktoLive or NoBacktoLive; values are sent by member name, so renaming one
        /// breaks the other end.
        /// </summary>
        public enum SearchPlayType
        {
            BacktoLive,
            NoBacktoLive
        }

        public delegate void DelegateSvSearchPlayNtyEvent(SearchPlayType type, SvSearchPlayNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentID;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraID;
        /// <summary>カメラCH</summary>
        [DataMember]
        public int cameraCH;
        /// <summary>SDストリームタイプ</summary>
        [DataMember]
        public int sdSteramType;
        /// <summary>検索時刻(GMT)</summary>
        [DataMember]
        public System.DateTime searchTime;
        /// <summary>タイムゾーン</summary>
        [DataMember]
        public int TimeZone;
        /// <summary>サマータイム (0以外:適用)</summary>
        [DataMember]
        public int summertime;
        /// <summary>SD検索状態</summary>
        [DataMember]
        public int sdSearchStatus;
    }
}
