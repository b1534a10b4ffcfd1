/*
 * Adds to SEQSettingModel whether the proprietary alarm reception is on and which port it uses.
 * The port is kept even when reception is off and has no range check.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 独自機能アラーム受信設定
    /// </summary>
    [Serializable]
    public class OriginalAlarmSettingModel : SEQSettingModel
    {
        private bool _originalAlarmReceptFlag;
        private int _originalPortNo;

        /// <summary>
        /// 独自アラーム受信フラグ
        /// </summary>
        public bool OriginalAlarmReceptionFlag { get { return _originalAlarmReceptFlag; } set { _originalAlarmReceptFlag = value; } }

        /// <summary>
        /// 独自アラームポート番号
        /// </summary>
        public int OriginalPortNo { get { return _originalPortNo; } set { _originalPortNo = value; } }
    }
}
