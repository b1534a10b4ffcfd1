using System;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器の時刻同期設定
    /// </summary>
    [Serializable]
    public class TimeSyncSettingDataModel
    {
        /// <summary>時刻同期する</summary>
        public bool TimeSyncFlag { get; set; }
        /// <summary>同期間隔（時間）</summary>
        public int TimeSyncInterval { get; set; }
    }
}
