using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClFlgDownloadNty送信データ
    /// </summary>
    [DataContract]
    public class ClFlgDownloadNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClFlgDownloadNtyEvent();
    }
}
