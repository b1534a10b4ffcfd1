/*
 * Turns a DateTime into text, with the date part ordered by a PluginSDKAsDateFormat and the time
 * part in 24- or 12-hour form; both choices are fixed when the formatter is built. Each public
 * method joins the date part and the time part with one space. The date part pads month and day to
 * two digits, and the time part pads hour, minute and second.
 */
using System;

namespace PelleDex
{
    public class PluginSDKAsDateFormatter
    {
        private PluginSDKAsDateFormat _format;

        private bool _hour12Mode;

        public PluginSDKAsDateFormatter(PluginSDKAsDateFormat format, bool hour12Mode)
        {
            _format = format;
            _hour12Mode = hour12Mode;
        }

        /// <summary>Formats a DateTime using Time, Date separator, String and PluginSDKAsDateFormat values.</summary>
        /// <param name="date">DateTime</param>
        /// <param name="dateSeparator">Date separator</param>
        /// <param name="timeSeparator">Time separator</param>
        /// <returns>Formatted string.</returns>
        public string FormatDateTime(DateTime date, string dateSeparator, string timeSeparator)
        {
            // Only this overload rejects null separators; the other two pass the fixed separators
            // "/" and ":".
            if (dateSeparator == null) throw new ArgumentNullException(nameof(dateSeparator));
            if (timeSeparator == null) throw new ArgumentNullException(nameof(timeSeparator));
            // Passing true makes the time part include seconds, as hh:mm:ss.
            return this.MakeDateSeparator(date, dateSeparator) + " " + this.MakeTimeSeparator(date, timeSeparator, true);
        }

        /// <summary>Formats a DateTime using PluginSDKAsDateFormat enumeration.</summary>
        /// <param name="date">DateTime</param>
        /// <returns>Formatted string.</returns>
        public string FormatDateTime(DateTime date)
        {
            return this.FormatDateTime(date, "/", ":");
        }

        /// <summary>Formats a DateTime using PluginSDKAsDateFormat enumeration, without seconds.</summary>
        /// <param name="date">DateTime</param>
        /// <returns>Formatted string.</returns>
        public string FormatTimeWithoutSecond(DateTime date)
        {
            // Passing false gives hours and minutes only. For example, hour 21 and minute 5 give
            // 21:05, or 09:05 PM in 12-hour mode.
            return this.MakeDateSeparator(date, "/") + " " + this.MakeTimeSeparator(date, ":", false);
        }

        /// <summary>
        /// A withoutSecond value of true appends the seconds; false leaves them out.
        /// </summary>
        private string MakeTimeSeparator(DateTime date, string timeSeparator, bool withoutSecond)
        {
            int hour = date.Hour;
            string suffix = "";
            // In 12-hour mode, hours below 12 get AM and the rest get PM. Hours 13–23 drop by 12
            // and 0 becomes 12, so hour 0 reads 12 AM, hour 12 stays 12 PM, and hour 15 reads 03
            // PM.
            if (_hour12Mode)
            {
                if (0 <= hour && hour < 12 || hour == 24)
                {
                    suffix = " AM";
                }
                else
                {
                    suffix = " PM";
                }

                if (12 < hour && hour < 24)
                {
                    hour -= 12;
                }
                else if (hour == 24 || hour == 0)
                {
                    hour = 12;
                }
            }

            string hourText = hour.ToString();
            string minuteText = date.Minute.ToString();
            string secondText = date.Second.ToString();

            // Pads single digits; for example, hour 7 becomes 07 and minute 5 becomes 05.
            if (hourText.Length == 1)
            {
                hourText = "0" + hour.ToString();
            }
            if (minuteText.Length == 1)
            {
                minuteText = "0" + minuteText;
            }
            if (secondText.Length == 1)
            {
                secondText = "0" + secondText;
            }

            if (withoutSecond)
            {
                return (hourText + timeSeparator + minuteText + timeSeparator + secondText + suffix);
            }
            else
            {
                return (hourText + timeSeparator + minuteText + suffix);
            }
        }

        /// <summary>
        /// The year is not padded. Month and day are padded before the switch, so the Mmm cases
        /// parse the padded text back to a number to pick the abbreviation; for example, "03" gives
        /// index 2, which is Mar.
        /// </summary>
        private string MakeDateSeparator(DateTime date, string dateSeparator)
        {
            string[] months = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            string year = date.Year.ToString();
            string month = date.Month.ToString();
            string day = date.Day.ToString();

            if (month.Length == 1)
            {
                month = "0" + month;
            }

            if (day.Length == 1)
            {
                day = "0" + day;
            }
            string result = "";
            // A value outside the five members matches no case and leaves the date part empty, so
            // the output then starts with the space.
            switch (_format)
            {
                case PluginSDKAsDateFormat.Yyyymmdd:
                    result = year + dateSeparator + month + dateSeparator + day;
                    break;
                case PluginSDKAsDateFormat.Mmddyyyy:
                    result = month + dateSeparator + day + dateSeparator + year;
                    break;
                case PluginSDKAsDateFormat.Ddmmyyyy:
                    result = day + dateSeparator + month + dateSeparator + year;
                    break;
                case PluginSDKAsDateFormat.Mmmddyyyy:
                    result = months[int.Parse(month) - 1] + dateSeparator + day + dateSeparator + year;
                    break;
                case PluginSDKAsDateFormat.Ddmmmyyyy:
                    result = day + dateSeparator + months[int.Parse(month) - 1] + dateSeparator + year;
                    break;
            }
            return result;
        }
    }
}
