using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClJudgeCroppingModeNty送信データ
    /// </summary>
    [DataContract]
    public class ClJudgeCroppingModeNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClJudgeCroppingModeNtyEvent(ClJudgeCroppingModeNtyData data);

        /// <summary>
        /// 切出しモード
        /// </summary>
        [DataMember]
        public int mode = -1;
    }
}
