/*
 * Checks PluginSDKAsDateFormatter against one fixed afternoon time. It covers every date order
 * with the 24-hour clock, and the 12-hour clock with an AM/PM suffix and custom separators. It
 * also covers the refusal of a null date separator.
 */
using System;
using PelleDex;
using Xunit;

namespace Lorvolin.Tests.PelleDex
{
    public class PluginSDKAsDateFormatterTests
    {
        private static readonly DateTime Afternoon = new DateTime(2024, 3, 7, 15, 4, 5);

        [Theory]
        [InlineData(PluginSDKAsDateFormat.Yyyymmdd, "2024/03/07 15:04:05")]
        [InlineData(PluginSDKAsDateFormat.Mmddyyyy, "03/07/2024 15:04:05")]
        [InlineData(PluginSDKAsDateFormat.Ddmmyyyy, "07/03/2024 15:04:05")]
        [InlineData(PluginSDKAsDateFormat.Mmmddyyyy, "Mar/07/2024 15:04:05")]
        [InlineData(PluginSDKAsDateFormat.Ddmmmyyyy, "07/Mar/2024 15:04:05")]
        public void FormatsTheDateInEachOrder(PluginSDKAsDateFormat format, string expected)
        {
            // The second constructor argument is false here, which gives the 24-hour clock with no
            // suffix.
            Assert.Equal(expected, new PluginSDKAsDateFormatter(format, false).FormatDateTime(Afternoon));
        }

        [Fact]
        public void TheOtherClockSettingShowsTwelveHoursWithASuffix()
        {
            var formatter = new PluginSDKAsDateFormatter(PluginSDKAsDateFormat.Yyyymmdd, true);

            Assert.Equal("2024/03/07 03:04:05 PM", formatter.FormatDateTime(Afternoon));
            // Hour 0 prints as 12 AM. The second and third arguments replace the date separator
            // and the time separator.
            Assert.Equal("2024-03-07 12.00.09 AM", formatter.FormatDateTime(new DateTime(2024, 3, 7, 0, 0, 9), "-", "."));
            // Noon prints as 12 PM, and this form drops the seconds.
            Assert.Equal("2024/03/07 12:30 PM", formatter.FormatTimeWithoutSecond(new DateTime(2024, 3, 7, 12, 30, 0)));
        }

        [Fact]
        public void ANullSeparatorIsRefused()
        {
            var formatter = new PluginSDKAsDateFormatter(PluginSDKAsDateFormat.Yyyymmdd, true);

            Assert.Throws<ArgumentNullException>(() => formatter.FormatDateTime(Afternoon, null, ":"));
        }
    }
}
