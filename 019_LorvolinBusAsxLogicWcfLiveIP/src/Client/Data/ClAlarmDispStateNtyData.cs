using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 監視側へのAlarm通知データ
    /// </summary>
    [DataContract]
    public class ClAlarmDispStateNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAlarmDispStateNtyEvent(ClAlarmDispStateNtyData data);

        /// <summary>
        /// 点滅表示有無
        /// </summary>
        [DataMember]
        public bool dispSts;
    }
}
