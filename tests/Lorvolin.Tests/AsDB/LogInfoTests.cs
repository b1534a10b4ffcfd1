/*
 * Exercises LogInfo against the two SQLite log databases named LogInfo and AlarmLog; before each
 * test, both get the shipped schema and an emptied log table. The first test writes operation,
 * network, system and alarm logs and counts rows per database with Rows. It reads them back newest
 * first, filters by date range and by sequence id, then deletes one row. An AsdbRemoteHost serves
 * the i-VMD names that alarm reading looks up. The second test checks that negative ids throw and
 * that the table stays empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Xunit;

namespace Lorvolin.Tests.AsDB
{
    public class LogInfoTests
    {
        /// <summary>Creates the log table from the shipped schema in both log databases and empties it.</summary>
        public LogInfoTests()
        {
            // CreateDirectory does nothing when the folder already exists, so it can run before
            // every test.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db"));
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db", "aslog.sql"));
            foreach (string name in new[] { "LogInfo", "AlarmLog" })
            {
                // The schema and the delete run in one transaction per database, so every test
                // starts from zero rows.
                SQLiteDBConnection.ExecTransCommand(name, conn =>
                {
                    conn.ExecCommand(schema);
                    conn.ExecCommand("delete from T_TLOG_INFO");
                });
            }
        }

        private static long Rows(string connectionName)
        {
            long count = 0;
            // The count is set inside the callback and returned after ExecTransCommand has run it.
            SQLiteDBConnection.ExecTransCommand(connectionName, conn =>
            {
                using (var reader = conn.ExecQuery(new SQLiteCommand("select count(*) from T_TLOG_INFO")))
                {
                    reader.Read();
                    count = reader.GetInt64(0);
                }
            });
            return count;
        }

        [Fact]
        public void LogsAreAddedToTheirDatabasesAndReadBackNewestFirstByKindDateAndId()
        {
            using (var host = new AsdbRemoteHost())
            using (var log = new LogInfo())
            {
                // The i-VMD item 7 renames the alarms that carry its message id.
                host.Served.GetIvmdUserDefinedRemote = (ref List<IvmdUserDefinedModel> list, int count) =>
                    list = new List<IvmdUserDefinedModel> { new IvmdUserDefinedModel { Id = "7", ItemName = "Door", FixedFlg = true } };

                log.AddOperationLog("camera added", 1, 2, 3, "SCR01");
                log.AddNetworkErrorLog("link down", 4, 5);
                log.AddSystemErrorLog("disk full", 0, 0, 0);
                DateTime gmt = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
                log.AddAlarmLog(gmt, "CAM1 VMD ALARM", 1, 2, false, 540, 0, 0, gmt);
                log.AddAlarmLog(gmt.AddMinutes(1), "CAM1 ALARM front", 1, 2, true, 540, 7, 0, gmt.AddMinutes(1));

                // The three non-alarm logs go to the LogInfo database and the two alarms go to
                // AlarmLog.
                Assert.Equal(3, Rows("LogInfo"));
                Assert.Equal(2, Rows("AlarmLog"));

                Collection<LogInfoModel> data;
                int count;
                // The operation read returns a single row, so the network and system rows stored
                // in the same table are filtered out.
                Assert.Equal(0, log.GetOperationLog(false, out data, out count));
                Assert.Equal("camera added", Assert.Single(data).LogContents);
                Assert.Equal(3, data[0].LogUserSeq);
                Assert.Equal("SCR01", data[0].ScreenId);
                Assert.Equal(0, log.GetNetworkErrorLog(false, out data, out count));
                Assert.Equal(4, Assert.Single(data).LogEquipmentSeq);

                Assert.Equal(0, log.GetAlarmLog(false, out data, out count));
                Assert.Equal(2, count);
                // Newest first: the alarm added a minute later is data[0]. Its message id 7
                // matches the served i-VMD item, so its text comes back built from Door rather
                // than as stored.
                Assert.Equal("Door(front)", data[0].LogContents);
                // Local time: GMT + 540 minutes + 1 hour of summer time.
                Assert.Equal(new DateTime(2026, 1, 2, 13, 5, 5), data[0].SearchDateTime);
                Assert.Equal("CAM1 VMD ALARM", data[1].LogContents);
                int firstSeq = data[1].LogSeq;

                // A date range is inclusive of its end day.
                Assert.Equal(1, log.GetAlarmLog(true, new DateTime(2026, 1, 1), new DateTime(2026, 1, 1), out data, out count));
                Assert.Null(data);
                Assert.Equal(0, log.GetAlarmLog(true, new DateTime(2026, 1, 2), new DateTime(2026, 1, 2), out data, out count));
                Assert.Equal(2, data.Count);

                Collection<LogInfoModel> picked = null;
                // Selecting by LogSeq returns only the older alarm, the one read last above.
                Assert.Equal(0, log.GetAlarmLog(new[] { firstSeq }, ref picked));
                Assert.Equal("CAM1 VMD ALARM", Assert.Single(picked).LogContents);

                log.DeleteSpecificLogInfo(firstSeq.ToString());
                Assert.Equal(1, Rows("AlarmLog"));
            }
        }

        [Fact]
        public void ANegativeIdIsRefusedAndNothingIsWritten()
        {
            using (var log = new LogInfo())
            {
                // A negative value in either id argument throws ArgumentException before a row is
                // written, as the count after the using block confirms.
                Assert.Throws<ArgumentException>(() => log.AddOperationLog("bad", -1, 0, 0, "SCR01"));
                Assert.Throws<ArgumentException>(() => log.AddNetworkErrorLog("bad", 0, -2));
            }
            Assert.Equal(0, Rows("LogInfo"));
        }
    }
}
