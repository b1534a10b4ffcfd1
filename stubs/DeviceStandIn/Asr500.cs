// Device stand-in, ASR500 recorder part: answers what the SDK stand-in (stubs/EvApi) and the 030 driver send.
// EvApi_Open: log-on check (the credentials are checked by Handle). EvApi_Search?ch=0,2&start=&end=&event=MASK: the
// recordings of Asr500Recordings on those zero-based channels that overlap the UTC range ("yyyy/MM/dd UHH:mm:ss"),
// leaving out the types whose bit is in MASK, one "camIdx,start,end,type,audio,tz,timemode" line each, by start.
// Asr500_SummerInfo_Cgi: S_TIME, TMZ, ON_/OFF_YY|MM|DD|H|M1..10 and TMZ1..128 from SummerTime, TimeZoneIndex,
// SummerPeriods and ZoneOffsets.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public partial class Device
    {
        private const string Asr500TimeFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>One recording of the recorder (times in UTC).</summary>
        public class Recording
        {
            public int CameraIdx { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
            /// <summary>SCHEDULE, VMD, EVL, MANUAL, EMERGENCY, ALARM</summary>
            public string Type { get; set; }
            public int Audio { get; set; }
        }

        /// <summary>The recordings the recorder holds.</summary>
        public List<Recording> Asr500Recordings { get; } = new List<Recording>();

        /// <summary>Summer time in use.</summary>
        public bool SummerTime { get; set; }

        /// <summary>Index of the recorder's time zone.</summary>
        public int TimeZoneIndex { get; set; }

        /// <summary>Summer-time periods (start, end), up to 10.</summary>
        public List<KeyValuePair<DateTime, DateTime>> SummerPeriods { get; } = new List<KeyValuePair<DateTime, DateTime>>();

        /// <summary>Offsets (minutes) of the recorder's 128 time zones.</summary>
        public int[] ZoneOffsets { get; set; } = new int[128];

        /// <summary>Searches received, "ch|start|end|event" in order.</summary>
        public List<string> Asr500Searches { get; } = new List<string>();

        private static readonly Dictionary<string, uint> Asr500EventBits = new Dictionary<string, uint>
        {
            { "SCHEDULE", 0x00000004 }, { "VMD", 0x00000100 }, { "EVL", 0x80000000 },
        };

        private KeyValuePair<int, string> AnswerAsr500(string name, NameValueCollection query)
        {
            switch (name)
            {
                case "EvApi_Open":
                    return Ok("Result=OK\r\n");
                case "EvApi_Search":
                    return Asr500Search(query);
                case "Asr500_SummerInfo_Cgi":
                    return Asr500SummerInfo();
            }
            _lastCommands[name] = query.ToString();
            return Ok("Result=OK\r\n");
        }

        private KeyValuePair<int, string> Asr500Search(NameValueCollection query)
        {
            DateTime start, end;
            uint mask;
            if (!TryParseAsr500Time(query["start"], out start) || !TryParseAsr500Time(query["end"], out end) || !uint.TryParse(query["event"], out mask))
            {
                return Error(400);
            }
            var channels = new HashSet<int>((query["ch"] ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            Asr500Searches.Add(query["ch"] + "|" + start.ToString(Asr500TimeFormat) + "|" + end.ToString(Asr500TimeFormat) + "|" + mask);
            var sb = new StringBuilder();
            foreach (Recording r in Asr500Recordings.Where(r => channels.Contains(r.CameraIdx) && r.Start <= end && r.End >= start).OrderBy(r => r.Start))
            {
                uint bit;
                if (Asr500EventBits.TryGetValue(r.Type, out bit) && (mask & bit) != 0)
                {
                    continue;
                }
                sb.Append(r.CameraIdx + "," + r.Start.ToString(Asr500TimeFormat, CultureInfo.InvariantCulture) + "," + r.End.ToString(Asr500TimeFormat, CultureInfo.InvariantCulture)
                    + "," + r.Type + "," + r.Audio + "," + TimeZoneIndex + ",0\r\n");
            }
            return Ok(sb.ToString());
        }

        /// <summary>"yyyy/MM/dd UHH:mm:ss" (U: the time is UTC).</summary>
        private static bool TryParseAsr500Time(string text, out DateTime time)
        {
            return DateTime.TryParseExact((text ?? string.Empty).Replace(" U", " "), Asr500TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        private KeyValuePair<int, string> Asr500SummerInfo()
        {
            var sb = new StringBuilder("S_TIME=" + (SummerTime ? 1 : 0) + "\r\nTMZ=" + TimeZoneIndex + "\r\n");
            for (int i = 0; i < 10; i++)
            {
                DateTime on = i < SummerPeriods.Count ? SummerPeriods[i].Key : DateTime.MinValue;
                DateTime off = i < SummerPeriods.Count ? SummerPeriods[i].Value : DateTime.MinValue;
                sb.Append(Asr500Period("ON_", i + 1, on)).Append(Asr500Period("OFF_", i + 1, off));
            }
            for (int i = 0; i < 128; i++)
            {
                sb.Append("TMZ" + (i + 1) + "=" + ZoneOffsets[i] + "\r\n");
            }
            return Ok(sb.ToString());
        }

        private static string Asr500Period(string prefix, int no, DateTime time)
        {
            bool none = time == DateTime.MinValue;
            return prefix + "YY" + no + "=" + (none ? 0 : time.Year % 100) + "\r\n" + prefix + "MM" + no + "=" + (none ? 0 : time.Month) + "\r\n"
                + prefix + "DD" + no + "=" + (none ? 0 : time.Day) + "\r\n" + prefix + "H" + no + "=" + (none ? 0 : time.Hour) + "\r\n"
                + prefix + "M" + no + "=" + (none ? 0 : time.Minute) + "\r\n";
        }
    }
}
