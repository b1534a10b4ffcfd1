using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClForcusCamExistChkNtyData送信データ
    /// </summary>
    [DataContract]
    public class ClForcusCamExistChkNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClForcusCamExistChkNtyEvent(ClForcusCamExistChkNtyData data);

        /// <summary>
        /// フォーカスカメラ有無
        /// </summary>
        [DataMember]
        public bool forcusCameraExistFlg;
    }
}
