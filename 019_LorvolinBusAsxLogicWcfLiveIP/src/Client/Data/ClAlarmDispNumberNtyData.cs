using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 監視側へのAlarm表示番号送信データ
    /// </summary>
    [DataContract]
    public class ClAlarmDispNumberNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAlarmDispNumberNtyEvent(ClAlarmDispNumberNtyData data);

        /// <summary>
        /// 自動リセット重要度
        /// </summary>
        [DataMember]
        public int rank = -1;
    }
}
