/*
 * Tests drive the ASDB service that AsdbServiceHost runs as a separate mono-service process, one
 * host per test class, through the remote objects of ASDBRemoteObjectManager and
 * RegistryRemoteObjectManager and, for the timeline interface, through a WCF net.tcp client. Every
 * test works against the same databases under DbFolder, which earlier runs and other tests also
 * fill, so each test tags what it writes with a Guid-based name and then picks its own rows out of
 * the lists it reads back. The first test stops the host and starts it again, and later tests go
 * on using that restarted service. Some tests also write directly to the SQLite files that the
 * service reads, to set up cases the remote calls cannot create.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBService;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;
using BasicSettingModelSdk = PelleDex.BasicSettingModelSdk;
using PluginSDKAPI = PelleDex.PluginSDKAPI;
using Xunit;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// The ASDB service run with mono-service and driven from this process through the client managers of 021 and 012.
    /// </summary>
    public class AsdbServiceTests : IClassFixture<AsdbServiceHost>
    {
        /// <summary>
        /// The class fixture is shared by every test in this class, so stopping and starting it in
        /// one test affects the service that the others talk to.
        /// </summary>
        private readonly AsdbServiceHost _host;
        /// <summary>
        /// Read from the manager on each use rather than kept in a field.
        /// </summary>
        private ASDBRemoteObject Asdb => ASDBRemoteObjectManager.Instance.ASDB;

        /// <summary>
        /// xUnit builds the fixture once, starting the service and enabling the timeline port,
        /// before it passes it to the first test instance.
        /// </summary>
        public AsdbServiceTests(AsdbServiceHost host)
        {
            _host = host;
        }

        [Fact]
        public void StartsWithItsDatabasesAndReloadsTheOperationLogsSavedAtShutdown()
        {
            // Status 1 is also the value that AsdbServiceHost.Start waits for before it returns.
            Assert.Equal(1, Asdb.GetStatus());
            // The db name is passed as the assertion message, so a failure names the file that is
            // absent.
            foreach (string db in new[] { "asdb.db", "astldb.db", "asloginfo.db", "asalarmlog.db", "ashddInfo.db", "asuserdb.db" })
                Assert.True(File.Exists(Path.Combine(AsdbServiceHost.DbFolder, db)), db);

            // Stopped, the service saves the operation logs still queued to opelog.xml (OnShutdown of an
            // ASDB made here, with one log queued) and writes them to the database on the next start.
            Assert.True(_host.Stop());
            // The Guid makes the text unique, so the search after the restart cannot match a log
            // left by an earlier run or another test.
            string text = "saved at shutdown " + Guid.NewGuid();
            // The folder is created first so that OnShutdown has somewhere to write opelog.xml.
            Directory.CreateDirectory(AsdbServiceHost.LogFolder);
            // This ASDB lives in the test process, not in the service, and its private fields are
            // set through reflection.
            var service = new ASDB();
            // The queue holds one pending log, as it would if the service stopped with one write
            // still queued.
            var queue = new BlockingCollection<object> { new opeLogInfo { logContents = text, screenId = "S1" } };
            typeof(ASDB).GetField("que", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, queue);
            // An already completed task is set as the writer task, so no log writer runs alongside
            // OnShutdown.
            typeof(ASDB).GetField("_logWriterTask", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, Task.FromResult(0));
            typeof(ASDB).GetMethod("OnShutdown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            // OnShutdown is expected to have written the queued log into opelog.xml before it
            // returns.
            Assert.Contains(text, File.ReadAllText(Path.Combine(AsdbServiceHost.LogFolder, "opelog.xml")));
            // Start launches a new process, reads its new pid from the lock file and waits again
            // for status 1.
            _host.Start();
            Assert.Equal(1, Asdb.GetStatus());
            // The reload may finish after the status already reads 1, so the log is polled for,
            // 100 ms at a time for up to 15 seconds.
            Assert.True(AsdbServiceHost.WaitFor(() => OperationLogs().Exists(l => l.LogContents == text)));
            // Once its logs are in the database, the service removes the file.
            Assert.False(File.Exists(Path.Combine(AsdbServiceHost.LogFolder, "opelog.xml")));
        }

        /// <summary>
        /// Collects the operation logs through the ref parameters of GetDatePeriodLog, with its
        /// first two arguments passed as they stand.
        /// </summary>
        private List<LogInfoModel> OperationLogs()
        {
            var logs = new Collection<LogInfoModel>();
            int count = 0;
            Asdb.GetDatePeriodLog(true, 4, ref logs, ref count);
            // Copied into a List so that callers can use Exists and FindAll.
            return new List<LogInfoModel>(logs);
        }

        [Fact]
        public void RecordersAndTheirCamerasAreAddedReadUpdatedAndDeleted()
        {
            // A random HTTP port between 40000 and 59999 keeps this recorder from clashing with
            // recorders stored by earlier runs, since adding a second recorder with the same
            // address and port is refused.
            var recorder = new EquipmentModel { EquipmentName = "NX", EquipmentType = 3, IPAddress = "127.0.0.1", HttpPortNo = 40000 + new Random().Next(20000) };
            // CameraList is keyed here by the channel number.
            recorder.CameraList[1] = new CameraModel { CameraName = "gate", ChannelId = 1 };
            recorder.CameraList[2] = new CameraModel { CameraName = "yard", ChannelId = 2 };
            // 0 means the recorder was added, and its new id is written back into the model
            // through ref.
            Assert.Equal(0, Asdb.AddEquipmentInfo(ref recorder));
            Assert.NotEqual(0, recorder.EquipmentId);

            var copy = new EquipmentModel { IPAddress = recorder.IPAddress, HttpPortNo = recorder.HttpPortNo };
            // Same address and port as the stored recorder, so the add returns -1.
            Assert.Equal(-1, Asdb.AddEquipmentInfo(ref copy));

            EquipmentModel read = null;
            Assert.Equal(0, Asdb.GetEquipmentInfo(recorder.EquipmentId, ref read));
            Assert.Equal("NX", read.EquipmentName);
            var cameras = new Collection<CameraModel>();
            Asdb.GetCameraList(recorder.EquipmentId, ref cameras);
            // The cameras come back in the order of their channels, gate first.
            Assert.Equal(new[] { "gate", "yard" }, new[] { cameras[0].CameraName, cameras[1].CameraName });
            CameraModel camera = null;
            Assert.Equal(0, Asdb.GetCameraInfo(cameras[1].CameraId, ref camera));
            // Each camera read on its own reports the recorder that owns it.
            Assert.Equal(recorder.EquipmentId, camera.EquipmentId);

            read.EquipmentName = "NX renamed";
            Assert.Equal(0, Asdb.UpdateEquipmentInfo(ref read));
            Asdb.GetEquipmentInfo(recorder.EquipmentId, ref read);
            Assert.Equal("NX renamed", read.EquipmentName);
            var missing = new EquipmentModel { EquipmentId = 999999 };
            // No recorder is expected to have id 999999, so the update returns -1.
            Assert.Equal(-1, Asdb.UpdateEquipmentInfo(ref missing));

            Asdb.DeleteEquipmentInfo(read);
            // After deletion, GetEquipmentInfo returns -1 for that id.
            Assert.Equal(-1, Asdb.GetEquipmentInfo(recorder.EquipmentId, ref read));
        }

        [Fact]
        public void TheAdministratorLogsOnAndAWrongPasswordOrAnExpiredAccountIsRefused()
        {
            // These are outputs only, filled through ref by UserAuthentication.
            int admin = 0, monitor = 0, group = 0, sequence = 0;
            // The test expects 1 for the built-in admin with its correct password, 2 for a wrong
            // password and 3 for an expired account.
            Assert.Equal(1, Asdb.UserAuthentication("admin", "admin", ref admin, ref monitor, ref group, ref sequence));
            Assert.Equal(1, admin);
            Assert.Equal(2, Asdb.UserAuthentication("admin", "wrong", ref admin, ref monitor, ref group, ref sequence));

            // Eight hex digits of a Guid give a user id that is new on each run.
            string id = "guard" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal(0, Asdb.AddUserInfo(new UserSettingDataModel { UserId = id, Password = "pw" }));
            // A second add with the same id returns -1, whatever the password.
            Assert.Equal(-1, Asdb.AddUserInfo(new UserSettingDataModel { UserId = id, Password = "other" }));
            // With no limit row stored, the account counts as within its limit.
            Assert.True(Asdb.CheckLimitDateTime(id));
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // The row is inserted straight into the database file that the service reads, with
                // a limit date long past; the select takes USER_SEQ from the user just added.
                var command = new SQLiteCommand("insert into T_MUSER_LIMIT (USER_SEQ, LIMIT_DATETIME) select USER_SEQ, '2000-01-01 00:00:00' from T_MUSER where USER_ID = @id");
                command.Parameters.AddWithValue("@id", id);
                conn.ExecCommand(command);
            });
            Assert.False(Asdb.CheckLimitDateTime(id));
            // The right password is refused once the limit has passed.
            Assert.Equal(3, Asdb.UserAuthentication(id, "pw", ref admin, ref monitor, ref group, ref sequence));
        }

        [Fact]
        public void OperationAlarmAndErrorLogsAreReadBackInOrder()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The three numbers and the screen id are passed as they stand; only the text is
            // checked.
            Asdb.AddOperationLog("op1 " + tag, 0, 0, 1, "S1");
            Asdb.AddOperationLog("op2 " + tag, 0, 0, 1, "S1");
            // The logs reach the database only after a delay, so the read is polled until both
            // tagged logs are there.
            Assert.True(AsdbServiceHost.WaitFor(() => OperationLogs().FindAll(l => l.LogContents.EndsWith(tag)).Count == 2));
            List<LogInfoModel> ops = OperationLogs().FindAll(l => l.LogContents.EndsWith(tag));
            // The logs are read back newest first, so op2 comes before op1.
            Assert.Equal(new[] { "op2 " + tag, "op1 " + tag }, new[] { ops[0].LogContents, ops[1].LogContents });

            DateTime now = DateTime.UtcNow;
            Asdb.AddHardwareErrorLog(now, "disk " + tag, 1, 1, false, 0, 0, 0);
            var errors = new Collection<LogInfoModel>();
            // The error log is checked only for presence, since other runs add to it too.
            Asdb.GetHardwareErrorLog(true, ref errors);
            Assert.Contains(errors, l => l.LogContents == "disk " + tag);
        }

        [Fact]
        public void SystemSettingsAndRegistryValuesAreSavedAndReadBack()
        {
            // Registry values are set and read through their own remote object.
            RegistryRemoteObject registry = RegistryRemoteObjectManager.Instance.ASDB;
            registry.SetStringRegistry("ASM300_Setting", "Language", "ja-JP");
            registry.SetIntRegistry("ASM300_Setting", "DateFormat", 2);
            Assert.Equal("ja-JP", registry.GetStringRegistry("ASM300_Setting", "Language"));
            Assert.Equal(2, registry.GetIntRegistry("ASM300_Setting", "DateFormat"));

            var autoDelete = new AutoDeleteSettingModel { LogAutoDelFlag = true, LogSaveDays = 31 };
            Asdb.UpdateAutoDeleteInfo(autoDelete);
            var readBack = new AutoDeleteSettingModel();
            Asdb.GetAutoDeleteInfo(ref readBack);
            // LogSaveDays is the field compared after the round trip.
            Assert.Equal(31, readBack.LogSaveDays);

            var timeline = new TimelineServerSettingModel { TimelineServerUse = true, IPAddress = "127.0.0.1", PortNo = 8081 };
            Asdb.UpdateTimelineServerSetting(timeline);
            var read = new TimelineServerSettingModel();
            Asdb.GetTimelineServerSetting(ref read);
            // PortNo is compared after the round trip.
            Assert.Equal(8081, read.PortNo);

            int starter = 0, ageGender = 0, cautionFace = 0, alarmDeleteDialog = 0;
            // The flag is set to 1 and then to 0, so both values are seen to round-trip and the
            // setting ends at 0.
            foreach (int enable in new[] { 1, 0 })
            {
                Asdb.UpdateAlarmDeleteDialog(1, enable);
                Asdb.GetAutoFSMonitor(ref starter, ref ageGender, ref cautionFace, ref alarmDeleteDialog);
                Assert.Equal(enable, alarmDeleteDialog);
            }
        }

        [Fact]
        public void UsageChecksReportTheGroupsUsersCamerasAndMapsThatOtherSettingsUse()
        {
            // Every group, sequence, user and map in this test is named after this unique value,
            // so it can be picked out of lists that hold other rows too.
            string name = "use" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var recorder = new EquipmentModel { EquipmentName = name, EquipmentType = 3, IPAddress = "127.0.0.1", HttpPortNo = 40000 + new Random().Next(20000) };
            recorder.CameraList[1] = new CameraModel { CameraName = "gate", ChannelId = 1 };
            recorder.CameraList[2] = new CameraModel { CameraName = "yard", ChannelId = 2 };
            Assert.Equal(0, Asdb.AddEquipmentInfo(ref recorder));
            var cameras = new Collection<CameraModel>();
            Asdb.GetCameraList(recorder.EquipmentId, ref cameras);
            // Taken in channel order, as the recorder test shows.
            CameraModel gate = cameras[0], yard = cameras[1];
            // Stored cameras get allocation ids of their own, which lead back to them.
            Assert.NotEqual(gate.AllocID, yard.AllocID);
            Assert.Equal(yard.AllocID, Asdb.GetAllocID(yard.CameraId));
            Assert.Equal(yard.CameraId, Asdb.GetCameraID(yard.AllocID));
            // The new recorder is not yet used by anything and reports 0.
            Assert.Equal(0, Asdb.ConfirmEquipmentInfoUsage(recorder));

            // A group showing the gate camera uses it and its recorder; a sequence uses the group until it is deleted.
            var group = new GroupSettingModel { GroupName = name, ScreenCount = 1 };
            // Area 1 of the group shows the gate camera of this recorder.
            group.SettingInfoCollection.Add(new GroupSettingInfoModel { CameraId = gate.CameraId, EquipmentId = recorder.EquipmentId, AreaNo = 1 });
            Asdb.AddGroupSetting(group);
            var groups = new Collection<GroupSettingModel>();
            Asdb.GetGroupSetting(ref groups);
            // The group's seq is not known after the add, so it is looked up by its unique name.
            var groupSeq = new Collection<int> { groups.First(g => g.GroupName == name).CameraGroupSeq };
            // The gate camera and its recorder report -7 once the group uses them, while the yard
            // camera, in no group, still reports 0.
            Assert.Equal(new[] { -7, 0, -7 }, new[] { Asdb.ConfirmCameraInfoUsage(gate), Asdb.ConfirmCameraInfoUsage(yard), Asdb.ConfirmEquipmentInfoUsage(recorder) });
            Assert.Equal(0, Asdb.ConfirmSequenceUsage(groupSeq));
            var sequence = new SequenceSettingModel { SequenceName = name };
            sequence.ColSequenceSetting.Add(new SequenceSettingInfoModel { CameraGroupSeq = groupSeq[0], OrderSeq = 1 });
            Asdb.AddSequenceInfo(sequence);
            // While a sequence lists the group, the group reports 1.
            Assert.Equal(1, Asdb.ConfirmSequenceUsage(groupSeq));
            var sequences = new Collection<SequenceSettingModel>();
            Asdb.GetSequenceListSetting(ref sequences);
            // Only the sequence with this test's name is deleted.
            Asdb.DeleteSequenceInfo(new Collection<SequenceSettingModel>(sequences.Where(s => s.SequenceName == name).ToList()));
            Assert.Equal(0, Asdb.ConfirmSequenceUsage(groupSeq));

            // The user the system logs on automatically is in use.
            Asdb.AddUserInfo(new UserSettingDataModel { UserId = name, Password = "pw" });
            var users = new Collection<UserSettingDataModel>();
            // 1000 is passed as it stands.
            Asdb.GetUserList(ref users, 1000);
            var user = new Collection<UserSettingDataModel> { users.First(u => u.UserId == name) };
            Assert.Equal(0, Asdb.ConfirmUserInfoUsage(user));
            // Making the user the auto log-on user puts it in use.
            Asdb.UpdateSystemInfo(new BasicSettingModel { AutoLogOnFlag = true, AutoLogOnUserSeq = user[0].UserSeq });
            Assert.Equal(1, Asdb.ConfirmUserInfoUsage(user));
            // A newly constructed model is written over the system info set above.
            Asdb.UpdateSystemInfo(new BasicSettingModel());

            // A map placed on another map is in use, unless both go.
            Asdb.AddMapSetting(new MapSettingModel { MapName = name + "a" });
            var maps = new Collection<MapSettingModel>();
            Asdb.GetMapSetting(ref maps);
            var outer = new MapSettingModel { MapName = name + "b" };
            // The outer map places the first map by its seq.
            outer.MapSettingInfoCollection.Add(new MapSettingInfoModel { OriginMapSeq = maps.First(m => m.MapName == name + "a").MapSeq });
            Asdb.AddMapSetting(outer);
            Asdb.GetMapSetting(ref maps);
            // The seqs of both maps are gathered by name prefix; the test takes the first one
            // listed to be map "a", which the outer map places.
            var mapSeq = new Collection<int>(maps.Where(m => m.MapName.StartsWith(name)).Select(m => m.MapSeq).ToList());
            // The placed map alone is in use, since the outer map still refers to it.
            Assert.Equal(1, Asdb.ConfirmMapArangeUsage(new Collection<int> { mapSeq[0] }));
            // Checked together the two maps report 0, as deleting both leaves nothing that refers
            // to either.
            Assert.Equal(0, Asdb.ConfirmMapArangeUsage(mapSeq));

            Asdb.DeleteMapSetting(mapSeq);
            Asdb.DeleteUserInfo(user);
            Asdb.DeleteGroupSetting(groupSeq);
            // The recorder is deleted after the group that shows its camera.
            Asdb.DeleteEquipmentInfo(recorder);
        }

        [Fact]
        public void GroupsSequencesAndMapsAreCreatedListedAndDeleted()
        {
            string name = "g" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var added = new GroupSettingModel { GroupName = name, ScreenCount = 1 };
            // Camera id 7 is stored without a recorder behind it, and the same id is read back
            // below.
            added.SettingInfoCollection.Add(new GroupSettingInfoModel { CameraId = 7, CameraName = "gate", AreaNo = 1 });
            Asdb.AddGroupSetting(added);
            var groups = new Collection<GroupSettingModel>();
            Asdb.GetGroupSetting(ref groups);
            GroupSettingModel group = new List<GroupSettingModel>(groups).Find(g => g.GroupName == name);
            // A non-zero seq shows that the service assigned one to the new group.
            Assert.NotEqual(0, group.CameraGroupSeq);
            // The operation side (live monitor) reads the same group in its own model.
            var cameraGroups = new Collection<CameraGroupModel>();
            Asdb.GetGroupList(ref cameraGroups);
            // The group is matched by its seq, not by name.
            CameraGroupModel liveGroup = new List<CameraGroupModel>(cameraGroups).Find(g => g.GroupSeq == group.CameraGroupSeq);
            Assert.Equal(name, liveGroup.GroupName);
            Assert.Equal(7, liveGroup.CameraGroupData[0].CameraId);

            var addedSequence = new SequenceSettingModel { SequenceName = name };
            addedSequence.ColSequenceSetting.Add(new SequenceSettingInfoModel { CameraGroupSeq = group.CameraGroupSeq, OrderSeq = 1 });
            Asdb.AddSequenceInfo(addedSequence);
            var sequences = new Collection<SequenceSettingModel>();
            Asdb.GetSequenceListSetting(ref sequences);
            SequenceSettingModel sequence = new List<SequenceSettingModel>(sequences).Find(s => s.SequenceName == name);
            var liveSequences = new Collection<SequenceListModel>();
            Asdb.GetSequenceList(ref liveSequences);
            SequenceListModel liveSequence = new List<SequenceListModel>(liveSequences).Find(s => s.SequenceSeq == sequence.SequenceSeq);
            Assert.Equal(name, liveSequence.SequenceName);
            // A live sequence holds its groups, and each group holds its cameras.
            Assert.Equal(7, liveSequence.SeqCameraGroupData[0].CameraGroupData[0].CameraId);
            // The sequence goes first because it still uses the group.
            Asdb.DeleteSequenceInfo(new Collection<SequenceSettingModel> { sequence });
            Asdb.GetSequenceListSetting(ref sequences);
            Assert.DoesNotContain(sequences, s => s.SequenceName == name);
            Asdb.DeleteGroupSetting(new Collection<int> { group.CameraGroupSeq });
            Asdb.GetGroupList(ref cameraGroups);
            Assert.DoesNotContain(cameraGroups, g => g.GroupName == name);

            // 0 means the map was added; the two image bytes are only content.
            Assert.Equal(0, Asdb.AddMapSetting(new MapSettingModel { MapName = name, MapImage = new byte[] { 1, 2 } }));
            var maps = new Collection<MapSettingModel>();
            Asdb.GetMapSetting(ref maps);
            MapSettingModel map = new List<MapSettingModel>(maps).Find(m => m.MapName == name);
            Asdb.DeleteMapSetting(new Collection<int> { map.MapSeq });
            Asdb.GetMapSetting(ref maps);
            Assert.DoesNotContain(maps, m => m.MapName == name);
        }

        [Fact]
        public void IvmdUserDefinedItemsAreAddedReadByCountAndDeleted()
        {
            // The update stores "fixed" under id 1 before the add, and the add then gets id 2.
            Asdb.UpdateIvmdUserDefined(new[] { new IvmdUserDefinedModel { IvmdUserDefinedId = 1, ItemName = "fixed" } });
            Asdb.AddIvmdUserDefined(new IvmdUserDefinedModel { ItemName = "added" });
            var items = new List<IvmdUserDefinedModel>();
            // With 0 the whole list comes back; the test expects it to hold exactly these two
            // items in id order.
            Asdb.GetIvmdUserDefined(ref items, 0);
            Assert.Equal(new[] { "fixed:1", "added:2" }, items.ConvertAll(i => i.ItemName + ":" + i.IvmdUserDefinedId));
            // With 1 a single item comes back.
            Asdb.GetIvmdUserDefined(ref items, 1);
            Assert.Single(items);
            Asdb.DeleteIvmdUserDefined(1);
            Asdb.GetIvmdUserDefined(ref items, 0);
            // Deleting id 1 leaves only the added item.
            Assert.Equal("added", Assert.Single(items).ItemName);
        }

        [Fact]
        public void HddAdvancedSettingsAreKeptByDiskModelAndTheHddInfoSettingIsTheSystemSettingsOne()
        {
            // The random model name keeps these settings apart from those of other runs.
            string model = "HDD" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Two IDs for one model and one ID for a second model are registered.
            Asdb.SetHDDAdvancedSetting(new List<HDDAdvancedSettingModel>
            {
                new HDDAdvancedSettingModel { ModelName = model, ID = 194, Threshold1 = 55 },
                new HDDAdvancedSettingModel { ModelName = model, ID = 5, Threshold1 = 10 },
                new HDDAdvancedSettingModel { ModelName = model + "B", ID = 194, Threshold1 = 60 },
            });
            // A second registration replaces the setting of the same model and ID only.
            Asdb.SetHDDAdvancedSetting(new List<HDDAdvancedSettingModel> { new HDDAdvancedSettingModel { ModelName = model, ID = 194, Threshold1 = 50 } });
            // The settings come back keyed by model name.
            Asdb.GetHDDAdvancedSetting(out Dictionary<string, List<HDDAdvancedSettingModel>> settings);
            // ID 194 now has threshold 50 and ID 5 keeps 10, so only the pair registered again was
            // replaced.
            Assert.Equal(new[] { "5:10", "194:50" }, settings[model].OrderBy(s => s.ID).Select(s => s.ID + ":" + s.Threshold1));
            // What the XML does not list (another model, another ID) is dropped.
            Asdb.DeleteNotInXmlHDDAvdancedSetting(new Dictionary<string, List<int>> { { model, new List<int> { 194, 9 } } });
            Asdb.GetHDDAdvancedSetting(out settings);
            // Only the listed model remains, so the model with the "B" suffix and any other stored
            // model are gone.
            Assert.Equal(new[] { model }, settings.Keys);
            // ID 5 was dropped, and ID 9 was not added although it is listed.
            Assert.Equal(194, Assert.Single(settings[model]).ID);

            // HDD_GET_INFO and HDD_RETENTION_PERIOD, which the HDD SMART service reads (037 SystemSetting).
            Asdb.UpdateHDDGetInfoSetting(new HDDGetInfoSettingModel { HDDGetInfo = 0, HDDRetentionPeriod = 30 });
            var system = new SystemSettingModel();
            // SystemSetting reads the same values in this process, and they are compared with what
            // the service returns.
            new SystemSetting().GetSystemSetting(ref system);
            Asdb.GetHDDGetInfoSetting(out HDDGetInfoSettingModel info);
            // The setting is reset before the assertion, so a failing check does not leave 0 and
            // 30 stored.
            Asdb.UpdateHDDGetInfoSetting(new HDDGetInfoSettingModel());
            // All four values go into one string, so a failure shows them together.
            Assert.Equal("0|30 0|30", $"{system.HDDGetInfo}|{system.HDDRetentionPeriod} {info.HDDGetInfo}|{info.HDDRetentionPeriod}");
        }

        [Fact]
        public void ThePluginSdkGetsTheSystemInfoAlsoWhenNoneIsStored()
        {
            // The stored system info is removed, so the SDK call runs with none stored.
            SettingStore.Remove("SettingSystemSetting.SystemInfo");
            var api = new PluginSDKAPI();
            // Even with nothing stored the call succeeds, and LimitDaysFlag reads false.
            Assert.True(api.GetSystemInfo(out BasicSettingModelSdk basicInfo));
            Assert.False(basicInfo.LimitDaysFlag);
            Asdb.UpdateSystemInfo(new BasicSettingModel { LimitDaysFlag = true, LimitDays = 30 });
            Assert.True(api.GetSystemInfo(out basicInfo));
            // Once the service has stored the system info, the SDK returns its LimitDays.
            Assert.Equal(30, basicInfo.LimitDays);
        }

        [Fact]
        public void TheTimelineInterfaceListensOnTheLoopbackAddressOnly()
        {
            // 127.0.0.2 stands for any other address of the machine: every network namespace has it, and a
            // listener on all addresses answers there too.
            Func<string, bool> reaches = address =>
            {
                try
                {
                    // Any connection accepted on the timeline port counts as reaching it.
                    using (var client = new TcpClient()) client.Connect(IPAddress.Parse(address), _host.TimeLinePort);
                    return true;
                }
                catch (SocketException)
                {
                    // A refused connection surfaces as a SocketException.
                    return false;
                }
            };
            // The loopback connection is polled for up to 15 seconds before it must succeed.
            Assert.True(AsdbServiceHost.WaitFor(() => reaches("127.0.0.1")));
            Assert.False(reaches("127.0.0.2"));
        }

        [Fact]
        public void TheTimelineInterfaceAnswersOverNetTcp()
        {
            // Rows of astldb.db as the recorders' timeline collection writes them.
            var day = new DateTime(2026, 5, 1);
            // The named connection opens the timeline database, not the one used by the other
            // tests.
            SQLiteDBConnection.ExecTransCommand("TimeLineLocal", conn =>
            {
                // Each tuple is port, channel, start hour, end hour and record type, with hours
                // counted from the chosen day; -20 starts on the day before.
                foreach (var row in new[] { (8080, 1, 8, 9, 1), (8080, 1, 10, 12, 2), (8080, 2, 7, 12, 1), (8080, 3, 9, 10, 1), (8080, 1, 13, 14, 1), (8081, 1, -20, 10, 1) })
                {
                    var command = new SQLiteCommand("insert into T_TIMELINE_INFO values ('127.0.0.1', @port, @channel, @start, @end, @type)");
                    command.Parameters.AddWithValue("@port", row.Item1);
                    command.Parameters.AddWithValue("@channel", row.Item2);
                    command.Parameters.AddWithValue("@start", day.AddHours(row.Item3));
                    command.Parameters.AddWithValue("@end", day.AddHours(row.Item4));
                    command.Parameters.AddWithValue("@type", row.Item5);
                    conn.ExecCommand(command);
                }
                // One collection error row and one range row for the port-8080 recorder give the
                // three delete calls below something to remove.
                conn.ExecCommand("insert into T_TIMELINE_COL_ERROR values ('127.0.0.1', 8080, '2026-05-01 09:00:00')");
                conn.ExecCommand("insert into T_TIMELINE_COL_RANGE_INFO values ('127.0.0.1', 8080, '2026-04-30 00:00:00', '2026-05-01 14:00:00')");
            });
            // On a thread of its own: Mono's WCF client leaves a completed ambient transaction on its thread,
            // which later database connections of that thread would try to join.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Security is off and the port is the one the host enabled in
                    // T_SYSTEM_SETTING.
                    var factory = new ChannelFactory<IWcfAsDb>(new NetTcpBinding(SecurityMode.None), $"net.tcp://127.0.0.1:{_host.TimeLinePort}/asdbtlremote/WcfService");
                    IWcfAsDb client = factory.CreateChannel();
                    // Unlike the remote object, the WCF call returns 0 for accepted and 1 for
                    // refused.
                    Assert.Equal(0, client.UserAuthentication(new UserAuthenticationParameter { userId = "admin", password = "admin" }).Result);
                    Assert.Equal(1, client.UserAuthentication(new UserAuthenticationParameter { userId = "admin", password = "x" }).Result);
                    // Asking for 08:30 to 10:30 on channels 1 and 2 of port 8080 matches 1 08-09,
                    // 1 10-12 and 2 07-12; channel 3 is not asked for, 13-14 starts after the
                    // range ends, and the 8081 row belongs to another recorder.
                    var asked = new GetTimeLineInfoParameter { recIpAddress = "127.0.0.1", recPort = 8080, recStart = day.AddHours(8.5), recFin = day.AddHours(10.5), recChList = new List<int> { 1, 2 } };
                    GetTimeLineInfoResult timeLine = client.GetTimeLineInfo(asked);
                    Assert.Equal(0, timeLine.Result);
                    Assert.Equal(new[] { "1 08-09 1", "1 10-12 2", "2 07-12 1" }, timeLine.TimeLineInfoColl.Select(t => $"{t.Channel} {t.StartTime:HH}-{t.EndTime:HH} {t.RecordType}"));
                    asked.recPort = 8082;
                    // No rows are stored for port 8082, so the result is 1.
                    Assert.Equal(1, client.GetTimeLineInfo(asked).Result);
                    GetLifeTimeInfoResult lifeTime = client.GetLifeTimeInfo();
                    Assert.Equal(0, lifeTime.Result);
                    // The life time is the earliest start of all rows, the 8081 row at hour -20,
                    // so it is taken across recorders.
                    Assert.Equal(day.AddHours(-20), lifeTime.LifeTime);

                    // The three tables are cleared through the remote object, after which both WCF
                    // queries return 1.
                    Assert.Equal(new[] { 0, 0, 0 }, new[] { Asdb.DeleteAllTimeLineInfo(), Asdb.DeleteAllTimeLineColError(), Asdb.DeleteAllTimeLineColRangeInfo() });
                    asked.recPort = 8080;
                    Assert.Equal(1, client.GetTimeLineInfo(asked).Result);
                    Assert.Equal(1, client.GetLifeTimeInfo().Result);
                    // The factory is closed only when every step has passed.
                    factory.Close();
                }
                catch (Exception ex)
                {
                    // An assertion failing on this thread would not fail the test, so the
                    // exception is kept and checked after Join.
                    failure = ex;
                }
            });
            thread.Start();
            thread.Join();
            Assert.Null(failure);
            // Back on the test thread, all three timeline tables must be empty.
            SQLiteDBConnection.ExecTransCommand("TimeLineLocal", conn =>
            {
                using (var reader = conn.ExecQuery(new SQLiteCommand("select (select count(*) from T_TIMELINE_INFO) + (select count(*) from T_TIMELINE_COL_ERROR) + (select count(*) from T_TIMELINE_COL_RANGE_INFO)")))
                {
                    reader.Read();
                    Assert.Equal(0L, reader.GetInt64(0));
                }
            });
        }
    }
}
