/*
 * Adds to SEQSettingModel one int, the drawing frame rate used when control has priority, stored
 * without a range check.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// パフォーマンス設定
    /// </summary>
    [Serializable]
    public class PerformanceSettingModel : SEQSettingModel
    {
        private int _receptFrameRate;

        /// <summary>
        /// 制御優先時描画フレームレートを設定
        /// </summary>
        public int ReceptionFrameRate { get { return _receptFrameRate; } set { _receptFrameRate = value; } }
    }
}
