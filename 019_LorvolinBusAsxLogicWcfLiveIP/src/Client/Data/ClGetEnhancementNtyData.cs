using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClGetEnhancementNty送信データ
    /// </summary>
    [DataContract]
    public class ClGetEnhancementNtyData
    {
        /// <summary>
        /// 監視側イベント送信デリゲート
        /// </summary>
        public delegate void DelegateClGetEnhancementNtyEvent(ClGetEnhancementNtyData data);

        /// <summary>
        /// 画像処理判定
        /// </summary>
        [DataMember]
        public bool judgeImage;
        
        /// <summary>
        /// 制御中判定
        /// </summary>
        [DataMember]
        public bool enable;
        
        /// <summary>
        /// 判定の切り抜き
        /// </summary>
        [DataMember]
        public int judgeCropping = -1;
        
        /// <summary>
        /// エリアモード
        /// </summary>
        [DataMember]
        public int areaMode = -1;
    }
}
