/*
 * Checks the service's HDD SMART and recording-period searches and its single-equipment table
 * lookup. The first test restarts the shared service with no ashddInfo.db and expects empty
 * results. It then writes nine rows straight through the logic classes in the test process and
 * reads them back through the remote object, filtered by equipment list and period. The second
 * test adds a recorder and reads it as a one-row DataTable, then asks for an id that is not
 * registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// The ASDB service's HDD SMART / recording-period searches over ashddInfo.db and its equipment answered as a table.
    /// </summary>
    public class AsdbHddSearchTests : IClassFixture<AsdbServiceHost>
    {
        private readonly AsdbServiceHost _host;
        private ASDBRemoteObject Asdb => ASDBRemoteObjectManager.Instance.ASDB;

        public AsdbHddSearchTests(AsdbServiceHost host)
        {
            _host = host;
        }

        [Fact]
        public void HddSearchesAnswerTheListedEquipmentsRowsWithinThePeriod()
        {
            // Before the HDD SMART service has ever run (no ashddInfo.db): empty lists.
            _host.Stop();
            // The service is stopped around the delete so that it starts again without
            // ashddInfo.db, which is the state the empty-list assertions below depend on.
            File.Delete(Path.Combine(AsdbServiceHost.DbFolder, "ashddInfo.db"));
            _host.Start();
            Asdb.GetHDDSmartInfoMatchesTheSearchConditions(new List<int> { 9001 }, 0, null, null, out List<HDDSmartInfoDataModel> smart);
            Asdb.GetHDDRecordingInfoMatchesTheSearchConditions(new List<int> { 9001 }, 0, null, null, out List<HDDRecordingInfoDataModel> recording);
            Assert.Empty(smart);
            Assert.Empty(recording);

            // Rows of three recorders (ids no other test registers) on three days, written as that service writes them.
            var smartRows = new List<HDDSmartInfoDataModel>();
            var recordingRows = new List<HDDRecordingInfoDataModel>();
            foreach (int equipmentId in new[] { 9001, 9002, 9003 })
            {
                for (int day = 1; day <= 3; day++)
                {
                    // Each row is stamped at 10:00 on its day. ID194 and DiskSize carry the day
                    // number, so "9003:2" in the assertions means equipment 9003 on 2 May.
                    var time = new DateTime(2024, 5, day, 10, 0, 0);
                    smartRows.Add(new HDDSmartInfoDataModel { EquipmentID = equipmentId, ItemName = "HDD1", GetInfoTime = time, ID194 = day });
                    recordingRows.Add(new HDDRecordingInfoDataModel { EquipmentID = equipmentId, HDDSlotName = "HDD1", DiskSize = day, RecordingEndTime = time, GetInfoTime = time });
                }
            }
            // These rows are written directly in the test process and not through the remote
            // object; each writer is disposed before the searches run.
            using (var info = new Bus.Asx.Logic.AsDB.HDDSmartInfo()) info.SetHDDSmartInfoDataList(smartRows);
            using (var info = new Bus.Asx.Logic.AsDB.HDDRecordingInfo()) info.SetHDDRecordingInfoDataList(recordingRows);

            var listed = new List<int> { 9001, 9003 };
            // A start of 2 May 00:00 with a null end keeps days 2 and 3. The expected order is by
            // time and then by equipment, and rows of the unlisted 9002 are left out.
            Asdb.GetHDDSmartInfoMatchesTheSearchConditions(listed, 0, new DateTime(2024, 5, 2), null, out smart);
            Assert.Equal(new[] { "9001:2", "9003:2", "9001:3", "9003:3" }, smart.Select(r => r.EquipmentID + ":" + r.ID194));
            // An end of exactly 2 May 10:00 still includes the 2 May row, so the end bound is
            // inclusive here. Days 1 and 2 come back for 9001 and 9003.
            Asdb.GetHDDRecordingInfoMatchesTheSearchConditions(listed, 0, null, new DateTime(2024, 5, 2, 10, 0, 0), out recording);
            Assert.Equal(new[] { "9001:1", "9003:1", "9001:2", "9003:2" }, recording.Select(r => r.EquipmentID + ":" + r.DiskSize));
            // Index 2 is 9001 on day 2, and its end time must come back exactly as it was written.
            Assert.Equal(new DateTime(2024, 5, 2, 10, 0, 0), recording[2].RecordingEndTime);
            // With both bounds null the period is open, so all three rows of 9002 match.
            Asdb.GetHDDRecordingInfoMatchesTheSearchConditions(new List<int> { 9002 }, 0, null, null, out recording);
            Assert.Equal(3, recording.Count);
            // A period whose start is after its end holds nothing.
            Asdb.GetHDDSmartInfoMatchesTheSearchConditions(listed, 0, new DateTime(2024, 5, 3), new DateTime(2024, 5, 1), out smart);
            Assert.Empty(smart);
        }

        [Fact]
        public void EquipmentInfoAsATableIsTheStoredEquipmentInOneRow()
        {
            // Random.Next(20000) gives 0 to 19999, so the port is between 40000 and 59999.
            var recorder = new EquipmentModel { EquipmentName = "NX table", CatalogName = "NX400", IPAddress = "127.0.0.1", HttpPortNo = 40000 + new Random().Next(20000) };
            // A result of 0 means the add succeeded, and the ref argument comes back carrying the
            // EquipmentId assigned by the service, which the lookup below uses.
            Assert.Equal(0, Asdb.AddEquipmentInfo(ref recorder));
            DataTable table = null;
            Assert.Equal(0, Asdb.GetEquipmentInfo(recorder.EquipmentId, ref table));
            DataRow row = Assert.Single(table.Rows.Cast<DataRow>());
            Assert.Equal(recorder.EquipmentId, row["EquipmentId"]);
            Assert.Equal("NX table", row["EquipmentName"]);
            Assert.Equal(recorder.HttpPortNo, row["HttpPortNo"]);
            // SummerOnDateTime1 was never set on the model, so its column must read back as
            // DBNull.Value rather than a default date.
            Assert.Equal(DBNull.Value, row["SummerOnDateTime1"]);

            DataTable none = null;
            // An id 1000 above the new one is taken as unregistered. The expected result is -1,
            // with the ref table left null.
            Assert.Equal(-1, Asdb.GetEquipmentInfo(recorder.EquipmentId + 1000, ref none));
            Assert.Null(none);
        }
    }
}
