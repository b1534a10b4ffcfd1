using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    #region ClAreaClearNtyData
    /// <summary>
    /// ClAreaClearNty送信データ
    /// </summary>
    [DataContract]
    public class ClAreaClearNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAreaClearNtyEvent();
    }
    #endregion
}
