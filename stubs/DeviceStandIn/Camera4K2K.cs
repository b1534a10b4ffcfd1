// Device stand-in, 4K/2K camera part: answers the CGI whose names carry "Camera4K2K" (log-on and control).
// Log-on (…_Getuid_Cgi?vcodec=CODEC[&ch=N]) opens a session when the camera delivers that codec string
// (VideoCodecs, all when null) and reports the image capture mode; otherwise "Result=StreamTypeMismatch".
// Control CGI are recorded and answered OK. Camera4K2KRequests lists what the camera received, in order.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace DeviceStandIn
{
    public partial class Device
    {
        private readonly List<string> _camera4K2KRequests = new List<string>();

        /// <summary>Codec strings (h264, h264_2…, jpeg) the camera delivers; null delivers all.</summary>
        public ICollection<string> VideoCodecs { get; set; }

        /// <summary>Image capture mode reported at log-on ("crop" or "normal").</summary>
        public string ImageCapture { get; set; } = "normal";

        /// <summary>The 4K/2K CGI received, "Name?key=value&amp;…" in order.</summary>
        public List<string> Camera4K2KRequests
        {
            get { lock (_state) return new List<string>(_camera4K2KRequests); }
        }

        private KeyValuePair<int, string> AnswerCamera4K2K(string name, NameValueCollection query)
        {
            _camera4K2KRequests.Add(name + "?" + string.Join("&", query.AllKeys.Select(k => k + "=" + query[k])));
            if (!name.Contains("_Getuid_Cgi"))
            {
                _lastCommands[name] = query.ToString();
                return Ok("Result=OK\r\n");
            }
            int ch;
            if (query["ch"] != null && (!int.TryParse(query["ch"], out ch) || ch < 1 || ch > Channels))
            {
                return Ok("Result=NG\r\n");
            }
            string codec = query["vcodec"];
            if (codec == null || (VideoCodecs != null && !VideoCodecs.Contains(codec)))
            {
                return Ok("Result=StreamTypeMismatch\r\n");
            }
            string uid = (_nextUid++).ToString("D10");
            _sessions[uid] = DateTime.Now;
            return Ok("UID=" + uid + "\r\nResult=OK\r\nImageCapture=" + ImageCapture + "\r\n");
        }
    }
}
