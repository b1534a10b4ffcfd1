using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 監視側へのAlarm画像ハンドル送信データ
    /// </summary>
    [DataContract]
    public class ClAlarmCamDispNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClAlarmCamDispNtyEvent(ClAlarmCamDispNtyData data);

        /// <summary>
        /// 送信先ハンドル
        /// </summary>
        [DataMember]
        public IntPtr handle;

        /// <summary>
        /// 機器インデックス
        /// </summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>
        /// カメライベントID
        /// </summary>
        [DataMember]
        public int cameraId = -1;

        /// <summary>
        /// Alarmメッセージ
        /// </summary>
        [DataMember]
        public string message = string.Empty;
    }
}
