using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClFaceTrackStartNty送信データ
    /// </summary>
    [DataContract]
    public class ClFaceTrackStartNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClFaceTrackStartNtyEvent();

        /// <summary>
        /// パラメータ
        /// </summary>
        [DataMember]
        public int Param = -1;
    }
}
