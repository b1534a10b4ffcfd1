// Stand-in for the network devices (cameras, recorders, decoders, microphones) that the equipment drivers
// reach over HTTP CGI. It is not the devices' firmware: a small HTTP server on 127.0.0.1 whose answers are
// computed from the request and its own state (sessions, last commands, screen layout). Drivers' helpers
// extend Answer() for their CGI. Start: mono DeviceStandIn.exe PORT [--user NAME --password PASS] [--model NAME] [--channels N] [--disks N]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace DeviceStandIn
{
    public partial class Device
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, DateTime> _sessions = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, string> _lastCommands = new Dictionary<string, string>();
        private readonly object _state = new object();
        private int _nextUid = 1;
        private int _frame;

        public string User { get; set; }
        public string Password { get; set; }
        public string Model { get; set; } = "DeviceStandIn";
        public int Channels { get; set; } = 1;
        /// <summary>JPEG frames served so far.</summary>
        public int Frames => _frame;

        public static void Main(string[] args)
        {
            var device = new Device();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--user": device.User = args[i + 1]; break;
                    case "--password": device.Password = args[i + 1]; break;
                    case "--model": device.Model = args[i + 1]; break;
                    case "--channels": device.Channels = int.Parse(args[i + 1]); break;
                    case "--disks": device.AddNxDisks(int.Parse(args[i + 1])); break;
                }
            }
            device.Start(int.Parse(args[0]));
            Console.WriteLine("DeviceStandIn listening on 127.0.0.1:" + args[0]);
            device.Run();
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            // The HD300 checks its user at HD300_Login_Cgi, not by HTTP authentication. Handle() sends the 401 challenge:
            // Mono's listener, challenging itself, hands out no more requests once several arrive unauthenticated at once.
            if (User != null && !IsHd300)
            {
                _listener.AuthenticationSchemeSelectorDelegate = r => r.Headers["Authorization"] == null ? AuthenticationSchemes.Anonymous : AuthenticationSchemes.Basic;
            }
            _listener.Start();
        }

        public void Run()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    Reply(context, 500, "NG");
                }
            }
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            if (User != null && !IsHd300)
            {
                var identity = context.User == null ? null : context.User.Identity as HttpListenerBasicIdentity;
                if (identity == null || identity.Name != User || identity.Password != Password)
                {
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"DeviceStandIn\"");
                    Reply(context, 401, "Unauthorized");
                    return;
                }
            }
            string path = request.Url.AbsolutePath;
            var query = request.QueryString;
            string uid = query["UID"] ?? query["uid"];
            lock (_state)
            {
                // Stream endpoints (/cgi-bin/jpeg, h264, h265, audio, keep_alive…): the video ones answer one JPEG frame.
                if (path.StartsWith("/cgi-bin/", StringComparison.Ordinal) && !path.EndsWith(".cgi", StringComparison.Ordinal))
                {
                    string stream = path.Substring("/cgi-bin/".Length);
                    // A snapshot (/cgi-bin/camera?resolution=…&ch=…) needs no session.
                    if (stream != "camera" && (uid == null || !_sessions.ContainsKey(uid)))
                    {
                        Reply(context, 403, "NG");
                    }
                    else if ((stream == "jpeg" || stream == "h264" || stream == "h265" || stream == "mpeg4") && query["connect"] == "start" || stream == "camera")
                    {
                        ReplyJpeg(context, uid);
                    }
                    else
                    {
                        NoteAudioOut(stream, query, uid);
                        _lastCommands[stream] = Format(query);
                        Reply(context, 200, "OK");
                    }
                    return;
                }
                if (path.StartsWith("/fmserver/", StringComparison.Ordinal))
                {
                    ReplyFMServer(context, path.Substring("/fmserver/".Length));
                    return;
                }
                if (!path.EndsWith(".cgi", StringComparison.Ordinal))
                {
                    Reply(context, 404, "NG");
                    return;
                }
                string name = Path.GetFileNameWithoutExtension(path);
                var answer = Answer(name, query, uid);
                Reply(context, answer.Key, answer.Value);
            }
        }

        /// <summary>
        /// The reply (HTTP status, "key=value" lines) to a named CGI.
        /// </summary>
        private KeyValuePair<int, string> Answer(string name, System.Collections.Specialized.NameValueCollection query, string uid)
        {
            if (IsHd300)
            {
                return AnswerHd300(name, query, uid);
            }
            if (name.StartsWith("Decoder_", StringComparison.Ordinal))
            {
                return AnswerDecoder(name, query);
            }
            if (name.Contains("Camera4K2K"))
            {
                return AnswerCamera4K2K(name, query);
            }
            if (name.StartsWith("EvApi_", StringComparison.Ordinal) || name.StartsWith("Asr500_", StringComparison.Ordinal))
            {
                return AnswerAsr500(name, query);
            }
            if (name.StartsWith("HDDSmart_", StringComparison.Ordinal))
            {
                return AnswerHddSmart(name, query);
            }
            if (name.Contains("_Getuid_Cgi") || name.EndsWith("_Start_Cgi", StringComparison.Ordinal) || name.EndsWith("_Login_Cgi", StringComparison.Ordinal))
            {
                string newUid = (_nextUid++).ToString("D10");
                _sessions[newUid] = DateTime.Now;
                return Ok("UID=" + newUid + "\r\nResult=OK\r\n" + LogOnDetails(name, query));
            }
            if (name.EndsWith("_Logout_Cgi", StringComparison.Ordinal))
            {
                string target = uid ?? query["p1"];
                return target != null && _sessions.Remove(target) ? Ok("Result=OK\r\n") : Error(403);
            }
            if (uid != null && !_sessions.ContainsKey(uid))
            {
                return Error(403);
            }
            if (name.EndsWith("_Status_Cgi", StringComparison.Ordinal))
            {
                return Ok("Model=" + Model + "\r\nChannels=" + Channels + "\r\naEnable=inout\r\nSessions=" + _sessions.Count
                    + "\r\nCommands=" + _lastCommands.Count + "\r\n" + AudioOutStatus());
            }
            _lastCommands[name] = Format(query);
            return Ok("Result=OK\r\n");
        }

        private static KeyValuePair<int, string> Ok(string body)
        {
            return new KeyValuePair<int, string>(200, body);
        }

        private static KeyValuePair<int, string> Error(int status)
        {
            return new KeyValuePair<int, string>(status, "Result=NG\r\n");
        }

        private void ReplyJpeg(HttpListenerContext context, string uid)
        {
            using (var bitmap = new Bitmap(320, 240))
            using (var g = Graphics.FromImage(bitmap))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.DarkSlateGray);
                g.DrawString(Model + " frame " + (++_frame) + "\n" + DateTime.Now.ToString("HH:mm:ss") + "\nUID " + uid,
                    SystemFonts.DefaultFont, Brushes.White, 8, 8);
                bitmap.Save(ms, ImageFormat.Jpeg);
                context.Response.ContentType = "image/jpeg";
                Write(context, 200, ms.ToArray());
            }
        }

        private static void Reply(HttpListenerContext context, int status, string text)
        {
            context.Response.ContentType = "text/plain";
            Write(context, status, Encoding.UTF8.GetBytes(text));
        }

        private static void Write(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
