using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    #region ClFullScreenNtyData
    /// <summary>
    /// ClFullScreenNty送信データ
    /// </summary>
    [DataContract]
    public class ClFullScreenNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClFullScreenNtyEvent(ClFullScreenNtyData data);

        /// <summary>
        /// 全画面表示フラグ
        /// </summary>
        [DataMember]
        public bool fullScreenFlg;
    }
    #endregion
}
