/*
 * Payload of the one-way IServer.SvImageInfoNty call: an area array plus speedUp and sequence,
 * where -1 means not specified. That -1 comes from field initializers, which run only when the
 * object is built with new and not when the serializer rebuilds it on receipt.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ライブ映像情報表示設定データ
    /// </summary>
    [DataContract]
    public class SvImageInfoNtyData : BaseData
    {
        public delegate void DelegateSvImageInfoNtyEvent(SvImageInfoNtyData data);

        /// <summary>全エリア(最大64)の映像エリア情報。エリア番号で引く</summary>
        [DataMember]
        public ImageAreaInfoData[] area;
        /// <summary>高速表示 (-1:指定なし)</summary>
        [DataMember]
        public int speedUp = -1;
        /// <summary>シーケンス (-1:指定なし)</summary>
        [DataMember]
        public int sequence = -1;
    }
}
