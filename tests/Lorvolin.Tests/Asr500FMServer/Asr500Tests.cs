/*
 * Tests the ASR500 recorder driver against DeviceStandIn.Device, which listens on a free loopback
 * port, with equipment records served in-process by AsdbRemoteHost. Each test registers its
 * equipment with Load, which stores the record for the served GetEquipmentInfo handler and reloads
 * EquipmentManager. The search test runs an event search obtained from CommandManager and checks
 * both the requests the device received and the results reported. The status test drives the
 * log-on and polling loop while changing the device's password. Dispose clears the logged-on user,
 * withdraws the remoting host and stops the device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Asr500;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Asr500FMServer
{
    /// <summary>
    /// The ASR500 recorder driver (030) through the SDK stand-in against the device stand-in: the equipment loaded by
    /// EquipmentManager from its ASDB record (served in-process), the search taken through CommandManager.
    /// </summary>
    public class Asr500Tests : IDisposable
    {
        /// <summary>
        /// These credentials match the log-in fields Load writes; the status test changes Password
        /// to make log-on fail.
        /// </summary>
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw" };
        /// <summary>
        /// FreePort's listener is stopped before the device binds, so the port is free but not
        /// reserved.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();
        /// <summary>
        /// Filled by Load and read by the GetEquipmentInfo handler, keyed by equipment id.
        /// </summary>
        private readonly Dictionary<int, EquipmentModel> _equipments = new Dictionary<int, EquipmentModel>();
        /// <summary>
        /// Locked both where the remoting handler adds to it and where the status test counts it.
        /// </summary>
        private readonly List<string> _networkLogs = new List<string>();

        public Asr500Tests()
        {
            _device.Start(_port);
            // A background thread cannot keep the test process alive after the tests end.
            new Thread(_device.Run) { IsBackground = true }.Start();
            // The model is taken from _equipments by id, so Load must store the record before
            // EquipmentManager asks for it.
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) => { model = _equipments[id]; return 0; };
            _asdb.Served.AddNetworkErrorLog2Remote += (gmt, log, equipmentId, cameraId, summer, zone) => { lock (_networkLogs) _networkLogs.Add(log); };
        }

        public void Dispose()
        {
            // LogOnUserInfo lives on a singleton, so clearing it keeps the search test's user from
            // reaching later tests.
            PermissionController.Instance.LogOnUserInfo = null;
            _asdb.Dispose();
            _device.Stop();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 makes the system pick a free port, which is then read back from
            // LocalEndpoint.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Registers an ASR500 (time zone index 83, UTC+9) with cameras id*10+ch on channels 1-4 and loads it.</summary>
        private Asr500Component Load(int id)
        {
            _equipments[id] = new EquipmentModel
            {
                EquipmentId = id, CatalogName = "ASR500", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = _port,
                EquipmentLoginId = "admin", EquipmentLoginPass = "pw", TimeZone = 83,
            };
            var cameras = new Collection<CameraKey>();
            // Camera ids are id*10+ch: for equipment 3001, channels 1 to 4 give cameras 30011 to
            // 30014.
            for (short ch = 1; ch <= 4; ch++) cameras.Add(new CameraKey(id * 10 + ch, ch, true, 540));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(id, "ASR500", "1.0", null, cameras));
            EquipmentManager.Instance.Load();
            // Equipments holds the component built for this id; the cast expects an
            // Asr500Component.
            return (Asr500Component)EquipmentManager.Instance.Equipments[id];
        }

        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            // The condition is checked before each 50 ms sleep, and the method returns false once
            // the waited time reaches milliseconds with it still false.
            for (int waited = 0; !condition(); waited += 50)
            {
                if (waited >= milliseconds) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void Search_AsksHourByHourOnAWorkerThread_AndReportsTheRecordingsInTheEquipmentsTimeZone()
        {
            var t = new DateTime(2026, 1, 10, 10, 0, 0);
            // Of these five recordings, index 1 is channel 2, which the search does not target,
            // and the EVL one at 11:10 is excluded by the condition, leaving three matches.
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 0, Start = t.AddMinutes(5), End = t.AddMinutes(20), Type = "SCHEDULE", Audio = 1 });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 2, Start = t.AddMinutes(30), End = t.AddMinutes(40), Type = "VMD" });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 1, Start = t.AddMinutes(50), End = t.AddMinutes(55), Type = "VMD" });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 2, Start = t.AddMinutes(70), End = t.AddMinutes(75), Type = "EVL" });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 0, Start = t.AddMinutes(130), End = t.AddMinutes(140), Type = "MANUAL" });
            Load(3001);
            var user = new LogOnUserInfo(1);
            user.EnableCategories.Add("default");
            // QueryCommand below runs with this user, which has the default category enabled.
            PermissionController.Instance.LogOnUserInfo = user;
            CommandInfo info = CommandManager.Instance.QueryCommand("EventSearch", new QueryCommandParameter { EquipmentId = 3001 });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            var search = (ISearch)info.Command;

            var results = new List<SearchResultItem>();
            var threads = new HashSet<int>();
            SearchCompleteEventArgs complete = null;
            var done = new ManualResetEvent(false);
            // Each progress call records the thread it ran on, so the test can later check it was
            // never the test thread.
            search.SearchProgress += (s, e) => { threads.Add(Thread.CurrentThread.ManagedThreadId); results.AddRange(e.SearchResultDataList); };
            search.SearchComplete += (s, e) => { complete = e; done.Set(); };
            var target = new SearchTargetEquipmentInfo { EquipmentId = 3001, TargetCameraIdList = new List<int> { 30011, 30013 } };
            // Everything but the EVL events, from 10:00 to 12:30 UTC.
            var condition = new SearchCondition
            {
                StartTime = new AsDateTime(t, 540, false), EndTime = new AsDateTime(t.AddMinutes(150), 540, false),
                ManualSearch = SearchEventExistence.Event, ScheduleSearch = SearchEventExistence.Event, EmergencySearch = SearchEventExistence.Event,
                VmdSearch = SearchEventExistence.Event, CamAlmSearch = SearchEventExistence.Event, TrmSearch = SearchEventExistence.Event,
                ComSearch = SearchEventExistence.Event, LossSearch = SearchEventExistence.Event, EVLSearch = SearchEventExistence.NoEvent,
                SdBackupSearch = SearchEventExistence.Event,
            };
            search.Execute(target, condition);

            // SearchComplete sets the event; the wait is bounded at ten seconds.
            Assert.True(done.WaitOne(10000));
            Assert.Equal(SearchProcessStatus.Success, complete.SearchResultStatus);
            // The three matches are SCHEDULE at 10:05 and MANUAL at 12:10 on channel 1, and VMD at
            // 10:30 on channel 3.
            Assert.Equal(3, complete.SearchMatchCount);
            Assert.DoesNotContain(Thread.CurrentThread.ManagedThreadId, threads);
            // Channels 1 and 3 as indices 0 and 2; two whole hours, then the half hour left; EVL (0x80000000) left out.
            Assert.Equal(new[]
            {
                "0,2|2026/01/10 10:00:00|2026/01/10 11:00:00|2147483648",
                "0,2|2026/01/10 11:00:00|2026/01/10 12:00:00|2147483648",
                "0,2|2026/01/10 12:00:00|2026/01/10 12:30:00|2147483648",
            }, _device.Asr500Searches.ToArray());
            Assert.Equal(new[] { "1 30011 SCHEDULE", "3 30013 VMD", "1 30011 MANUAL" },
                results.Select(r => r.ChannelId + " " + r.CameraId + " " + r.RecordTrigger).ToArray());
            // RecordDateTime keeps the device's time as GMT, with the 540-minute zone of the
            // equipment record for index 83.
            Assert.Equal(t.AddMinutes(30), results[1].RecordDateTime.Gmt);
            Assert.Equal(540, results[1].RecordDateTime.TimeZone);
            Assert.False(results[1].RecordDateTime.Summertime);
        }

        [Fact]
        public void Status_AliveWhileTheRecorderOpens_LogOnRetriedEvery10s_SummerInfoParsed()
        {
            _device.SummerTime = true;
            _device.TimeZoneIndex = 35;
            _device.SummerPeriods.Add(new KeyValuePair<DateTime, DateTime>(new DateTime(2026, 3, 29, 1, 0, 0), new DateTime(2026, 10, 25, 2, 0, 0)));
            _device.ZoneOffsets[35] = 60;
            Asr500Component recorder = Load(3002);

            // The summer info CGI is called directly on a new connection and parsed into strings;
            // each period edge comes as the two-digit year, month, day, hour and minute.
            var summer = (SummerInfoData)CgiSender.Instance.CallCgi(recorder.CreateHttpConnection(), "Asr500_SummerInfo_Cgi");
            Assert.Equal(CatalogInfoCallCgiResult.Successful, summer.Result);
            Assert.Equal("35", summer.Item.TimeZone);
            Assert.Equal("1", summer.Item.SummerTime);
            Assert.Equal(new[] { "26", "3", "29", "1", "0" }, summer.Item.SummerOn[0]);
            Assert.Equal(new[] { "26", "10", "25", "2", "0" }, summer.Item.SummerOff[0]);
            Assert.Equal("60", summer.Item.TimeZones[35]);

            // No log-on published for this recorder yet: the first pass logs on, the next ones poll.
            SharedMemoryComponent.EquipmentIDProcPartSet(SharedMemoryName.Live3, 3002, 0);
            SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName.Live3, 3002, 0);
            // The mutex passed to StartStatusCgi also guards the handler's flag reset below.
            var mutex = new Mutex(false);
            // As the main application does: a network error notice is handled apart, then the equipment's wait flag is released.
            EventHandler<NetworkErrorEventArgs> handleNotice = (s, e) => ThreadPool.QueueUserWorkItem(_ =>
            {
                mutex.WaitOne();
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(SharedMemoryName.Live3, 3002, 0);
                mutex.ReleaseMutex();
            });
            ErrorEventManager.Instance.NetworkError += handleNotice;
            // The wait below compares against this reference to detect a result produced after the
            // start.
            StatusInfoData initial = recorder.Status.Data;
            recorder.Status.StartStatusCgi(Lorvolin.Bus.Asx.Logic.Equipments.Asr500.LogOnResult.None, SharedMemoryName.Live3, 0, mutex);
            try
            {
                Assert.True(WaitFor(() => recorder.Status.Data != initial && recorder.Status.Data.StatusResultInfo == StatusResultInfo.SuccessState, 5000));
                Assert.Equal("1", recorder.Uid);
                Assert.Equal(1, SharedMemoryComponent.EquipmentIDSearch(SharedMemoryName.Live3, 3002));

                // The recorder refuses: logged off, a network error logged, the retry fails too.
                _device.Password = "changed";
                // After the password change the next pass fails. Uid is cleared, Data still lists
                // 16 audio channel entries, and two network error logs arrive, one for the failure
                // and one for the failed retry.
                Assert.True(WaitFor(() => recorder.Status.Data.StatusResultInfo == StatusResultInfo.ErrorState, 5000));
                Assert.Equal(string.Empty, recorder.Uid);
                Assert.Equal(16, recorder.Status.Data.AudioCameraChannel.Count);
                Assert.True(WaitFor(() => { lock (_networkLogs) return _networkLogs.Count == 2; }, 5000));
                Assert.Equal(0, SharedMemoryComponent.EquipmentIDSearch(SharedMemoryName.Live3, 3002));

                // Accepted again: nothing until the next retry, 10 s after the failed one.
                _device.Password = "pw";
                // Four seconds into the ten-second retry interval, the recorder is still logged
                // off even though the password is right again.
                Thread.Sleep(4000);
                Assert.Equal(string.Empty, recorder.Uid);
                // The retry comes within the next ten seconds and logs on again.
                Assert.True(WaitFor(() => recorder.Status.Data.StatusResultInfo == StatusResultInfo.SuccessState, 10000));
                Assert.Equal("1", recorder.Uid);
                Assert.Equal(new[] { "NW_LOG_COMMON_COMMUNICATION_NG", "NW_LOG_COMMON_COMMUNICATION_NG" }, _networkLogs.ToArray());
            }
            finally
            {
                // StopStatusCgi runs in finally so the status loop ends even when an assert fails;
                // IsAlive afterwards confirms it stopped.
                recorder.Status.StopStatusCgi();
                // The handler is removed from the singleton ErrorEventManager so it cannot act on
                // later tests' notices.
                ErrorEventManager.Instance.NetworkError -= handleNotice;
            }
            Assert.False(recorder.Status.IsAlive);
        }
    }
}
