/*
 * Stores a device timestamp as GMT together with that device's base UTC offset in minutes and a
 * summertime flag. Local time is derived from these values rather than stored. FromLocalTime and
 * LocalTime are inverses: subtract or add the offset, then one hour when summertime applies.
 */
using System;
using System.Globalization;

namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary>
    /// 機器の日時：GMTとタイムゾーン（UTCからの分）、サマータイム（+1時間）の組
    /// </summary>
    [Serializable]
    public class AsDateTime
    {
        /// <summary>GMTとタイムゾーン・サマータイムから作成する</summary>
        public AsDateTime(DateTime gmt, int timeZone, bool summertime)
        {
            // SpecifyKind only relabels the value as UTC and does no conversion, so callers must
            // already pass GMT.
            Gmt = DateTime.SpecifyKind(gmt, DateTimeKind.Utc);
            TimeZone = timeZone;
            Summertime = summertime;
        }

        /// <summary>日時から、このPCのタイムゾーンで作成する（ローカル時刻はGMTに直す）</summary>
        public AsDateTime(DateTime dateTime)
        {
            // Only Local values are converted. Utc and Unspecified values are taken as already
            // being GMT.
            DateTime gmt = (dateTime.Kind == DateTimeKind.Local) ? dateTime.ToUniversalTime() : dateTime;
            Gmt = DateTime.SpecifyKind(gmt, DateTimeKind.Utc);
            // BaseUtcOffset excludes daylight saving, which is recorded separately in Summertime.
            // Double-counting would occur if both were folded into TimeZone.
            TimeZone = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;
            // Checked at the given instant, so a time in a PC's daylight-saving period gets
            // Summertime true.
            Summertime = TimeZoneInfo.Local.IsDaylightSavingTime(Gmt);
        }

        /// <summary>GMT</summary>
        public DateTime Gmt { get; private set; }

        /// <summary>タイムゾーン（UTCからの分。例：+09:00は540）</summary>
        public int TimeZone { get; private set; }

        /// <summary>サマータイム</summary>
        public bool Summertime { get; private set; }

        /// <summary>機器のローカル時刻</summary>
        public DateTime LocalTime
        {
            // Gmt 00:00 with TimeZone 540 and Summertime true gives 10:00. The result is marked
            // Unspecified because it is device time, not this PC's.
            get { return DateTime.SpecifyKind(Gmt.AddMinutes(TimeZone).AddHours(Summertime ? 1 : 0), DateTimeKind.Unspecified); }
        }

        /// <summary>現在日時（このPCのタイムゾーン）</summary>
        public static AsDateTime FromNow()
        {
            // UtcNow has Kind Utc, so the constructor skips conversion and takes only this PC's
            // offset and DST state.
            return new AsDateTime(DateTime.UtcNow);
        }

        /// <summary>機器のローカル時刻とタイムゾーン・サマータイムから作成する</summary>
        public static AsDateTime FromLocalTime(DateTime localTime, int timeZone, bool summertime)
        {
            // Inverse of LocalTime: local 10:00 with timeZone 540 and summertime true gives GMT
            // 00:00.
            DateTime gmt = localTime.AddMinutes(-timeZone).AddHours(summertime ? -1 : 0);
            return new AsDateTime(gmt, timeZone, summertime);
        }

        /// <summary>
        /// 機器が返す日時文字列（yyyyMMddHHmmss、yyyy/MM/dd HH:mm:ss 等）を日時にする
        /// </summary>
        /// <param name="value">日時文字列</param>
        /// <param name="isLocalTime">true:機器のローカル時刻（Kind未指定）、false:GMT</param>
        public static DateTime GetDateTimeFromString(string value, bool isLocalTime)
        {
            string[] formats = { "yyyyMMddHHmmss", "yyyyMMddHHmmssfff", "yyyy/MM/dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" };
            DateTime result;
            // The trimmed string is tried against each exact format. If none match, the untrimmed
            // value goes to a general Parse, which throws FormatException when that fails too. A
            // null value throws at Trim.
            if (!DateTime.TryParseExact(value.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                result = DateTime.Parse(value, CultureInfo.InvariantCulture);
            }
            // The Kind is set without shifting the clock value, whichever Kind the parse produced.
            return DateTime.SpecifyKind(result, isLocalTime ? DateTimeKind.Unspecified : DateTimeKind.Utc);
        }

        public override string ToString()
        {
            // Always uses year/month/day order and 24-hour time on the local time, whatever the
            // user's AsDateFormatter setting.
            return LocalTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
