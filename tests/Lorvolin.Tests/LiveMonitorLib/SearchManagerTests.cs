/*
 * Runs GuiLib's SearchManager event search against one ASR500 recorder. The constructor starts the
 * device on a free loopback port. The test then serves the recorder's record through the
 * in-process ASDB host, registers its key with EquipmentManager and logs a user on through
 * PermissionController before searching. The search runs in the background, so the test polls
 * IsBusy before checking the query the device received, the per-equipment status and the results.
 * Dispose clears the logged-on user, because PermissionController is a shared singleton, and stops
 * the ASDB host and the device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorLib
{
    /// <summary>
    /// GuiLib's SearchManager (015) over an ASR500 recorder registered the way the program registers equipment: the
    /// recorder's "EventSearch" command is 030's driver (through the SDK stand-in) against the device stand-in, its record
    /// read through ASDB (served in-process).
    /// </summary>
    public class SearchManagerTests : IDisposable
    {
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw" };
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();
        private readonly int _port;

        public SearchManagerTests()
        {
            // Binding to port 0 lets the system pick a free loopback port; the listener is stopped
            // at once so the device can listen on that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _device.Start(_port);
            // The device serves requests on a background thread, so it does not keep the test
            // process alive.
            new Thread(_device.Run) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            PermissionController.Instance.LogOnUserInfo = null;
            _asdb.Dispose();
            _device.Stop();
        }

        [Fact]
        public void EventSearch_OnAnAsr500_SearchesInTheRecordersZone_GathersItsResultsAndReportsCompletion()
        {
            // The recorder stands in Tokyo (time zone index 83): the period asked for, 10:00-11:00, is its local time.
            var record = new EquipmentModel { EquipmentId = 6001, CatalogName = "ASR500", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = _port,
                EquipmentLoginId = "admin", EquipmentLoginPass = "pw", TimeZone = 83 };
            // The handler fills the model for any id but reports success (0) only for 6001; any
            // other id gets -1.
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) => { model = record; return id == 6001 ? 0 : -1; };
            // Recording times are in the device's clock; 01:00 here matches 10:00 in the
            // recorder's zone, as the asserted search string shows.
            var t = new DateTime(2026, 3, 1, 1, 0, 0);
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 1, Start = t.AddMinutes(5), End = t.AddMinutes(10), Type = "MANUAL" });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 0, Start = t.AddMinutes(20), End = t.AddMinutes(25), Type = "MANUAL" });
            _device.Asr500Recordings.Add(new DeviceStandIn.Device.Recording { CameraIdx = 1, Start = t.AddMinutes(40), End = t.AddMinutes(45), Type = "SCHEDULE" });
            // Camera 60012 is channel 2. The two recordings with CameraIdx 1 are the ones returned
            // for it, so CameraIdx counts channels from 0, and the CameraIdx 0 recording is left
            // out.
            var cameras = new Collection<CameraKey> { new CameraKey(60011, 1, true, 540), new CameraKey(60012, 2, true, 540) };
            EquipmentManager.AddEquipmentKey(new EquipmentKey(6001, "ASR500", "1.0", null, cameras));
            EquipmentManager.Instance.Load();
            var user = new LogOnUserInfo(1);
            user.EnableCategories.Add("default");
            PermissionController.Instance.LogOnUserInfo = user;

            var target = new SearchTargetEquipmentInfo { EquipmentId = 6001 };
            // Only camera 60012 of the recorder is searched.
            target.TargetCameraIdList.Add(60012);
            var condition = new SearchCondition
            {
                SearchType = SearchCondition.KindOfSearch.Event,
                StartTime = new AsDateTime(new DateTime(2026, 3, 1, 10, 0, 0), 540, false),
                EndTime = new AsDateTime(new DateTime(2026, 3, 1, 11, 0, 0), 540, false),
                ManualSearch = SearchEventExistence.Event,
                ScheduleSearch = SearchEventExistence.Event,
                SdBackupSearch = SearchEventExistence.Event,
            };
            var manager = new SearchManager();
            manager.BeginSearch(new SearchTargetEquipmentInfoCollection { target }, condition);

            // Polls every 100 ms for up to 100 rounds (10 s) until the background search ends.
            for (int i = 0; i < 100 && manager.IsBusy; i++) Thread.Sleep(100);
            Assert.False(manager.IsBusy);
            // The device received exactly one search, for camera 1. The asked 10:00–11:00 arrives
            // as 01:00–02:00, nine hours earlier, so the recorder's zone was applied to the
            // period.
            Assert.Equal(new[] { "1|2026/03/01 01:00:00|2026/03/01 02:00:00|2147483904" }, _device.Asr500Searches.ToArray());
            SearchResultStatus status = manager.GetSearchStatus(6001);
            Assert.Equal(SearchProcessStatus.Success, status.Status);
            // Two matches out of a limit of 1000, and the total over all equipment is the same
            // two, since only one recorder is searched.
            Assert.Equal(2, status.SearchMatchCount);
            Assert.Equal(1000, status.MaxSearchNum);
            Assert.Equal(2, manager.GetTotalSearchMatchCounts());

            SearchResultItem[] results = manager.GetSearchResult(6001);
            Assert.Equal(new[] { "60012 MANUAL", "60012 SCHEDULE" }, results.Select(r => r.CameraId + " " + r.RecordTrigger).ToArray());
            // A second call returns nothing: the results are handed out once.
            Assert.Empty(manager.GetSearchResult(6001));
        }
    }
}
