/*
 * Tests the camera model database. OpenDb builds an in-memory DBMemAccess from CameraModel.sql for
 * each test, and the tests look up models and versions, read item data, calculate capacity and
 * build CGI text for changed items. A file database is also run with a script whose second
 * statement fails, to check what stays in the file afterwards.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using Lorvolin.Bus.AdminConsole.CameraDbSearch;
using Lorvolin.Bus.AdminConsole.Common;
using Lorvolin.Bus.AdminConsole.dbAccess;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    public class CameraDbSearchTests
    {
        private static DBMemAccess OpenDb()
        {
            DBMemAccess db = new DBMemAccess();
            // The script must run with result 0 before any query is made; every test builds its
            // own database, so tests share no state.
            Assert.Equal(0, db.ExecFromFile(Path.Combine(AdminConsoleTestData.DataPath, "CameraModel.sql")));
            return db;
        }

        [Fact]
        public void SearchListsModelsFindsOneAndReturnsItsItems()
        {
            DBMemAccess db = OpenDb();

            List<MdlSrchInfo> cameras = dbUtility.getSTCamModelData(db);
            // The camera models come back in this order, with CAMERA_COMMON first.
            Assert.Equal(new[] { "CAMERA_COMMON", "LV-C100", "LV-C400" }, cameras.Select(m => m.ModelName).ToArray());

            // LV-C400 at version 1.10 resolves to model 50002 with version row 1.
            MdlSrchInfo model = dbUtility.searchModelId(db, "LV-C400", "1.10");
            Assert.Equal(50002, model.ModelId);
            Assert.Equal(1, model.VersionId);

            // a version older than any the database knows falls back to the common camera items
            Assert.Equal((int)dbIDs.ModelId.eMdlId_Camera, dbUtility.searchModelId(db, "LV-C100", "0.90").ModelId);

            // Item 62 is the bandwidth: its choices are 1024, 2048 and 4096, and its current value
            // is 4096.
            Dictionary<int, ItemData> items = dbUtility.getModelItemData(db, new List<int> { 265, 58, 60, 62, 272, 282 }, model.ModelId, model.VersionId);
            ItemData bandwidth = items[62];
            Assert.Equal(new[] { "1024", "2048", "4096" }, bandwidth.Data.Select(d => d.cgiValue).ToArray());
            Assert.Equal("4096", bandwidth.cgiValue);

            // H.264, frame-rate priority, network camera: 4096 kbps x 1.3
            Assert.Equal(5324.8, CapacityCalc.CalcZoneBitrate(model, items), 6);
        }

        [Fact]
        public void AScriptWithAFailingStatementLeavesTheDatabaseFileUsable()
        {
            string file = Path.GetTempFileName();
            string script = Path.GetTempFileName();
            // The second statement names a table that does not exist, so the script fails after
            // the first statement has run.
            File.WriteAllText(script, "create table t_a (x INTEGER);\ninsert into t_missing values (1);\n");
            SQLiteAccess.CreateDatabase(file, true);
            DBAccess db = new DBAccess(file);
            // ExecFromFile returns 2 for this failing script instead of 0.
            Assert.Equal(2, db.ExecFromFile(script));

            // the failed script is rolled back and later statements are committed on their own
            Assert.Equal(0, db.Exec("create table t_b (x INTEGER);"));
            // A new DBAccess on the same file sees only t_b, so t_a from the failed script did not
            // remain.
            DataTable tables = new DataTable();
            new DBAccess(file).SelectDB(tables, "select name from sqlite_master");
            Assert.Equal(new[] { "t_b" }, tables.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            File.Delete(script);
            File.Delete(file);
        }

        [Fact]
        public void CgiOfACategorySendsOnlyChangedItems()
        {
            DBMemAccess db = OpenDb();
            MakeCgiInfo cgi = new MakeCgiInfo(db);

            var before = new Dictionary<int, Dictionary<string, string>>
            {
                { 27, new Dictionary<string, string> { { "audio", "off" }, { "audio_bitrate", "32" } } },
            };
            var current = new Dictionary<int, Dictionary<string, string>>
            {
                { 27, new Dictionary<string, string> { { "audio", "on" }, { "audio_bitrate", "32" } } },
            };

            // Only audio changed, from off to on, so a single command is built for category 27,
            // carrying just that parameter.
            List<SendCGIText> send = cgi.makeSendCGIText(cgi.diffSendCgiData(new List<int>(), before, current));
            SendCGIText only = Assert.Single(send);
            Assert.Equal(27, only.Category);
            // ToString gives the CGI path with the changed name=value pair as its query.
            Assert.Equal("/cgi-bin/set_audio?audio=on", only.ToString());
        }
    }
}
