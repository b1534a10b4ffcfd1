using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    #region ClJudgeContinueNtyData
    /// <summary>
    /// ClJudgeContinueNty送信データ
    /// </summary>
    [DataContract]
    public class ClJudgeContinueNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClJudgeContinueNtyEvent(ClJudgeContinueNtyData data);

        /// <summary>
        /// 送信結果
        /// </summary>
        [DataMember]
        public int sendResult = -1;
    }
    #endregion
}
