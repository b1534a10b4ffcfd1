using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClAVMDFrameVisibleNtyData送信データ
    /// </summary>
    [DataContract]
    public class ClAVMDFrameVisibleNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAVMDFrameVisibleNtyEvent(ClAVMDFrameVisibleNtyData data);

        /// <summary>
        /// パラメータ
        /// </summary>
        [DataMember]
        public int Param = -1;
    }
}
