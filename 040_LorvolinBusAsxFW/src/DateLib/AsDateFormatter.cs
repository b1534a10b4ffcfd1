/*
 * Renders dates as text using the user's date-order setting and a 12- or 24-hour clock. Device
 * times are first turned into device local time through AsDateTime.LocalTime.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary>
    /// 日付表示形式（設定 DateFormatSetting の値）
    /// </summary>
    public enum AsDateFormat
    {
        /// <summary>年/月/日</summary>
        None = 0,
        /// <summary>年-月-日</summary>
        Iso8601 = 1,
        /// <summary>日-月-年</summary>
        Iso8601_EUR = 2,
        /// <summary>月/日/年</summary>
        US = 3,
        /// <summary>日/月/年</summary>
        EUR = 4,
    }

    /// <summary>
    /// 日時を設定の日付形式・時刻表記で文字列にする
    /// </summary>
    public class AsDateFormatter
    {
        /// <summary>
        /// The date order chosen at construction; it cannot change afterwards.
        /// </summary>
        private readonly AsDateFormat _dateFormat;
        /// <summary>
        /// true selects HH (00–23); false selects hh with an AM/PM marker.
        /// </summary>
        private readonly bool _timeNotation;

        /// <param name="dateFormat">日付形式</param>
        /// <param name="timeNotation">true: 24時間表記、false: 12時間表記</param>
        public AsDateFormatter(AsDateFormat dateFormat, bool timeNotation)
        {
            _dateFormat = dateFormat;
            _timeNotation = timeNotation;
        }

        /// <summary>
        /// A null value gives "" and not an exception. The text shows the device's local time, not
        /// GMT.
        /// </summary>
        public string FormatDateTime(AsDateTime dateTime)
        {
            return dateTime == null ? string.Empty : FormatDateTime(dateTime.LocalTime);
        }

        public string FormatDateTime(DateTime dateTime)
        {
            string date;
            // None and any value not listed fall to year/month/day.
            switch (_dateFormat)
            {
                case AsDateFormat.Iso8601: date = "yyyy-MM-dd"; break;
                case AsDateFormat.Iso8601_EUR: date = "dd-MM-yyyy"; break;
                case AsDateFormat.US: date = "MM/dd/yyyy"; break;
                case AsDateFormat.EUR: date = "dd/MM/yyyy"; break;
                default: date = "yyyy/MM/dd"; break;
            }
            // With false, 13:05:09 becomes "01:05:09 PM". Under the invariant culture the marker
            // is always AM or PM.
            string time = _timeNotation ? "HH:mm:ss" : "hh:mm:ss tt";
            // The invariant culture keeps '/' and ':' as literal separators whatever the culture
            // of this PC.
            return dateTime.ToString(date + " " + time, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
