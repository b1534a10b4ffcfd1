using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClDistortionCorrectionNty送信データ
    /// </summary>
    [DataContract]
    public class ClDistortionCorrectionNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClDistortionCorrectionNtyEvenet(ClDistortionCorrectionNtyData data);

        /// <summary>
        /// パラメータ
        /// </summary>
        [DataMember]
        public int Param = -1;
    }
}
