/*
 * Drives the HD300 recorder component end to end against the device in HD300 mode. Each test
 * stores EquipmentModel records in a dictionary that the ASDB handler reads by id, registers
 * equipment keys, loads EquipmentManager and then uses the components from its Equipments table or
 * commands from CommandManager. Assertions read the device's Hd300Requests, the CGI request
 * strings in arrival order, so tests index it by position, and the first three entries after a
 * log-on are that log-on's requests. Records must be filled before EquipmentManager.Load, since
 * loading asks the handler for them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Hd300Decoder
{
    /// <summary>
    /// The HD300 recorder driver (014) against the device stand-in in HD300 mode: records served by an in-process
    /// ASDB remote object, the component loaded by EquipmentManager from the equipment-type table, commands taken
    /// through CommandManager.
    /// </summary>
    public class Hd300Tests : IDisposable
    {
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { Model = "HD300", User = "admin", Password = "pw" };
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();
        /// <summary>
        /// Shared by Load and the ASDB handler; the handler indexes it directly, so an id never
        /// passed to Load throws KeyNotFoundException there.
        /// </summary>
        private readonly Dictionary<int, EquipmentModel> _records = new Dictionary<int, EquipmentModel>();

        public Hd300Tests()
        {
            _device.Start(_port);
            new Thread(_device.Run) { IsBackground = true }.Start();
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) => { model = _records[id]; return 0; };
        }

        public void Dispose()
        {
            _asdb.Dispose();
            _device.Stop();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Registers recorders (camera id*10+2 on channel 2) and loads them; the components as EquipmentManager holds them.</summary>
        private Hd300Component[] Load(params Tuple<int, string, int>[] recorders)
        {
            // Item1 is the equipment id, Item2 the login password, Item3 the HTTP port; a password
            // other than the device's makes log-on fail, and a fresh FreePort() gives an address
            // with no listener.
            foreach (var r in recorders)
            {
                _records[r.Item1] = new EquipmentModel
                {
                    EquipmentId = r.Item1, CatalogName = "HD300", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = r.Item3,
                    EquipmentLoginId = "admin", EquipmentLoginPass = r.Item2,
                };
                EquipmentManager.AddEquipmentKey(new EquipmentKey(r.Item1, "HD300", "1.0", null,
                    new Collection<CameraKey> { new CameraKey(r.Item1 * 10 + 2, 2, true, 540) }));
            }
            // A single Load after all keys are registered brings every recorder of the call up
            // together.
            EquipmentManager.Instance.Load();
            return recorders.Select(r => (Hd300Component)EquipmentManager.Instance.Equipments[r.Item1]).ToArray();
        }

        /// <summary>
        /// The default password matches the device's, so this form gives a recorder that can log
        /// on.
        /// </summary>
        private Hd300Component Load(int id, string password = "pw")
        {
            return Load(Tuple.Create(id, password, _port))[0];
        }

        /// <summary>
        /// Asserts the query succeeded before casting, so a missing command fails the assertion
        /// rather than the cast.
        /// </summary>
        private static T Command<T>(int id, string name)
        {
            CommandInfo info = CommandManager.Instance.QueryCommand(name, new QueryCommandParameter { EquipmentId = id });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            return (T)info.Command;
        }

        [Fact]
        public void Session_LogsOnWithTheKeyScrambledCredentials_SetsTheFrameCount_AndLogsOff()
        {
            Hd300Component hd300 = Load(8101);

            // A first log-on sends three requests in order: Start, Login with the credentials not
            // in plain text, and Screen with the new uid as p2.
            Assert.Equal(LogOnResult.LoginSucceed, hd300.RecorderLogOn(LogOnCondition.None));
            string uid = hd300.Uid;
            Assert.False(string.IsNullOrEmpty(uid));
            List<string> sent = _device.Hd300Requests;
            Assert.StartsWith("HD300_Start_Cgi?", sent[0]);
            Assert.StartsWith("HD300_Login_Cgi?p1=", sent[1]);
            Assert.DoesNotContain("admin", sent[1]);
            Assert.StartsWith("HD300_Screen_Cgi?p1=160&p2=" + uid + "&p3=", sent[2]);

            // Logged on: the session is kept.
            Assert.Equal(LogOnResult.LoginSucceed, hd300.RecorderLogOn(LogOnCondition.None));
            // With a session held, a second log-on sends nothing and the request count stays at
            // three.
            Assert.Equal(3, _device.Hd300Requests.Count);

            hd300.RecorderLogOff(NetworkErrorStatus.Succeed);
            Assert.Null(hd300.Uid);
            // Log-off clears Uid and sends Logout with the uid it held as p1.
            Assert.StartsWith("HD300_Logout_Cgi?p1=" + uid + "&", _device.Hd300Requests.Last());
        }

        [Fact]
        public void LogOn_ReportsWrongCredentials_TheRecordersAs60Errors_AndAnUnreachableRecorder()
        {
            Hd300Component[] loaded = Load(Tuple.Create(8111, "pw", _port), Tuple.Create(8112, "pw", _port),
                Tuple.Create(8113, "nope", _port), Tuple.Create(8114, "pw", FreePort()));
            Hd300Component first = loaded[0], second = loaded[1], wrong = loaded[2], unreachable = loaded[3];

            // A wrong password yields FailUnknown and leaves no uid.
            Assert.Equal(LogOnResult.FailUnknown, wrong.RecorderLogOn(LogOnCondition.None));
            Assert.Null(wrong.Uid);

            Assert.Equal(LogOnResult.LoginSucceed, first.RecorderLogOn(LogOnCondition.None));
            // The same user on the same device while the first session is open gives
            // FailDoubleUser; once the device allows one session, FailExcess.
            Assert.Equal(LogOnResult.FailDoubleUser, second.RecorderLogOn(LogOnCondition.None));
            _device.MaxSessions = 1;
            Assert.Equal(LogOnResult.FailExcess, second.RecorderLogOn(LogOnCondition.None));
            Assert.Null(second.Uid);

            first.RecorderLogOff(NetworkErrorStatus.Succeed);
            // After the first recorder logs off, the second one's log-on succeeds.
            Assert.Equal(LogOnResult.LoginSucceed, second.RecorderLogOn(LogOnCondition.None));

            // No listener on that port gives FailTCPConnect.
            Assert.Equal(LogOnResult.FailTCPConnect, unreachable.RecorderLogOn(LogOnCondition.None));
        }

        [Fact]
        public void Caption_IsWrittenAndReadBackForTheFrameShown_WhileThePlaybackIsPaused()
        {
            Hd300Component hd300 = Load(8121);
            hd300.RecorderLogOn(LogOnCondition.None);
            // Camera id 81212 is 8121*10+2, the camera key registered in Load, so ChannelNo 2
            // comes from that key.
            var video = (HDVideo)EquipmentManager.Instance.NewVideoActiveX(8121, 81212, "", false);
            Assert.Equal(2, video.ChannelNo);
            video.RecordNo = "0300080057000000008";
            video.FrameNo = 3;
            video.FrameDate = AsDateTime.FromLocalTime(new DateTime(2014, 10, 22, 17, 0, 0), 540, false);
            var text = Command<IText>(8121, "Text");

            // Quotes, a backslash, a line break and lines longer than the recorder's 20-character display.
            string caption = "Gate A & \"B\" C:\\cam 1\r\n012345678901234567890123";
            Assert.Equal(TextRet.Success, text.SetText(video, caption));
            // cgitime is the frame time as yyMMddHHmmss followed by the two-digit frame number:
            // 141022170000 plus 03.
            Assert.StartsWith("HD300SetText_Cgi?uid=" + hd300.Uid + "&channo=2&recordNo=0300080057000000008&cgitime=14102217000003&",
                _device.Hd300Requests.Last());

            string read;
            // Until the device's PlayMode is set to 5, reading returns NotPlayBackMode and no
            // text.
            Assert.Equal(TextRet.NotPlayBackMode, text.GetText(video, out read));
            Assert.Null(read);

            _device.PlayMode = 5;
            Assert.Equal(TextRet.Success, text.GetText(video, out read));
            // The text read back equals the caption exactly, so quotes, the backslash and the line
            // break survive the round trip.
            Assert.Equal(caption, read);

            // Another frame has no caption.
            video.FrameNo = 4;
            // Captions are kept per frame: frame 4 reads back none.
            Assert.Equal(TextRet.Success, text.GetText(video, out read));
            Assert.Null(read);
        }

        [Fact]
        public void Print_ScalesTheFrameShownTo640x480WithItsTime()
        {
            Hd300Component hd300 = Load(8131);
            var video = (HDVideo)hd300.NewVideoActiveX(81312, "", false);
            var print = Command<IPrint>(8131, "Print");
            // With no BackgroundImage there is nothing to print and the result is null.
            Assert.Null(print.GetImageData(video, 0));

            using (var frame = new Bitmap(320, 240))
            {
                using (var g = Graphics.FromImage(frame)) g.Clear(Color.Red);
                video.BackgroundImage = frame;
                video.FrameDate = AsDateTime.FromLocalTime(new DateTime(2026, 7, 1, 12, 0, 0), 60, true);

                VideoImage image = print.GetImageData(video, 0);

                Assert.Equal(new Size(640, 480), image.Image.Size);
                // Pixel (600, 450) lies beyond the 320x240 source, so red there shows the frame
                // was scaled up rather than padded.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)image.Image).GetPixel(600, 450).ToArgb());
                Assert.Equal(new DateTime(2026, 7, 1, 12, 0, 0), image.PrintDateTime.LocalTime);
            }
        }

        [Fact]
        public void LogLists_AreParsedIntoEntries_NetworkCodesThroughLogNoList()
        {
            // The first recorder's failed log-on gives the device's error and network logs an
            // entry before the second recorder reads them.
            Hd300Component[] loaded = Load(Tuple.Create(8141, "nope", _port), Tuple.Create(8142, "pw", _port));
            loaded[0].RecorderLogOn(LogOnCondition.None);
            var logs = Command<IRecorderLogList>(8142, "RecorderLogList");

            // BeginGetLogList logs on; EndGetLogList logs off, after which Uid is null and reading
            // returns -1.
            Assert.Equal(0, logs.BeginGetLogList());
            Collection<RecorderLog> list;
            Assert.Equal(0, logs.GetAccessLogList(out list));
            Assert.Equal("1 LOGIN admin", string.Join("|", list.Select(l => l.LogNo + " " + l.LogProtocol + l.LogContent)));
            Assert.InRange(list[0].LogDate.LocalTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(0, logs.GetErrorLogList(out list));
            Assert.Equal("LOGIN NG user", list.Single().LogContent);
            // The event list returns 1 rather than 0, with an empty list.
            Assert.Equal(1, logs.GetEventLogList(out list));
            Assert.Empty(list);
            Assert.Equal(0, logs.GetNetworkLogList(out list));
            Assert.Equal(new[] { "1 HTTP LINK_ERR_AUTH", "2 HTTP CONNECT" }, list.Select(l => l.LogNo + " " + l.LogProtocol + " " + l.LogContent));

            logs.EndGetLogList();
            Assert.Null(loaded[1].Uid);
            Assert.Equal(-1, logs.GetAccessLogList(out list));
        }

        [Fact]
        public void PtzAndFocus_AreResentEverySecondUntilEnd()
        {
            Hd300Component hd300 = Load(8151);
            hd300.RecorderLogOn(LogOnCondition.None);
            var ptz = Command<ICameraDirectCtrl>(8151, "CameraDirectCtrl");
            var focus = Command<ICameraFocus>(8151, "CameraFocus");

            ptz.Start(2, 32, 0, 0, "", 0);
            focus.Far(2);
            // 2.5 seconds with a resend every second lets two or three Start and Far requests
            // arrive, hence the range of 2 to 3.
            Thread.Sleep(2500);
            ptz.End(2);
            focus.End(2);

            // Skips the three log-on requests.
            List<string> sent = _device.Hd300Requests.Skip(3).ToList();
            Assert.InRange(sent.Count(r => r.StartsWith("Pt_Start_Cgi?uid=" + hd300.Uid + "&p1=2&p2=6&p3=16")), 2, 3);
            Assert.InRange(sent.Count(r => r.StartsWith("Focus_Far_Cgi?uid=" + hd300.Uid + "&p1=2")), 2, 3);
            // The last three requests are the three End CGIs in this order.
            Assert.Equal(new[] { "Pt_End_Cgi", "Zoom_End_Cgi", "Focus_End_Cgi" }, sent.Skip(sent.Count - 3).Select(r => r.Substring(0, r.IndexOf('?'))));

            Thread.Sleep(1300);
            // The stored list skipped three requests, so a total of sent.Count + 3 after a further
            // wait longer than the resend period means no request arrived after End.
            Assert.Equal(sent.Count + 3, _device.Hd300Requests.Count);
        }
    }
}
