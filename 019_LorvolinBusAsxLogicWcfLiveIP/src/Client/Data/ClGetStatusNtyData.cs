/*
 * Bundles one status snapshot that the server pushes to the client through the one-way
 * IClient.ClGetStatusNty call, and hands it to handlers whole through the nested delegate. The
 * snapshot holds sound and microphone states as enums from ClSoundStateNtyData and
 * ClMicStateNtyData, the camera date and time, fish-eye correction settings, play mode and speed,
 * and many integer status codes. Most integers start at -1 and judgeCropping starts at -2.
 * PlaytimeData is created with the object, so it is non-null on the sending side, while
 * camDateTimeNtyData starts null until it is assigned.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 状態通知応答データクラス
    /// 状態通知応答データ格納クラス
    /// </summary>
    [DataContract]
    public class ClGetStatusNtyData
    {
        /// <summary>
        /// 状態通知イベント
        /// </summary>
        /// <param name="data"></param>
        public delegate void DelegateClGetStatusNtyEvent(ClGetStatusNtyData data);

        // 音声状態
        [DataMember]
        public ClSoundStateNtyData.SoundType soundStateNtyData;

        // マイク状態
        [DataMember]
        public ClMicStateNtyData.MicType micStateNtyData;

        // 音声モード
        [DataMember]
        public int audioModeNtyData;

        // カメラ日時状態
        [DataMember]
        public ClCamDateTimeNtyData camDateTimeNtyData;

        // 歪補正処理変更
        [DataMember]
        public bool isChangeFishEyeDecode;

        // 歪補正切出し番号
        [DataMember]
        public int fishEyeCropNumber;

        // 歪補正方式(受信方式)
        [DataMember]
        public int fishEyeReceiveType;

        // 歪補正方式(歪補正方式)
        [DataMember]
        public int fishEyedDecodeType;

        // areaModeNtyData
        [DataMember]
        public int areaMode = -1;

        // 再生モード
        [DataMember]
        public int playMode = -1;

        // 再生速度
        [DataMember]
        public int playSpeed = -1;

        // 状態
        [DataMember]
        public int state = -1;

        // ステップ
        [DataMember]
        public int step = -1;

        // コピー
        [DataMember]
        public int copy = -1;

        // 消去
        [DataMember]
        public int dell = -1;

        // REC
        [DataMember]
        public int rec = -1;

        // アラーム
        [DataMember]
        public int alarm = -1;

        // エラー
        [DataMember]
        public int err = -1;

        // バッファ
        [DataMember]
        public int buff = -1;

        // 緊プレ
        [DataMember]
        public int emr = -1;

        // SD+
        [DataMember]
        public int SdBuckup = -1;

        // ボリューム
        [DataMember]
        public int volume = -1;

        // No
        [DataMember]
        public int liveMonitorIPIdx = -1;

        // 選択位置
        [DataMember]
        public int selectPositon = -1;

        // 現エリア切り出し有無
        [DataMember]
        public int judgeCropping = -2;

        /// <summary>
        /// 再生日時
        /// </summary>
        [DataMember]
        public ClPlayStatusResData PlaytimeData = new ClPlayStatusResData();

        /// <summary>
        /// The -1 comes from the field initializer, which DataContractSerializer does not run when
        /// it deserializes. The value reaches the receiver only because the sender's object is
        /// serialized with the -1 it kept.
        /// </summary>
        [DataMember]
        public int stateSdBackup = -1;

        /// <summary>
        /// This field is separate from alarm above, and nothing in this class keeps the two in
        /// step.
        /// </summary>
        [DataMember]
        public int stateAlarm = -1;

        [DataMember]
        public int stateError = -1;

        [DataMember]
        public int stateRec = -1;

        /// <summary>
        /// Like the other state fields, this starts at -1 and is sent as its own data member.
        /// </summary>
        [DataMember]
        public int stateSdData = -1;
    }
}
