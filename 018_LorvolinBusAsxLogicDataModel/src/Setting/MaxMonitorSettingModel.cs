/*
 * Holds per-user monitor limits: overall operation and live maximums, plus separate maximums for
 * live monitors 1 to 3, all starting at zero.
 */
using System;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// モニタ最大数設定
    /// </summary>
    [Serializable]
    public class MaxMonitorSettingModel
    {
        /// <summary>操作モニタ最大数</summary>
        public int OpeMonitorMax { get; set; }
        /// <summary>ライブモニタ最大数</summary>
        public int LiveMonitorMax { get; set; }
        /// <summary>ライブモニタ1～3最大数</summary>
        public int Live1MonitorMax { get; set; }
        /// <summary>
        /// Limits for live monitors 2 and 3, following Live1MonitorMax.
        /// </summary>
        public int Live2MonitorMax { get; set; }
        public int Live3MonitorMax { get; set; }
    }
}
