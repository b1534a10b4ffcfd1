/*
 * Describes a recording time range as a start and an end time of day, each an hour and a minute. A
 * new range is 00:00 to 00:00 because the int properties default to zero, and each factory method
 * starts from that default and changes only what it needs.
 */
using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 録画時間帯（開始時刻と終了時刻。時・分が -1 のとき未設定）
    /// </summary>
    [Serializable]
    public class TimeRangeDataModel
    {
        /// <summary>開始時刻</summary>
        public TimeOfDayDataModel StTime { get; set; } = new TimeOfDayDataModel();
        /// <summary>終了時刻</summary>
        public TimeOfDayDataModel EdTime { get; set; } = new TimeOfDayDataModel();

        /// <summary>終日（00:00～24:00）の時間帯を取得する</summary>
        public static TimeRangeDataModel GetFullReng()
        {
            TimeRangeDataModel range = new TimeRangeDataModel();
            // Only the end hour changes, so the range runs from 00:00 to 24:00 with both minutes
            // left at zero.
            range.EdTime.Hour = 24;
            return range;
        }

        /// <summary>未設定（すべて -1）の時間帯を取得する</summary>
        public static TimeRangeDataModel GetClearRange()
        {
            TimeRangeDataModel range = new TimeRangeDataModel();
            range.StTime.Hour = range.StTime.Minute = -1;
            range.EdTime.Hour = range.EdTime.Minute = -1;
            return range;
        }
    }

    /// <summary>
    /// 時刻（時・分）
    /// </summary>
    [Serializable]
    public class TimeOfDayDataModel
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
    }
}
