using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 監視側への決定エリア選択送信データ
    /// </summary>
    [DataContract]
    public class ClAreaSelectNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAreaSelectNtyEvent(ClAreaSelectNtyData data);

        /// <summary>
        /// 取得エリア取得処理中フラグ
        /// </summary>
        [DataMember]
        public bool selectMoveProcessing;

        /// <summary>
        /// 強制クリック処理フラグ
        /// </summary>
        [DataMember]
        public bool isForcedClickFunc;

        /// <summary>
        /// LiveMonitorの@IPインデックス
        /// </summary>
        [DataMember]
        public int liveMonitorIPIdx = -1;

        /// <summary>
        /// 魚眼切り出し番号
        /// </summary>
        [DataMember]
        public int fishEyeCropNumber;

        /// <summary>
        /// 魚眼受信ストリームタイプ
        /// </summary>
        [DataMember]
        public int fishEyeReceiveType;

        /// <summary>
        /// 魚眼デコードタイプ
        /// </summary>
        [DataMember]
        public int fishEyedDecodeType;

        /// <summary>
        /// クリック座標ポジション
        /// </summary>
        [DataMember]
        public int selectPositon = -1;
    }
}
