/*
 * Adds to SEQSettingModel whether log data is deleted automatically and how many days logs are
 * kept. LogSaveDays has no range check, so zero or negative values pass through unchanged.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 自動削除設定
    /// </summary>
    [Serializable]
    public class AutoDeleteSettingModel : SEQSettingModel
    {
        private bool _logAutoDelFlag;
        private int _logSaveDays;

        /// <summary>
        /// ログデータの自動削除を設定
        /// </summary>
        public bool LogAutoDelFlag { get { return _logAutoDelFlag; } set { _logAutoDelFlag = value; } }

        /// <summary>
        /// ログの保存日数を設定
        /// </summary>
        public int LogSaveDays { get { return _logSaveDays; } set { _logSaveDays = value; } }
    }
}
