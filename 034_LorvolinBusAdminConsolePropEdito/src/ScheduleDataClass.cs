/*
 * Holds one schedule as the schedule screen enters it, with fixed-size arrays and lists created up
 * front so every slot exists before any value is set. It also gives the conversions between hours
 * or minutes and the index values that the time pickers use, where index 1 is hour 0 or minute 0.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// スケジュール 1 つ分の入力（スケジュール画面が作り、モデルの SetScheduleData が書き込む）。
    /// RecordingDay は添字 1～7 が月～日、時間帯は 6 つ（3 つずつ 2 表）。
    /// </summary>
    public class ScheduleDataClass
    {
        public ScheduleDataClass()
        {
            // The array has 8 slots so days can be indexed 1 to 7 directly. Slot 0 is not a day.
            this.RecordingDay = new int[TimeRangeData.DaysInAWeek + 1];
            this.ScheduleRecordRange = new List<TimeRangeData>();
            this.EventRecordRange = new List<TimeRangeData>();
            // Six ranges are created in each list, and the Mail and Alarm arrays below also have
            // six entries, so index i of each describes the same time slot.
            for (int i = 0; i < 6; i++)
            {
                this.ScheduleRecordRange.Add(new TimeRangeData());
                this.EventRecordRange.Add(new TimeRangeData());
            }
            this.EventRecordMail = new int[6];
            this.EventRecordAlarm = new int[6];
        }

        public int[] RecordingDay { get; set; }
        public int EventRecordingTime { get; set; }
        public int PreRecordingTime { get; set; }
        public List<TimeRangeData> ScheduleRecordRange { get; set; }
        public List<TimeRangeData> EventRecordRange { get; set; }
        public int[] EventRecordMail { get; set; }
        public int[] EventRecordAlarm { get; set; }
    }

    /// <summary>時間帯（開始・終了の時刻）</summary>
    public class TimeRangeData
    {
        public const int DaysInAWeek = 7;

        public TimeRangeData()
        {
            this.StTime = new TimeData();
            this.EdTime = new TimeData();
        }

        /// <summary>開始時刻（時・分は HourIndex・MinuteIndex の値）</summary>
        public TimeData StTime { get; set; }
        /// <summary>終了時刻（時・分は HourIndex・MinuteIndex の値）</summary>
        public TimeData EdTime { get; set; }

        /// <summary>時（0～24）を選択肢にする：0 時は idx_00</summary>
        public static HourIndex ToHourIndex(int hour)
        {
            // Shifts by one so index 0 can mean "not chosen". Hour 0 becomes 1 and hour 24 becomes
            // 25.
            return (HourIndex)(hour + 1);
        }

        /// <summary>分（15 分刻み）を選択肢にする：30 分は idx_30</summary>
        public static MinuteIndex ToMinuteIndex(int minute)
        {
            // Integer division truncates. 30 gives 30/15+1 = 3, and 40 also gives 3, the same as
            // 30.
            return (MinuteIndex)(minute / 15 + 1);
        }

        /// <summary>時の選択肢（HourIndex、0 は未選択）を時にする：idx_00 は 0 時</summary>
        public static int ToIntHour(HourIndex hour)
        {
            // This is the inverse of ToHourIndex. The unselected index 0 gives -1.
            return (int)hour - 1;
        }

        /// <summary>分の選択肢（MinuteIndex、15 分刻み、0 は未選択）を分にする：idx_30 は 30 分</summary>
        public static int ToIntMinute(MinuteIndex minute)
        {
            // Index 3 gives (3-1)*15 = 30. The unselected index 0 gives -15.
            return ((int)minute - 1) * 15;
        }
    }

    /// <summary>時刻（時・分の選択肢の値）</summary>
    public class TimeData
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
    }
}
