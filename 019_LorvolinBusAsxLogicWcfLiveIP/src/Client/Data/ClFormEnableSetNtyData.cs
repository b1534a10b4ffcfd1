using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// Form有効無効設定データ
    /// </summary>
    [DataContract]
    public class ClFormEnableSetNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClFormEnableSetNtyEvent(ClFormEnableSetNtyData data);

        /// <summary>
        /// 有効無効
        /// </summary>
        [DataMember]
        public bool enabledFlag;
    }
}
