using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClAlarmResetNty送信データ
    /// </summary>
    [DataContract]
    public class ClAlarmResetNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAlarmResetNtyEvent();
    }
}
