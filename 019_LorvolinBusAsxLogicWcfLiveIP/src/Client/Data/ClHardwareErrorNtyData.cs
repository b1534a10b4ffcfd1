using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClHardwareErrorNty送信データ
    /// </summary>
    [DataContract]
    public class ClHardwareErrorNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClHardwareErrorNtyEvent(ClHardwareErrorNtyData data, ClHardwareErrorNtyData.HardwareErrorType Type);
        /// <summary>
        /// HWエラー種別列挙型
        /// </summary>
        public enum HardwareErrorType { NORMAL, FULL, Normal = NORMAL, Trouble = 2 };
        /// <summary>
        /// 機器インデックス
        /// </summary>
        [DataMember]
        public int equipmentID = -1;
        /// <summary>
        /// カメラインデックス
        /// </summary>
        [DataMember]
        public int cameraId = -1;
        /// <summary>
        /// メッセージインデックス
        /// </summary>
        [DataMember]
        public string messageID = string.Empty;

        /// <summary>
        /// カメラ接続ステータス
        /// </summary>
        [DataMember]
        public int CameraConState;
        /// <summary>
        /// 発生時刻
        /// </summary>
        [DataMember]
        public DateTime occurTime;
        /// <summary>
        /// サマータイム
        /// </summary>
        [DataMember]
        public bool summertime = false;

        /// <summary>
        /// タイムゾーン
        /// </summary>
        [DataMember]
        public int timeZone = -1;
    }
}
