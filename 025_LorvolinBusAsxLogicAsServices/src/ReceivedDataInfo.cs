using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 受信データの種別
    /// </summary>
    public enum PanapKind
    {
        /// <summary>アラーム</summary>
        Alarm,
        /// <summary>緊急</summary>
        Emergency,
        /// <summary>セルフチェック結果</summary>
        Debug,
        /// <summary>自己診断結果</summary>
        Diagnostic,
    }

    /// <summary>
    /// 受信データの元メッセージ
    /// </summary>
    [Serializable]
    public class BaseMessage
    {
        /// <summary>機器(カメラ)での発生時刻 (GMT)</summary>
        public DateTime Gmt { get; set; }
    }

    /// <summary>
    /// 機器から受信したアラーム情報
    /// </summary>
    [Serializable]
    public class AlarmData
    {
        /// <summary>種別</summary>
        public PanapKind Kind { get; set; }
        /// <summary>カテゴリ区分</summary>
        public int Category { get; set; }
        /// <summary>メッセージID</summary>
        public int MsgId { get; set; }
        /// <summary>アラーム要因</summary>
        public int AlarmReason { get; set; }
        /// <summary>送信元機器の MAC アドレス</summary>
        public string MacAddress { get; set; }
        /// <summary>チャンネル (CameraIdList と同じ順)</summary>
        public List<int> Channels { get; set; } = new List<int>();
        /// <summary>機器が送ったメッセージ</summary>
        public string Message { get; set; }
        /// <summary>元メッセージ</summary>
        public BaseMessage BaseMsg { get; set; } = new BaseMessage();
    }

    /// <summary>
    /// 受信データ情報 (アラームプロセッサに渡す)
    /// </summary>
    [Serializable]
    public class ReceivedDataInfo
    {
        /// <summary>アラーム情報</summary>
        public AlarmData AlarmData { get; set; } = new AlarmData();
        /// <summary>機器ID</summary>
        public int EquipmentId { get; set; }
        /// <summary>カメラID (チャンネル毎)</summary>
        public List<int> CameraIdList { get; set; } = new List<int>();
        /// <summary>受信時刻 (GMT)</summary>
        public DateTime Gmt { get; set; }
        /// <summary>サマータイム中か</summary>
        public bool Summertime { get; set; }
        /// <summary>タイムゾーン (分)</summary>
        public int TimeZone { get; set; }
        /// <summary>ポップアップ表示するか</summary>
        public bool Popup { get; set; } = true;
        /// <summary>切出し済みか</summary>
        public bool Picout { get; set; }
        /// <summary>4ストリーム一致か</summary>
        public bool IsFourStreamMatch { get; set; }
        /// <summary>顔照合アラーム情報</summary>
        public object FMAlarmData { get; set; }
    }
}
