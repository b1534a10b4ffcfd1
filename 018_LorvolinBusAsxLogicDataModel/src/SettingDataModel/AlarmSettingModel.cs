/*
 * Extends SEQSettingModel with how the client reacts to alarms. It covers whether alarms are
 * listed and sounded, whether the live monitor and the map switch to the alarm automatically, and
 * how long the same alarm link is masked. The flags and the numeric fields do not depend on each
 * other here: a number such as the screen count or return time is stored even when its matching
 * flag is false.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// アラーム設定
    /// </summary>
    [Serializable]
    public class AlarmSettingModel : SEQSettingModel
    {
        private bool _alarmDispFlag;//アラーム情報設定
        /// <summary>
        /// Sound output is an int code rather than a bool, so more than two states fit. The meaning
        /// of each code is not defined in this class.
        /// </summary>
        private int _alarmSoundOutStatus;//アラーム音出力設定
        private bool _autoLiveSwitchFlag;//モキター表示自動切り替え設定
        /// <summary>
        /// The switch type, screen count and return time describe how automatic switching behaves.
        /// They are kept whatever _autoLiveSwitchFlag holds.
        /// </summary>
        private int _autoLiveSwitchType;//モニター表示自動切り替え
        private int _alarmLinkMaskingPeriod;//同一アラームリンクマスキング期間
        private int _autoLiveScreenCount;//モニター表示自動切り替え画面分割数
        private int _autoRetTime;//モニター表示自動切り替え経過時間
        private bool _autoMapSwitchFlag;//MAP画面表示自動切り替え
        /// <summary>
        /// Stored as a plain flag, and nothing here acts on it when it is set.
        /// </summary>
        private bool _alarmStateClear;//アラーム状態クリア

        /// <summary>
        /// アラーム情報通知
        /// </summary>
        public bool AlarmDispFlag { get { return _alarmDispFlag; } set { _alarmDispFlag = value; } }
        /// <summary>
        /// アラーム音通知
        /// </summary>
        public int AlarmSoundOutStatus { get { return _alarmSoundOutStatus; } set { _alarmSoundOutStatus = value; } }
        /// <summary>
        /// アラーム発生ﾓﾆﾀ画面自動表示
        /// </summary>
        public bool AutoLiveSwitchFlag { get { return _autoLiveSwitchFlag; } set { _autoLiveSwitchFlag = value; } }
        /// <summary>
        /// アラーム画面表示切り替え方法
        /// </summary>
        public int AutoLiveSwitchType { get { return _autoLiveSwitchType; } set { _autoLiveSwitchType = value; } }
        /// <summary>
        /// アラーム発生ﾓﾆﾀ同一アラームリンクマスキング期間
        /// </summary>
        public int AlarmLinkMaskingPeriod { get { return _alarmLinkMaskingPeriod; } set { _alarmLinkMaskingPeriod = value; } }
        /// <summary>
        /// アラーム発生ﾓﾆﾀ画面分割数
        /// </summary>
        public int AutoLiveScreenCount { get { return _autoLiveScreenCount; } set { _autoLiveScreenCount = value; } }
        /// <summary>
        /// アラーム発生ﾓﾆﾀ復帰経過時間
        /// </summary>
        public int AutoRetTime { get { return _autoRetTime; } set { _autoRetTime = value; } }

        /// <summary>
        /// アラーム発生MAP画面表示
        /// </summary>
        public bool AutoMapSwitchFlag { get { return _autoMapSwitchFlag; } set { _autoMapSwitchFlag = value; } }

        /// <summary>
        /// アラーム状態クリア
        /// </summary>
        public bool AlarmStateClear { get { return _alarmStateClear; } set { _alarmStateClear = value; } }
    }
}
