// Device stand-in, HD300 recorder part (Model "HD300"): its session, captions and logs; every CGI goes here.
// HD300_Start_Cgi hands out a key (strKey = "…") when the recorder has a user, else a UID ("UID=…&").
// HD300_Login_Cgi (p1 user, p2 password, both scrambled with the key p3) is checked by scrambling the recorder's
// own user and password with that key: a UID, "UID=-1&" when they differ, AS60_ERR="02" while that user holds a
// session; AS60_ERR="01" at the start when MaxSessions are open. HD300_Logout_Cgi (p1 UID) closes the session.
// Other CGI need an open session (uid=…): the play mode (PlayMode), captions per channel, record and frame time
// (stored as given, answered with the recorder's escapes and its 20-character line wrapping), the access, error,
// event and network logs of what the recorder saw, and control CGI (recorded in the event log).
// Hd300Requests lists what the recorder received, "Name?key=value&…" in order.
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
        private const int Hd300WrapWidth = 20;

        private readonly List<string> _hd300Requests = new List<string>();
        private readonly Dictionary<string, string> _hd300Users = new Dictionary<string, string>();
        private readonly HashSet<string> _hd300Keys = new HashSet<string>();
        private readonly Dictionary<string, string> _captions = new Dictionary<string, string>();
        private readonly Dictionary<string, List<string>> _hd300Logs = new Dictionary<string, List<string>>
        {
            { "LogList_Access_Cgi", new List<string>() }, { "LogList_Err_Cgi", new List<string>() },
            { "LogList_Event_Cgi", new List<string>() }, { "LogList_Nw_Cgi", new List<string>() },
        };
        private readonly Random _keyRandom = new Random();

        /// <summary>HD300 play mode answered to HD300PlayInfoGet_Cgi (4 recording, 5 recording paused…).</summary>
        public int PlayMode { get; set; } = 4;

        /// <summary>HD300 sessions open at once before AS60_ERR="01".</summary>
        public int MaxSessions { get; set; } = 4;

        /// <summary>The HD300 CGI received, "Name?key=value&amp;…" in order.</summary>
        public List<string> Hd300Requests
        {
            get { lock (_state) return new List<string>(_hd300Requests); }
        }

        private bool IsHd300
        {
            get { return Model == "HD300"; }
        }

        private KeyValuePair<int, string> AnswerHd300(string name, NameValueCollection query, string uid)
        {
            _hd300Requests.Add(name + "?" + string.Join("&", query.AllKeys.Select(k => k + "=" + query[k])));
            switch (name)
            {
                case "HD300_Start_Cgi":
                    if (_hd300Users.Count >= MaxSessions)
                    {
                        Hd300Log("LogList_Err_Cgi", "LOGIN NG sessions");
                        return Ok("AS60_ERR=\"01\";\r\n");
                    }
                    if (User == null)
                    {
                        return OpenHd300Session("");
                    }
                    string key = new string(Enumerable.Range(0, 8).Select(i => (char)('a' + _keyRandom.Next(26))).ToArray());
                    _hd300Keys.Add(key);
                    return Ok("var strKey = \"" + key + "\";\r\n");
                case "HD300_Login_Cgi":
                    string issued = query["p3"];
                    if (issued == null || !_hd300Keys.Remove(issued)
                        || query["p1"] != Hd300Scramble(issued, User) || query["p2"] != Hd300Scramble(issued, Password))
                    {
                        Hd300Log("LogList_Err_Cgi", "LOGIN NG user");
                        Hd300Log("LogList_Nw_Cgi", "0", "2", "AUTH");
                        return Ok("UID=-1&\r\n");
                    }
                    if (_hd300Users.ContainsValue(User))
                    {
                        Hd300Log("LogList_Err_Cgi", "LOGIN NG " + User + " in use");
                        return Ok("AS60_ERR=\"02\";\r\n");
                    }
                    return OpenHd300Session(User);
                case "HD300_Logout_Cgi":
                    string user;
                    string target = query["p1"] ?? "";
                    if (!_hd300Users.TryGetValue(target, out user))
                    {
                        return Error(403);
                    }
                    _hd300Users.Remove(target);
                    _sessions.Remove(target);
                    Hd300Log("LogList_Access_Cgi", "LOGOUT " + user);
                    Hd300Log("LogList_Nw_Cgi", "0", "1", "");
                    return Ok("OK\r\n");
                case "HD300_Screen_Cgi":
                    uid = query["p2"];
                    break;
            }
            if (uid == null || !_hd300Users.ContainsKey(uid))
            {
                Hd300Log("LogList_Nw_Cgi", "0", "2", "SESSION");
                return Error(403);
            }
            string caption = query["channo"] + "/" + query["recordNo"] + "/" + query["cgitime"];
            List<string> log;
            switch (name)
            {
                case "HD300_Screen_Cgi":
                    return Ok("OK\r\n");
                case "HD300PlayInfoGet_Cgi":
                    return Ok("--" + name + "\r\nPLAY_MODE=" + PlayMode + "\r\n");
                case "HD300SetText_Cgi":
                    _captions[caption] = query["value"] ?? "";
                    Hd300Log("LogList_Event_Cgi", "TEXT " + query["channo"]);
                    return Ok("OK\r\n");
                case "HD300GetText_Cgi":
                    string text;
                    _captions.TryGetValue(caption, out text);
                    return Ok("--" + name + "\r\nTEXT=" + Hd300Escape(Hd300Wrap(text ?? "")) + "\r\n");
                default:
                    if (_hd300Logs.TryGetValue(name, out log))
                    {
                        return Ok("--" + name + "\r\nLOG=" + string.Join(",", log) + "\r\n");
                    }
                    _lastCommands[name] = query.ToString();
                    Hd300Log("LogList_Event_Cgi", name + " " + query["p1"]);
                    return Ok("OK\r\n");
            }
        }

        private KeyValuePair<int, string> OpenHd300Session(string user)
        {
            string newUid = (_nextUid++).ToString("D10");
            _sessions[newUid] = DateTime.Now;
            _hd300Users[newUid] = user;
            Hd300Log("LogList_Access_Cgi", "LOGIN " + user);
            Hd300Log("LogList_Nw_Cgi", "0", "0", "");
            return Ok("UID=" + newUid + "&\r\n");
        }

        /// <summary>Appends "No","yyyy/MM/dd HH:mm:ss","summer time 0/1",fields… to a log.</summary>
        private void Hd300Log(string list, params string[] fields)
        {
            DateTime now = DateTime.Now;
            var entry = new[] { (_hd300Logs[list].Count + 1).ToString(CultureInfo.InvariantCulture),
                now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), TimeZoneInfo.Local.IsDaylightSavingTime(now) ? "1" : "0" };
            _hd300Logs[list].Add(string.Join(",", entry.Concat(fields).Select(f => "\"" + f + "\"")));
        }

        /// <summary>The recorder's scrambling of a credential with a key (32 bytes, each chained to the previous, as hex).</summary>
        private static string Hd300Scramble(string key, string word)
        {
            var bytes = new byte[32];
            Encoding.ASCII.GetBytes(word ?? "").CopyTo(bytes, 0);
            var hex = new StringBuilder();
            byte previous = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = (byte)(bytes[i] ^ previous);
                foreach (byte c in Encoding.ASCII.GetBytes(key))
                {
                    b = (byte)((b ^ c) - c);
                }
                previous = b;
                hex.Append(b.ToString("x2", CultureInfo.InvariantCulture));
            }
            return hex.ToString();
        }

        /// <summary>Lines of the caption wrapped at the display width, joined by CRLF.</summary>
        private static string Hd300Wrap(string text)
        {
            var lines = new List<string>();
            foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                for (int i = 0; i == 0 || i < line.Length; i += Hd300WrapWidth)
                {
                    lines.Add(line.Substring(i, Math.Min(Hd300WrapWidth, line.Length - i)));
                }
            }
            return string.Join("\r\n", lines);
        }

        private static string Hd300Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", "\\r\\n");
        }
    }
}
