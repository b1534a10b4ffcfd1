/*
 * Checks AsService's auto delete against the LogInfo database. With automatic deletion on and
 * three days kept, rows are inserted with past local timestamps and the service is started. The
 * test then waits up to 30 seconds for the old operation row to disappear. AddLog and Exists
 * insert and count rows by their contents text.
 */
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Xunit;

namespace Lorvolin.Tests.AsService
{
    public class AutoDeleteTests
    {
        private static void AddLog(int status, int daysAgo, string contents)
        {
            SQLiteDBConnection.ExecTransCommand("LogInfo", conn =>
            {
                // With @ago set to "-10 days", datetime('now', 'localtime', @ago) stamps the row
                // ten days back in local time.
                var insert = new SQLiteCommand("insert into T_TLOG_INFO (LOG_STATUS, SEARCH_DATETIME, LOG_CONTENTS) values (@s, datetime('now', 'localtime', @ago), @c)");
                insert.Parameters.AddWithValue("@s", status);
                insert.Parameters.AddWithValue("@ago", "-" + daysAgo + " days");
                insert.Parameters.AddWithValue("@c", contents);
                conn.ExecCommand(insert);
            });
        }

        private static bool Exists(string contents)
        {
            long count = 0;
            SQLiteDBConnection.ExecTransCommand("LogInfo", conn =>
            {
                var select = new SQLiteCommand("select count(*) from T_TLOG_INFO where LOG_CONTENTS = @c");
                select.Parameters.AddWithValue("@c", contents);
                using (var reader = conn.ExecQuery(select))
                {
                    reader.Read();
                    count = reader.GetInt64(0);
                }
            });
            return count > 0;
        }

        [Fact]
        public void AtAConfiguredTimeOperationLogsOlderThanLogSaveDaysAreDeletedAndNewerOnesStay()
        {
            AsServiceHost.CreateDatabases();
            SQLiteDBConnection.ExecTransCommand("Default", conn => conn.ExecCommand("update T_SYSTEM_SETTING set LOG_AUTO_DEL_FLAG = 1, LOG_SAVE_DAYS = 3"));
            // Status 4 rows are expected to go when old, while the status 3 row of the same age
            // must stay, so deletion depends on status as well as age.
            AddLog(4, 10, "auto-delete old operation");
            AddLog(4, 1, "auto-delete recent operation");
            AddLog(3, 10, "auto-delete old system error");

            using (var host = AsServiceHost.Start())
            {
                // Every configured time (constants.xml) falls on :30, so the first check finds a new one.
                Assert.True(host.WaitFor(() => !Exists("auto-delete old operation"), 30), "old operation log stays");
                Assert.True(Exists("auto-delete recent operation"), "recent operation log deleted");
                Assert.True(Exists("auto-delete old system error"), "system error log deleted");
            }
        }
    }
}
