/*
 * Adds to SEQSettingModel whether fault information is shown and an int code for fault sound
 * output. These mirror the display and sound pair that AlarmSettingModel keeps for alarms.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 障害情報設定
    /// </summary>
    [Serializable]
    public class ErrorSettingModel : SEQSettingModel
    {
        private bool _troubleDispFlag;
        private int _troubleSoundOutStatus;

        /// <summary>
        /// 障害情報表示有無
        /// </summary>
        public bool TroubleDispFlag { get { return _troubleDispFlag; } set { _troubleDispFlag = value; } }
        /// <summary>
        /// 障害音出力状態
        /// </summary>
        public int TroubleSoundOutStatus { get { return _troubleSoundOutStatus; } set { _troubleSoundOutStatus = value; } }

    }
}
