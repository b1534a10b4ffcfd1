// Device stand-in, decoder part: the Decoder_* CGI of a decoder feeding a 6-area monitor.
// Live{n} (p1 address, p2 port, p3 codec, p4 user, p5 password, p6 title), Play{n} (p1 address, p2 port, p3 command,
// p4 user, p5 password, TIMEF=yyMMddHHmmss00 with GOTODATE), Name_Play{n} (p1 title), Stop{n}, Audio{n} (p1 start|stop),
// Disp_Title (p1), ChangeScreen_Live|Play (p1: area count 0/1/2/3/4/6 and its extra text; another count is HTTP 400).
// An accepted command is answered with a page holding no name=value line; a refused one with a line per wrong value
// naming its area ("ErrPORT2=NG", "ErrVCODEC1=NG", "ErrUSR3=NG", "ErrPOS4=NG" for a GOTODATE time it can't read).
// Decoder_Status_Cgi: dScreen and per area dTitleN, dSequenceN, dModeltypeN, dIPaddressN1..N4, dStatusN (0 stopped,
// 1 live, 2 playback).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    public partial class Device
    {
        private static readonly string[] DecoderPlayCommands =
            { "PLAY", "STOP", "BPLAY", "FF", "REW", "NEXTSKIP", "PREVSKIP", "NEXTFRAME", "PREVFRAME", "PAUSE", "GOTOLAST", "GOTODATE" };

        private readonly DecoderArea[] _areas = { new DecoderArea(), new DecoderArea(), new DecoderArea(), new DecoderArea(), new DecoderArea(), new DecoderArea() };
        private int _screen = 1;

        /// <summary>Title shown on the decoder's monitor (Decoder_Disp_Title_Cgi).</summary>
        public string DecoderTitle { get; private set; }

        /// <summary>Per area (0-5): audio output, last playback command and its time (GOTODATE).</summary>
        public string DecoderAreaState(int area)
        {
            lock (_state)
            {
                DecoderArea a = _areas[area];
                return a.Audio + " " + a.Command + (a.PlayTime == null ? "" : " " + a.PlayTime.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            }
        }

        private class DecoderArea
        {
            public string Title = "";
            public string Address;
            public string Model = "";
            public string Audio = "stop";
            public string Command;
            public DateTime? PlayTime;
            public int Status;
        }

        private KeyValuePair<int, string> AnswerDecoder(string name, NameValueCollection query)
        {
            _lastCommands[name] = query.ToString();
            if (name == "Decoder_Status_Cgi")
            {
                return Ok(DecoderStatus());
            }
            if (name == "Decoder_Disp_Title_Cgi")
            {
                DecoderTitle = query["p1"];
                return DecoderAccepted();
            }
            if (name.StartsWith("Decoder_ChangeScreen_", StringComparison.Ordinal))
            {
                Match count = Regex.Match(query["p1"] ?? "", "^[0-9]+");
                int screen;
                if (!int.TryParse(count.Value, out screen) || Array.IndexOf(new[] { 0, 1, 2, 3, 4, 6 }, screen) < 0)
                {
                    return Error(400);
                }
                _screen = screen;
                return DecoderAccepted();
            }
            Match command = Regex.Match(name, "^Decoder_(Live|Play|Name_Play|Stop|Audio)([1-6])_Cgi$");
            if (!command.Success)
            {
                return Error(404);
            }
            int n = command.Groups[2].Value[0] - '0';
            DecoderArea area = _areas[n - 1];
            var errors = new StringBuilder();
            DateTime playTime = DateTime.MinValue;
            string kind = command.Groups[1].Value;
            if (kind == "Live" || kind == "Play")
            {
                int port;
                if (!int.TryParse(query["p2"], out port) || port < 1 || port > 65535) errors.Append("ErrPORT" + n + "=NG\r\n");
                if (string.IsNullOrEmpty(query["p4"])) errors.Append("ErrUSR" + n + "=NG\r\n");
            }
            if (kind == "Live" && string.IsNullOrEmpty(query["p3"])) errors.Append("ErrVCODEC" + n + "=NG\r\n");
            if (kind == "Play" && (Array.IndexOf(DecoderPlayCommands, query["p3"]) < 0
                || (query["p3"] == "GOTODATE" && !DateTime.TryParseExact(query["TIMEF"], "yyMMddHHmmss'00'", CultureInfo.InvariantCulture, DateTimeStyles.None, out playTime))))
            {
                errors.Append("ErrPOS" + n + "=NG\r\n");
            }
            if (errors.Length > 0)
            {
                return Ok(errors.ToString());
            }
            switch (kind)
            {
                case "Live":
                case "Play":
                    area.Status = kind == "Live" ? 1 : 2;
                    area.Address = query["p1"];
                    area.Model = kind == "Live" ? query["p3"] : "";
                    area.Command = kind == "Live" ? null : query["p3"];
                    area.PlayTime = query["p3"] == "GOTODATE" ? playTime : (DateTime?)null;
                    if (kind == "Live") area.Title = query["p6"] ?? "";
                    break;
                case "Name_Play":
                    area.Title = query["p1"] ?? "";
                    break;
                case "Stop":
                    _areas[n - 1] = new DecoderArea { Audio = area.Audio };
                    break;
                case "Audio":
                    area.Audio = query["p1"];
                    break;
            }
            return DecoderAccepted();
        }

        private static KeyValuePair<int, string> DecoderAccepted()
        {
            return Ok("<html><body>OK</body></html>\r\n");
        }

        private string DecoderStatus()
        {
            var sb = new StringBuilder("dScreen=" + _screen + "\r\n");
            for (int n = 1; n <= _areas.Length; n++)
            {
                DecoderArea area = _areas[n - 1];
                IPAddress address;
                string[] octets = area.Address != null && IPAddress.TryParse(area.Address, out address)
                    ? address.ToString().Split('.') : new string[0];
                if (octets.Length != 4) octets = new[] { "", "", "", "" };
                sb.Append("dTitle" + n + "=" + area.Title + "\r\ndSequence" + n + "=0\r\ndModeltype" + n + "=" + area.Model + "\r\n");
                for (int i = 0; i < 4; i++) sb.Append("dIPaddress" + n + (i + 1) + "=" + octets[i] + "\r\n");
                sb.Append("dStatus" + n + "=" + area.Status + "\r\n");
            }
            return sb.ToString();
        }
    }
}
