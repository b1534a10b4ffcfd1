using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClLiveCloseNty送信データ
    /// </summary>
    [DataContract]
    public class ClLiveCloseNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClLiveCloseNtyEvent();
    }
}
