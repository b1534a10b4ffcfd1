// Device stand-in, NX recorder part (firmware 3.1 and later): the HDD SMART info CGI that the HDD SMART info
// service (003) sends. HDDSmart_Account_Cgi: a session, "CSID=…". HDDSmart_Info_Cgi?csid=: the SMART attributes of
// NxDisks as CSV (HDD,ID,Item,Value; values "0x0000001A(26)"), Item/Model/RAID Error Count rows first.
// HDDSmart_RecordingInfo_Cgi?csid=: one CSV row per disk (Disk,Size,Remaining,RecordingStart,RecordingEnd,
// ActualStart,ActualEnd; local "yyyy/MM/dd HH:mm:ss"), the actual period ending now at the latest.
// An unknown session answers 403. "--disks N" on the command line gives N disks recording since start.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace DeviceStandIn
{
    public partial class Device
    {
        /// <summary>One disk of the NX recorder.</summary>
        public class NxDisk
        {
            public string Name { get; set; }
            public string Model { get; set; } = "STANDIN-HDD";
            /// <summary>Size and remaining capacity (GB).</summary>
            public int Size { get; set; } = 4000;
            public int Remaining { get; set; } = 4000;
            public int RaidErrorCount { get; set; }
            public DateTime RecordingStart { get; set; } = DateTime.Now;
            public DateTime RecordingEnd { get; set; } = DateTime.Now;
            /// <summary>SMART raw values by ID.</summary>
            public SortedDictionary<int, int> Attributes { get; } = new SortedDictionary<int, int>();
        }

        private const string NxTimeFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>The recorder's disks.</summary>
        public List<NxDisk> NxDisks { get; } = new List<NxDisk>();

        /// <summary>Adds disks HDD1..HDDn recording from now (power-on hours, ID 9, count from then unless set).</summary>
        public void AddNxDisks(int count)
        {
            for (int i = 1; i <= count; i++)
            {
                NxDisks.Add(new NxDisk { Name = "HDD" + i });
            }
        }

        private KeyValuePair<int, string> AnswerHddSmart(string name, NameValueCollection query)
        {
            if (name == "HDDSmart_Account_Cgi")
            {
                string csid = (_nextUid++).ToString("D10");
                _sessions[csid] = DateTime.Now;
                return Ok("CSID=" + csid + "\r\n");
            }
            if (query["csid"] == null || !_sessions.ContainsKey(query["csid"]))
            {
                return Error(403);
            }
            var csv = new StringBuilder();
            if (name == "HDDSmart_Info_Cgi")
            {
                csv.Append("HDD,ID,Item,Value\r\n");
                for (int i = 0; i < NxDisks.Count; i++)
                {
                    NxDisk disk = NxDisks[i];
                    var values = new SortedDictionary<int, int>(disk.Attributes);
                    if (!values.ContainsKey(9)) values[9] = (int)(DateTime.Now - disk.RecordingStart).TotalHours;
                    csv.AppendFormat("{0},,Item,{1}\r\n{0},,Model,{2}\r\n{0},,RAID Error Count,{3}\r\n", i + 1, disk.Name, disk.Model, NxHex(disk.RaidErrorCount));
                    foreach (var value in values)
                    {
                        csv.AppendFormat("{0},0x{1:X2},,{2}\r\n", i + 1, value.Key, NxHex(value.Value));
                    }
                }
                return Ok(csv.ToString());
            }
            if (name == "HDDSmart_RecordingInfo_Cgi")
            {
                csv.Append("Disk,Size,Remaining,RecordingStart,RecordingEnd,ActualStart,ActualEnd\r\n");
                foreach (NxDisk disk in NxDisks)
                {
                    DateTime actualEnd = disk.RecordingEnd < DateTime.Now ? disk.RecordingEnd : DateTime.Now;
                    csv.AppendFormat("{0},{1},{2},{3},{4},{5},{6}\r\n", disk.Name, disk.Size, disk.Remaining, disk.RecordingStart.ToString(NxTimeFormat),
                        disk.RecordingEnd.ToString(NxTimeFormat), disk.RecordingStart.ToString(NxTimeFormat), actualEnd.ToString(NxTimeFormat));
                }
                return Ok(csv.ToString());
            }
            return Error(404);
        }

        private static string NxHex(int value)
        {
            return "0x" + value.ToString("X8") + "(" + value + ")";
        }
    }
}
