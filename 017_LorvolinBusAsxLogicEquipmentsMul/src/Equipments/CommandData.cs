using System;
using System.Collections.Generic;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラ音声の入出力方式
    /// </summary>
    public enum AudioMode
    {
        None = 0,
        No = None, Off = None, N_Solo = None,
        In,
        Receive = In,
        Out,
        In_Out,
        HalfDuplex = In_Out,
        Full,
        FullDuplex = Full,
        Mix,
        Solo,
        Exclusive,
        Mode0, Mode1, Mode2, Mode3, Mode4,
        T01, T02,
        T02LicenseError,
        TwoWayLicenseError,
        TimerError,
    }

    /// <summary>
    /// 音声出力（送信）の状態
    /// </summary>
    public enum OutStatus
    {
        None = 0,
        Off = None,
        On,
        Receive,
        Send,
        Connect,
        ConnectOtherClient,
        Stop,
        Disable,
    }

    /// <summary>
    /// カメラ音声状態
    /// </summary>
    [Serializable]
    public class CameraAudioInfo
    {
        /// <summary>取得結果</summary>
        public CameraAudioResult Result { get; set; }
        /// <summary>音声入出力方式</summary>
        public AudioMode AudioMode { get; set; }
        /// <summary>音声出力状態</summary>
        public OutStatus OutStatus { get; set; }
        /// <summary>音声出力中のクライアントUID</summary>
        public string OutUid { get; set; }
    }

    /// <summary>
    /// 印刷・静止画保存用の画像
    /// </summary>
    public class VideoImage
    {
        /// <summary>画像</summary>
        public Image Image { get; set; }
        /// <summary>画像の日時</summary>
        public AsDateTime PrintDateTime { get; set; }
    }

    /// <summary>
    /// レコーダーのログ1件
    /// </summary>
    [Serializable]
    public class RecorderLog
    {
        /// <summary>ログ番号</summary>
        public int LogNo { get; set; }
        /// <summary>日時</summary>
        public AsDateTime LogDate { get; set; }
        /// <summary>プロトコル</summary>
        public string LogProtocol { get; set; }
        /// <summary>内容</summary>
        public string LogContent { get; set; }
    }

    /// <summary>
    /// デコーダー制御・状態取得の結果
    /// </summary>
    [Serializable]
    public class DecoderControlData
    {
        private readonly Dictionary<int, DecoderControlAreaItem> _areaInfo = new Dictionary<int, DecoderControlAreaItem>();

        /// <summary>結果</summary>
        public DecoderControlResult Result { get; set; }
        /// <summary>画面分割数</summary>
        public int Screen { get; set; }
        /// <summary>エラーのエリア番号</summary>
        public List<int> ErrorNumberList { get; set; }
        /// <summary>エリア毎の再生情報</summary>
        public Dictionary<int, DecoderControlAreaItem> AreaInfo { get { return _areaInfo; } }

        /// <summary>エリアの再生情報を追加する</summary>
        public void AddAreaInfo(int area, DecoderControlAreaItem item)
        {
            _areaInfo[area] = item;
        }
    }

    /// <summary>
    /// デコーダーのエリア1つの再生情報（タイトル、シーケンス、機種、IPアドレス、状態）
    /// </summary>
    [Serializable]
    public class DecoderControlAreaItem
    {
        public DecoderControlAreaItem(string title, string sequence, string modelType, string ipAddress, string status)
        {
            Title = title;
            Sequence = sequence;
            ModelType = modelType;
            IPAddress = ipAddress;
            Status = status;
        }

        public string Title { get; private set; }
        public string Sequence { get; private set; }
        public string ModelType { get; private set; }
        public string IPAddress { get; private set; }
        public string Status { get; private set; }
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// レコーダーの状態
    /// </summary>
    [Serializable]
    public class StatusInfoData
    {
        /// <summary>
        /// チャンネルの録画種別
        /// </summary>
        public enum RecordMode
        {
            NONE = 0,
            MOTION,
            AI_MOTION,
            SOUND,
            COMA,
        }

        /// <summary>取得結果</summary>
        public StatusResultInfo StatusResultInfo { get; set; }
        /// <summary>ライブ中（1）</summary>
        public int LivePlay { get; set; }
        /// <summary>再生モード</summary>
        public int PlayMode { get; set; }
        /// <summary>再生速度</summary>
        public int PlaySpeed { get; set; }
        /// <summary>SD再生モード</summary>
        public int SDPlayMode { get; set; }
        /// <summary>SD録画ボタン</summary>
        public int SDRecordButton { get; set; }
        /// <summary>画像データ有無</summary>
        public int ImageData { get; set; }
        /// <summary>コピー中（1）</summary>
        public int Copy { get; set; }
        /// <summary>削除中</summary>
        public int Delete { get; set; }
        /// <summary>緊急録画中（1）</summary>
        public int EmergencyRecord { get; set; }
        /// <summary>エラー</summary>
        public int Err { get; set; }
        /// <summary>アラーム</summary>
        public int Alarm { get; set; }
        /// <summary>アラーム制御</summary>
        public int AlarmControl { get; set; }
        /// <summary>アラームメッセージ</summary>
        public int AlarmMsg { get; set; }
        /// <summary>処理中</summary>
        public int Busy { get; set; }
        /// <summary>全チャンネル録画</summary>
        public int RecordChannelAll { get; set; }
        /// <summary>チャンネル毎の録画種別（RecordMode）</summary>
        public Dictionary<int, int> RecordChannel { get; set; } = new Dictionary<int, int>();
        /// <summary>チャンネル毎のライブ音声（1）</summary>
        public Dictionary<int, int> LiveAudioChannel { get; set; } = new Dictionary<int, int>();
        /// <summary>チャンネル毎の音声カメラ（1）</summary>
        public Dictionary<int, int> AudioCameraChannel { get; set; } = new Dictionary<int, int>();
    }

    /// <summary>
    /// 状態取得の結果
    /// </summary>
    public enum StatusResultInfo
    {
        SuccessState = 0,
        ErrorState,
    }
}
