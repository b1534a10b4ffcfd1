/*
 * Runs HDDSMARTInfoService.exe against an ASDB service host and two device objects listening on
 * loopback ports, then checks the database rows and logs the service writes.
 * HddSmartServiceFixture builds all of this once for the test class. It waits for ASDB, starts the
 * devices and registers three NX400 recorders: one that answers, one whose device refuses the
 * registered password, and one on firmware 3.00. It then stores the temperature thresholds for the
 * disk model, turns HDD_GET_INFO on, plants an expired row and starts the service with ServiceRun.
 * The constructor returns only after the service has stored a recording period, so tests read
 * results already written or poll for more with AsdbServiceHost.WaitFor. The launcher exits while
 * the service keeps running, so ServiceRun tracks the service by the pid in its lock file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Tests.ASDBService;
using Xunit;

namespace Lorvolin.Tests.HDDSmartInfo
{
    /// <summary>
    /// The ASDB service with an NX400 (firmware 3.10) registered that points at the device stand-in (two disks, the
    /// first at 60 degrees past a threshold of 55 for its model), an acquisition row older than the retention period,
    /// and HDDSMARTInfoService.exe started the README's way (mono-service -d: -l:) until it has stored a recording period.
    /// </summary>
    public sealed class HddSmartServiceFixture : IDisposable
    {
        public const string DiskModel = "STANDIN-HDD";
        private readonly AsdbServiceHost _asdb;
        /// <summary>
        /// The user and password match what AddNx400 registers, so this device accepts the
        /// service's log-on.
        /// </summary>
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Model = "NX400" };
        /// <summary>
        /// The password differs from the pw that AddNx400 registers for every recorder, so this
        /// device refuses the log-on.
        /// </summary>
        private readonly DeviceStandIn.Device _otherDevice = new DeviceStandIn.Device { User = "admin", Password = "other", Model = "NX400" };
        private readonly ServiceRun _service;

        public int EquipmentId { get; private set; }

        /// <summary>An NX400 whose password the device refuses.</summary>
        public int RefusedId { get; }

        /// <summary>An NX400 with firmware 3.00, not a target.</summary>
        public int OldFirmwareId { get; }

        public HddSmartServiceFixture()
        {
            _asdb = new AsdbServiceHost();
            try
            {
                // Setup hands the ids back through out parameters because RefusedId and
                // OldFirmwareId have no setter and can only be assigned in the constructor.
                Setup(out int equipmentId, out int refusedId, out int oldFirmwareId);
                EquipmentId = equipmentId;
                RefusedId = refusedId;
                OldFirmwareId = oldFirmwareId;
                _service = new ServiceRun();
                // The fixture counts as ready only after a recording period is stored; Count reads
                // 0 while the table does not exist yet.
                Assert.True(AsdbServiceHost.WaitFor(() => Count("T_HDD_RECORDING_INFO") > 0, 60), "no recording period stored");
            }
            catch
            {
                // A constructor that throws leaves no fixture for xUnit to dispose, so whatever
                // was started is stopped here before the exception is rethrown.
                Dispose();
                throw;
            }
        }

        private void Setup(out int equipmentId, out int refusedId, out int oldFirmwareId)
        {
            // GetStatus throws while the service is not yet reachable; that counts as not ready,
            // and the status is polled again.
            Assert.True(AsdbServiceHost.WaitFor(() => { try { return ASDBRemoteObjectManager.Instance.ASDB.GetStatus() == 1; } catch (Exception) { return false; } }, 60), "ASDB service not up");
            int port = FreePort(), otherPort = FreePort();
            _device.AddNxDisks(2);
            // Disk 1's attribute 194 is 60, above the model's Threshold1 of 55 but below
            // Threshold2 of 70, while disk 2 stays at 40. Attribute 2 set to 5 is expected back as
            // ID2_5 in OTHER_ID_INFO.
            _device.NxDisks[0].Attributes[194] = 60;
            _device.NxDisks[0].Attributes[2] = 5;
            _device.NxDisks[1].Attributes[194] = 40;
            _device.Start(port);
            // Each device serves on a background thread, so it cannot keep the test process alive.
            new Thread(_device.Run) { IsBackground = true }.Start();
            _otherDevice.Start(otherPort);
            new Thread(_otherDevice.Run) { IsBackground = true }.Start();

            // All three recorders are registered with the password pw; the second points at the
            // device that expects other, and the third at a port nothing listens on.
            equipmentId = AddNx400("3.10", port);
            refusedId = AddNx400("3.10", otherPort);
            oldFirmwareId = AddNx400("3.00", FreePort());
            // The advanced HDD settings of the disk model, registered in ASDB as the settings screen does.
            ASDBRemoteObjectManager.Instance.ASDB.SetHDDAdvancedSetting(new List<HDDAdvancedSettingModel>
            {
                new HDDAdvancedSettingModel { ModelName = DiskModel, ID = 194, Warning1 = true, Threshold1 = 55, Threshold2 = 70 },
            });
            // HDD_GET_INFO set to 1 lets the service collect; with 0 it stops itself, as the last
            // test checks.
            SetHddGetInfo(1);
            // EquipmentId is set here already because Exec below binds @id to it, and the
            // constructor assigns it only after Setup returns.
            EquipmentId = equipmentId;
            // A row dated 91 days back, which the service is expected to purge.
            Exec("insert into T_HDD_SMART_INFO (EQUIPMENT_ID, ITEM_NAME, GET_INFO_TIME) values (@id, 'expired', @time)", DateTime.Now.AddDays(-91));
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port, and the listener is stopped again so the
            // port can be bound by whoever uses it next.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static int AddNx400(string version, int port)
        {
            var nx = new EquipmentModel { CatalogName = "NX400", VersionNo = version, IPAddress = "127.0.0.1", HttpPortNo = port, EquipmentLoginId = "admin", EquipmentLoginPass = "pw" };
            // AddEquipmentInfo returns 0 on success and writes the new EquipmentId into the ref
            // model.
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref nx));
            return nx.EquipmentId;
        }

        public static void SetHddGetInfo(int value)
        {
            // The overload without a connection name is used for T_SYSTEM_SETTING; the update has
            // no where clause, so it sets every row.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                var command = new SQLiteCommand("update T_SYSTEM_SETTING set HDD_GET_INFO = @value");
                command.Parameters.AddWithValue("@value", value);
                conn.ExecCommand(command);
            });
        }

        /// <summary>Runs SQL on ashddInfo.db (made from the shipped schema) with @id = EquipmentId and @time.</summary>
        public void Exec(string sql, DateTime time)
        {
            // The schema runs before the statement in the same transaction, so the tables exist
            // even if the service has not yet created ashddInfo.db.
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db", "ashddInfo.sql"));
            SQLiteDBConnection.ExecTransCommand("HDDSMARTInfoService", conn =>
            {
                conn.ExecCommand(schema);
                var command = new SQLiteCommand(sql);
                command.Parameters.AddWithValue("@id", EquipmentId);
                command.Parameters.AddWithValue("@time", time);
                conn.ExecCommand(command);
            });
        }

        /// <summary>Rows of the recorder in a table of ashddInfo.db, as "column=value" maps.</summary>
        public List<Dictionary<string, object>> Rows(string table, string connectionName = "HDDSMARTInfoService", string where = "EQUIPMENT_ID = @id", int equipmentId = 0)
        {
            var rows = new List<Dictionary<string, object>>();
            SQLiteDBConnection.ExecTransCommand(connectionName, conn =>
            {
                // Both the table and the where text are put into the SQL string; only @id is a
                // parameter.
                var command = new SQLiteCommand("select * from " + table + " where " + where);
                // An equipmentId of 0 means the fixture's answering recorder.
                command.Parameters.AddWithValue("@id", equipmentId == 0 ? EquipmentId : equipmentId);
                using (var reader = conn.ExecQuery(command))
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        // Values are kept as the reader returns them, so integer columns come back
                        // as long, which is why the tests compare with 0L and 60L.
                        for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader[i];
                        rows.Add(row);
                    }
                }
            });
            return rows;
        }

        public int Count(string table)
        {
            // A missing table counts as 0 rows.
            try { return Rows(table).Count; } catch (SQLiteException) { return 0; }
        }

        public void Dispose()
        {
            // _service is null if the constructor failed before starting it; the service is
            // stopped first, before the devices and ASDB it talks to.
            _service?.Stop();
            _device.Stop();
            _otherDevice.Stop();
            _asdb.Dispose();
        }
    }

    /// <summary>HDDSMARTInfoService.exe run with mono-service; Stop kills it by the pid of its lock file.</summary>
    public sealed class ServiceRun
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorvolin-hdd-" + Guid.NewGuid().ToString("N"));

        public int Pid { get; }

        public ServiceRun()
        {
            Directory.CreateDirectory(_dir);
            // The trailing slash is dropped so that the paths built below have single separators.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            // -d sets the service's working directory, and -l names its lock file, which receives
            // the service's pid.
            var start = new ProcessStartInfo("mono-service", $"-d:{bin} -l:{_dir}/lock {bin}/HDDSMARTInfoService.exe") { UseShellExecute = false };
            // MONO_IOMAP=all makes Mono map path case and separators for the service's file
            // access.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The launcher exits while the service keeps running, so the pid is read from the lock
            // file once the file has content.
            Process.Start(start).WaitForExit();
            Assert.True(AsdbServiceHost.WaitFor(() => File.Exists(_dir + "/lock") && File.ReadAllText(_dir + "/lock").Trim().Length > 0), "no lock file");
            Pid = int.Parse(File.ReadAllText(_dir + "/lock").Trim());
        }

        /// <summary>
        /// Checks for the pid's /proc entry.
        /// </summary>
        public bool Running => Directory.Exists("/proc/" + Pid);

        public void Stop()
        {
            // kill sends the default termination signal, and the wait then polls until the process
            // is gone.
            if (Running) Process.Start("kill", Pid.ToString()).WaitForExit();
            AsdbServiceHost.WaitFor(() => !Running);
        }
    }

    public class HDDSmartInfoServiceTests : IClassFixture<HddSmartServiceFixture>
    {
        private readonly HddSmartServiceFixture _fixture;

        public HDDSmartInfoServiceTests(HddSmartServiceFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void CollectsEachDisksSmartAttributesAndRecordingPeriod()
        {
            var smart = _fixture.Rows("T_HDD_SMART_INFO");
            var hdd1 = smart.Find(r => (string)r["ITEM_NAME"] == "HDD1");
            Assert.NotNull(hdd1);
            Assert.Equal(HddSmartServiceFixture.DiskModel, hdd1["MODEL_NAME"]);
            // A GET_INFO_RESULT of 0 marks a successful read.
            Assert.Equal(0L, hdd1["GET_INFO_RESULT"]);
            Assert.Equal(60L, hdd1["ID194"]);
            Assert.Equal("ID2_5", hdd1["OTHER_ID_INFO"]);
            Assert.Contains(smart, r => (string)r["ITEM_NAME"] == "HDD2" && (long)r["ID194"] == 40);
            var recording = _fixture.Rows("T_HDD_RECORDING_INFO");
            // Recording rows come one per disk, in slot order, each with a disk size of 4000.
            Assert.Equal(new[] { "HDD1", "HDD2" }, recording.ConvertAll(r => (string)r["HDD_SLOT_NAME"]).ToArray());
            Assert.All(recording, r => Assert.Equal(4000L, r["DISK_SIZE"]));
        }

        [Fact]
        public void AnAttributePastItsThresholdWritesAHardwareErrorLog()
        {
            // Other tests' hardware logs may name the same equipment id: only the threshold ones are looked at.
            const string where = "LOG_STATUS = 1 and LOG_EQUIPMENT_SEQ = @id and LOG_CONTENTS like '%EXCEEDED'";
            Assert.True(AsdbServiceHost.WaitFor(() => _fixture.Rows("T_TLOG_INFO", "LogInfo", where).Count > 0));
            var logs = _fixture.Rows("T_TLOG_INFO", "LogInfo", where);
            // 60 passes Threshold1 (55) but not Threshold2 (70), so exactly one THRESHOLD 1 log is
            // expected, and disk 2 at 40 writes none.
            Assert.Equal(new[] { "Temperature THRESHOLD 1 EXCEEDED" }, logs.ConvertAll(r => (string)r["LOG_CONTENTS"]).ToArray());
        }

        [Fact]
        public void RowsOlderThanTheRetentionPeriodArePurged()
        {
            // The row planted 91 days back must be gone by the time the fixture is ready.
            Assert.DoesNotContain(_fixture.Rows("T_HDD_SMART_INFO"), r => (string)r["ITEM_NAME"] == "expired");
        }

        [Fact]
        public void ARefusedLogOnIsStoredAsAnAuthenticationFailureOnceItsRetriesAreSpent()
        {
            // The refused recorder's row appears only after its retries are spent, so the test
            // waits for it before reading.
            Assert.True(AsdbServiceHost.WaitFor(() => _fixture.Rows("T_HDD_RECORDING_INFO", equipmentId: _fixture.RefusedId).Count > 0));
            foreach (string table in new[] { "T_HDD_SMART_INFO", "T_HDD_RECORDING_INFO" })
            {
                var rows = _fixture.Rows(table, equipmentId: _fixture.RefusedId);
                // Each table holds exactly one row for that recorder, with the result -2.
                Assert.Equal(new[] { -2L }, rows.ConvertAll(r => (long)r["GET_INFO_RESULT"]).ToArray());
            }
            // The firmware 3.00 recorder is not collected, so it has no SMART rows.
            Assert.Empty(_fixture.Rows("T_HDD_SMART_INFO", equipmentId: _fixture.OldFirmwareId));
        }

        [Fact]
        public void TheServiceStopsItselfWhenHddGetInfoIsOff()
        {
            // The setting is turned off before a second service instance starts, and that instance
            // is expected to exit by itself within the wait.
            HddSmartServiceFixture.SetHddGetInfo(0);
            var run = new ServiceRun();
            try
            {
                Assert.True(AsdbServiceHost.WaitFor(() => !run.Running, 30), "still running");
            }
            finally
            {
                // Stop kills the instance if it is still running, and HDD_GET_INFO goes back to 1
                // for the other tests that share the fixture.
                run.Stop();
                HddSmartServiceFixture.SetHddGetInfo(1);
            }
        }
    }
}
