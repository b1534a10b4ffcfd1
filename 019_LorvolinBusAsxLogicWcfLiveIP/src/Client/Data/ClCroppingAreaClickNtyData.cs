using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClCroppingAreaClickNty送信データ
    /// </summary>
    [DataContract]
    public class ClCroppingAreaClickNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClCroppingAreaClickNtyEvent();

        /// <summary>
        /// パラメータ
        /// </summary>
        [DataMember]
        public int Param = -1;
    }
}
