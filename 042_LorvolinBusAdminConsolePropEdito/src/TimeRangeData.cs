/*
 * Converts stored hour and minute integers to time-combo positions and back, where a position
 * equals the value and out-of-range input is clamped to the ends. TimeRangeData pairs a start and
 * an end TimeData, both allocated up front.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>時刻コンボの「時」の位置（0 時～24 時）</summary>
    public enum HourIndex
    {
        H00 = 0,
        H24 = 24,
    }

    /// <summary>時刻コンボの「分」の位置（0 分～59 分）</summary>
    public enum MinuteIndex
    {
        M00 = 0,
        M59 = 59,
    }

    /// <summary>時・分</summary>
    public class TimeData
    {
        public int Hour;
        public int Minute;
    }

    /// <summary>スケジュールの時間帯（開始・終了）</summary>
    public class TimeRangeData
    {
        public const int DaysInAWeek = 7;

        public TimeData StTime = new TimeData();
        public TimeData EdTime = new TimeData();

        /// <summary>設定値の時をコンボの位置に（範囲外は端に寄せる）</summary>
        public static HourIndex ToHourIndex(int hour)
        {
            // 25 becomes H24 and -3 becomes H00. 13 stays (HourIndex)13 even though only H00 and
            // H24 are named.
            return (HourIndex)Clamp(hour, (int)HourIndex.H00, (int)HourIndex.H24);
        }

        public static MinuteIndex ToMinuteIndex(int minute)
        {
            return (MinuteIndex)Clamp(minute, (int)MinuteIndex.M00, (int)MinuteIndex.M59);
        }

        public static int ToIntHour(HourIndex index)
        {
            return (int)index;
        }

        public static int ToIntMinute(MinuteIndex index)
        {
            return (int)index;
        }

        private static int Clamp(int value, int min, int max)
        {
            // Both ends are inclusive, and min must not exceed max.
            return value < min ? min : (value > max ? max : value);
        }
    }
}
