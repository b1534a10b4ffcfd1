/*
 * Holds one recording schedule in parallel 12-slot arrays, where slot i of each array describes
 * the same time range.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// 録画スケジュール 1 件：曜日（添字 1～7）、12 の時間帯とその有効/通知、イベント録画時間、プレ録画時間
    /// </summary>
    public class ScheduleDataClass
    {
        public const int RangeNum = 12;

        /// <summary>
        /// Sized 8 so days can be indexed 1–7 directly; that scheme never uses element 0.
        /// </summary>
        public int[] RecordingDay = new int[TimeRangeData.DaysInAWeek + 1];
        public TimeRangeData[] ScheduleRecordRange = new TimeRangeData[RangeNum];
        public int[] ScheduleEnable = new int[RangeNum];
        public int[] EventEnable = new int[RangeNum];
        public int[] EventRecordMail = new int[RangeNum];
        public int[] EventRecordAlarm = new int[RangeNum];
        public int EventRecordingTime;
        public int PreRecordingTime;

        public ScheduleDataClass()
        {
            for (int i = 0; i < RangeNum; i++)
            {
                // Every range is allocated so callers can read StTime and EdTime without null
                // checks.
                ScheduleRecordRange[i] = new TimeRangeData();
            }
        }
    }
}
