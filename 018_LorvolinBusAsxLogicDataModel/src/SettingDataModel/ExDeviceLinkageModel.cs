/*
 * Describes one action taken when an alarm from a given equipment, camera and alarm type fires.
 * The action can drive an external device, move a camera to a PTZ preset, sound a buzzer or audio
 * file, send mail, or perform a group action. Nested enums give the action kind, the lamp colour
 * and the buzzer pattern. Which of the many fields matter depends on Action, yet the class
 * enforces no such link. The four threshold setters are the only members that change what they
 * store, cutting each value to one decimal place. The dictionary and the mail list start empty
 * rather than null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部連携モデルクラス
    /// </summary>
    [Serializable]
    public class ExDeviceLinkageModel
    {
        /// <summary>
        /// アクション種別用の列挙体。
        /// </summary>
        public enum ActionType : int
        {
            /// <summary>
            /// 外部装置出力
            /// </summary>
            ExDevice = 0,
            /// <summary>
            /// PTZプリセット
            /// </summary>
            PTZPreset = 1,
            /// <summary>
            /// ブザー
            /// </summary>
            Buzzer = 2,
            /// <summary>
            /// メール
            /// </summary>
            Mail = 3,
            /// <summary>
            /// グループ
            /// </summary>
            Group = 4,
            // Spellings used by ExDeviceInfoModule (AsDB) for the same actions
            ScreenMode = ExDevice,
            /// <summary>
            /// Each alias takes the number of an earlier member, so a value of 1 cast to ActionType
            /// may print as either PTZPreset or PtzPreset. For the same reason a switch cannot list
            /// both names as separate cases, since they are a duplicate label.
            /// </summary>
            PtzPreset = PTZPreset,
            /// <summary>
            /// BuzzerFile and MailSend equal Buzzer and Mail, so comparisons treat them as the same
            /// action. Enum.GetNames still lists both spellings.
            /// </summary>
            BuzzerFile = Buzzer,
            MailSend = Mail
        }

        /// <summary>
        /// 点灯アクション用の列挙体。
        /// </summary>
        public enum LightingPattern : int
        {
            /// <summary>
            /// 消灯
            /// </summary>
            Off = 0,
            /// <summary>
            /// 赤
            /// </summary>
            Red = 1,
            /// <summary>
            /// 黄
            /// </summary>
            Yellow = 2,
            /// <summary>
            /// 緑
            /// </summary>
            Green = 3,
            /// <summary>
            /// 青
            /// </summary>
            Blue = 4,
            /// <summary>
            /// 白
            /// </summary>
            White = 5,
            /// <summary>
            /// 全て
            /// </summary>
            All = 6
        }

        /// <summary>
        /// ブザーパターン用の列挙体。
        /// </summary>
        public enum BuzzerPattern : int
        {
            /// <summary>
            /// OFF
            /// </summary>
            Off = 0,
            /// <summary>
            /// パターン1
            /// </summary>
            Pattern1 = 1,
            /// <summary>
            /// パターン2
            /// </summary>
            Pattern2 = 2,
            /// <summary>
            /// パターン3
            /// </summary>
            Pattern3 = 3,
            /// <summary>
            /// パターン4
            /// </summary>
            Pattern4 = 4,
            /// <summary>
            /// 閾値によるパターン
            /// </summary>
            ThresholdMode = 5
        }

        private int _exDeviceLinkageID;//外部連携ID
        /// <summary>
        /// Alarm type, equipment and camera together pick the alarm source this action reacts to.
        /// They are the same three fields AlarmLinkageModel carries.
        /// </summary>
        private int _alarmType;
        private int _equipmentID;
        private int _cameraID;
        private ActionType _actionType;//アクション分類
        /// <summary>
        /// What this ID refers to changes with _actionType, and it is not checked against it.
        /// </summary>
        private int _actionTargetID;//アクションターゲットID
        private LightingPattern _lightingType;//ライティング種別
        private int _lightingTime;//ライティング時間
        /// <summary>
        /// Besides the single _buzzerType there are four numbered patterns and four numbered
        /// thresholds. Nothing in this class links them, so callers decide how they combine.
        /// </summary>
        private BuzzerPattern _buzzerType;//ブザー種別
        private BuzzerPattern _buzzerType1;//ブザー種別1
        private BuzzerPattern _buzzerType2;//ブザー種別2
        private BuzzerPattern _buzzerType3;//ブザー種別3
        private BuzzerPattern _buzzerType4;//ブザー種別4
        private int _buzzerTime;//ブザー時間
        private int _category;//カテゴリ
        private int _area;//エリア
        /// <summary>
        /// Thresholds are doubles, cut to one decimal place by their setters. The initial value 0
        /// already fits that rule.
        /// </summary>
        private double _threshold1;//閾値1
        private double _threshold2;//閾値2
        private double _threshold3;//閾値3
        private double _threshold4;//閾値4
        private int _ptzPreset;//プリセット
        /// <summary>
        /// Maps an int key to a collection of linked cameras and starts empty. Keys are not
        /// checked: Dictionary.Add throws on a duplicate key, while the indexer replaces the
        /// existing entry.
        /// </summary>
        private Dictionary<int, Collection<LinkageCamData>> _camIDList = new Dictionary<int, Collection<LinkageCamData>>();
        private string _buzzerFilePath;//音声ファイルパス
        private string _title;//メールタイトル
        private string _message;//メール内容
        /// <summary>
        /// Starts as an empty collection. The setter accepts null, after which callers must check
        /// for null before adding.
        /// </summary>
        private Collection<MailSettingData> _mailSettingList = new Collection<MailSettingData>();//メール通知先情報テーブル
        private int _ivmdUserDefinedId;

        /// <summary>
        /// 外部連携ID
        /// </summary>
        public int ExDeviceLinkageID
        {
            get { return _exDeviceLinkageID; }
            set { _exDeviceLinkageID = value; }
        }
        /// <summary>
        /// アラーム種別
        /// </summary>
        public int AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }
        /// <summary>
        /// 設備DB-ID
        /// </summary>
        public int EquipmentID
        {
            get { return _equipmentID; }
            set { _equipmentID = value; }
        }
        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }
        /// <summary>
        /// アクション分類
        /// </summary>
        public ActionType Action
        {
            get { return _actionType; }
            set { _actionType = value; }
        }
        /// <summary>
        /// アクションターゲットID
        /// </summary>
        public int ActionTargetID
        {
            get { return _actionTargetID; }
            set { _actionTargetID = value; }
        }
        /// <summary>
        /// ライティング種別
        /// </summary>
        public LightingPattern LightingType
        {
            get { return _lightingType; }
            set { _lightingType = value; }
        }
        /// <summary>
        /// ライティング時間
        /// </summary>
        public int LightingTime
        {
            get { return _lightingTime; }
            set { _lightingTime = value; }
        }
        /// <summary>
        /// ブザー種別
        /// </summary>
        public BuzzerPattern BuzzerType
        {
            get { return _buzzerType; }
            set { _buzzerType = value; }
        }
        /// <summary>
        /// ブザー種別1
        /// </summary>
        public BuzzerPattern BuzzerType1
        {
            get { return _buzzerType1; }
            set { _buzzerType1 = value; }
        }
        /// <summary>
        /// ブザー種別2
        /// </summary>
        public BuzzerPattern BuzzerType2
        {
            get { return _buzzerType2; }
            set { _buzzerType2 = value; }
        }
        /// <summary>
        /// ブザー種別3
        /// </summary>
        public BuzzerPattern BuzzerType3
        {
            get { return _buzzerType3; }
            set { _buzzerType3 = value; }
        }
        /// <summary>
        /// ブザー種別4
        /// </summary>
        public BuzzerPattern BuzzerType4
        {
            get { return _buzzerType4; }
            set { _buzzerType4 = value; }
        }
        /// <summary>
        /// ブザー時間
        /// </summary>
        public int BuzzerTime
        {
            get { return _buzzerTime; }
            set { _buzzerTime = value; }
        }
        /// <summary>
        /// カテゴリ
        /// </summary>
        public int Category
        {
            get { return _category; }
            set { _category = value; }
        }
        /// <summary>
        /// 閾値1
        /// </summary>
        public double Threshold1
        {
            get { return _threshold1; }
            set
            {
                // Rounds down to one decimal, toward negative infinity. For example, 2.37 times 10
                // is about 23.7, Math.Floor gives 23, and 23 divided by 10 stores 2.3. Likewise
                // -2.37 gives -23.7, Math.Floor gives -24, and -2.4 is stored, so negative values
                // move away from zero.
                double temp = value;
                temp = temp * 10.0;
                temp = Math.Floor(temp);
                temp = temp / 10.0;
                _threshold1 = temp;
            }
        }
        /// <summary>
        /// 閾値2
        /// </summary>
        public double Threshold2
        {
            get { return _threshold2; }
            set
            {
                // Same one-decimal rounding down as Threshold1. A change to the rule has to be
                // made in all four setters to keep them alike.
                double temp = value;
                temp = temp * 10.0;
                temp = Math.Floor(temp);
                temp = temp / 10.0;
                _threshold2 = temp;
            }
        }
        /// <summary>
        /// 閾値3
        /// </summary>
        public double Threshold3
        {
            get { return _threshold3; }
            set
            {
                // Same rounding as the other thresholds. Whole numbers such as 3 come back
                // unchanged.
                double temp = value;
                temp = temp * 10.0;
                temp = Math.Floor(temp);
                temp = temp / 10.0;
                _threshold3 = temp;
            }
        }
        /// <summary>
        /// 閾値4
        /// </summary>
        public double Threshold4
        {
            get { return _threshold4; }
            set
            {
                // Math.Floor returns NaN and the infinities unchanged, so such input is stored as
                // given.
                double temp = value;
                temp = temp * 10.0;
                temp = Math.Floor(temp);
                temp = temp / 10.0;
                _threshold4 = temp;
            }
        }
        /// <summary>
        /// プリセット
        /// </summary>
        public int PTZPreset
        {
            get { return _ptzPreset; }
            set { _ptzPreset = value; }
        }
        /// <summary>
        /// 連携カメラリスト
        /// </summary>
        public Dictionary<int, Collection<LinkageCamData>> CamIDList
        {
            // Returns the live dictionary, so callers edit it in place. A set replaces it
            // outright, null included.
            get { return _camIDList; }
            set { _camIDList = value; }
        }
        /// <summary>
        /// 音声ファイルパス
        /// </summary>
        public string BuzzerFilePath
        {
            // The path is stored as given, and no existence check is made.
            get { return _buzzerFilePath; }
            set { _buzzerFilePath = value; }
        }
        /// <summary>
        /// メールタイトル
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// メール内容
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        /// <summary>
        /// メール通知先情報テーブル
        /// </summary>
        public Collection<MailSettingData> MailSettingList
        {
            // Returns the live collection, so added entries change this model directly.
            get { return _mailSettingList; }
            set { _mailSettingList = value; }
        }

        /// <summary>
        /// IVMD識別番号
        /// </summary>
        public int IvmdUserDefinedId
        {
            get { return _ivmdUserDefinedId; }
            set { _ivmdUserDefinedId = value; }
        }
    }
}
