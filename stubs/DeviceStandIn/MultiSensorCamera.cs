// Device stand-in, multi-sensor camera and network microphone part: what their log-on replies add after the UID,
// computed from the request (codec, channel) and the device's channels, and the CGI the device received.
// Multi-sensor log-on (MultiSensorCamera…_Getuid_Cgi?vcodec=CODEC&ch=N): JPEG is delivered as dual JPEG, the other
// codecs by auto unicast on even UDP ports per channel; audio in/out; with RtspMode set, that RTSP mode for the four streams
// of the asked H.264/H.265 codec (RtspMode_h265_1…4 for vcodec=h265…). Network microphone log-on: unicast audio.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace DeviceStandIn
{
    public partial class Device
    {
        private readonly List<string> _logOnRequests = new List<string>();
        private string _audioOutUid;

        /// <summary>The RTSP mode a multi-sensor log-on reply gives the streams of the asked H.264/H.265 codec (0: no such lines).</summary>
        public int RtspMode { get; set; }

        /// <summary>The log-on CGI received, "Name?key=value&amp;…" in order.</summary>
        public List<string> LogOnRequests
        {
            get { lock (_state) return new List<string>(_logOnRequests); }
        }

        /// <summary>The query of the last control CGI, or stream request (jpeg, keep_alive…), of that name the device received (null if none).</summary>
        public string LastCommand(string name)
        {
            lock (_state)
            {
                string query;
                return _lastCommands.TryGetValue(name, out query) ? query : null;
            }
        }

        /// <summary>A query as "key=value&amp;…" (Mono's query collection does not print itself so).</summary>
        private static string Format(NameValueCollection query)
        {
            return string.Join("&", query.AllKeys.Select(k => k + "=" + query[k]));
        }

        /// <summary>Audio output (…/cgi-bin/audio?connect=start|stop&amp;mode=out&amp;UID=…): one client at a time.</summary>
        private void NoteAudioOut(string stream, NameValueCollection query, string uid)
        {
            if (stream != "audio" || query["mode"] != "out") return;
            if (query["connect"] == "start") _audioOutUid = uid;
            else if (query["connect"] == "stop" && uid == _audioOutUid) _audioOutUid = null;
        }

        /// <summary>The status lines of the audio output: who holds it, and whether it is on.</summary>
        private string AudioOutStatus()
        {
            return "aOutUID=" + (_audioOutUid ?? "") + "\r\naOutStatus=" + (_audioOutUid == null ? "off" : "on") + "\r\n";
        }

        private string LogOnDetails(string name, NameValueCollection query)
        {
            _logOnRequests.Add(name + "?" + Format(query));
            int ch;
            int.TryParse(query["ch"], out ch);
            if (name.StartsWith("MultiSensorCamera"))
            {
                bool jpeg = query["vcodec"] == "jpeg";
                string codec = (query["vcodec"] ?? "").Split('_')[0];
                string rtspMode = RtspMode != 0 && codec.StartsWith("h26")
                    ? string.Concat(Enumerable.Range(1, 4).Select(n => "RtspMode_" + codec + "_" + n + "=" + RtspMode + "\r\n")) : "";
                return "Delivery=" + (jpeg ? "DualJpeg" : "AutoUnicast") + "\r\nUdpPort=" + (30000 + 2 * ch) + "\r\nAudioUdpPort=" + (31000 + 2 * ch)
                    + "\r\nOutPort=" + (32000 + 2 * ch) + "\r\nAudioMode=In_Out\r\nAudioBitrate=64\r\nAudioCodec=AAC\r\nResolution=" + (jpeg ? 640 : 1920)
                    + "\r\nRatio=" + (jpeg ? "four_three" : "sixteen_nine") + "\r\n" + rtspMode;
            }
            if (name.StartsWith("NetworkMic"))
            {
                return "Delivery=3\r\nInPort=" + (33000 + 2 * _sessions.Count) + "\r\nBitrate=64\r\n";
            }
            return "";
        }
    }
}
