/*
 * Exercises SQLiteDBConnection in two ways: transactions run through the static ExecTransCommand
 * on a named connection, and a connection opened by SqlConnectionForTemp attaches a user database
 * encrypted under the key from the AsEKManager setting. The named LogInfo connection works on
 * asloginfo.db in DbFolder, which the constructor creates first. Count reads a row count through
 * the same transactional path.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Xunit;

namespace Lorvolin.Tests.FW
{
    public class SQLiteDBConnectionTests
    {
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        public SQLiteDBConnectionTests()
        {
            // xUnit builds one instance per test, so this runs before every test; a folder that
            // already exists is left as it is.
            Directory.CreateDirectory(DbFolder);
        }

        private static long Count(string connectionName, string table)
        {
            long count = 0;
            // The callback runs inside a transaction; count is set there and read after
            // ExecTransCommand returns.
            SQLiteDBConnection.ExecTransCommand(connectionName, conn =>
            {
                // The table name is put into the SQL text because it cannot be a parameter.
                using (var reader = conn.ExecQuery(new SQLiteCommand("select count(*) from " + table)))
                {
                    // count(*) always yields exactly one row.
                    reader.Read();
                    count = reader.GetInt64(0);
                }
            });
            return count;
        }

        [Fact]
        public void TransactionCommitsAndRollsBackInTheLogDatabase()
        {
            SQLiteDBConnection.ExecTransCommand("LogInfo", conn =>
            {
                conn.ExecCommand("create table if not exists T_TEST_FW(ID integer)");
                // Emptying the table first makes the count exactly 1, however often the test has
                // run against the same file.
                conn.ExecCommand("delete from T_TEST_FW");
                var insert = new SQLiteCommand("insert into T_TEST_FW(ID) values(@id)");
                insert.Parameters.AddWithValue("@id", 1);
                conn.ExecCommand(insert);
            });
            Assert.True(File.Exists(Path.Combine(DbFolder, "asloginfo.db")));
            Assert.Equal(1, Count("LogInfo", "T_TEST_FW"));

            // A failing command rolls back what the callback did before it.
            Assert.Throws<SQLiteException>(() => SQLiteDBConnection.ExecTransCommand("LogInfo", conn =>
            {
                conn.ExecCommand("insert into T_TEST_FW(ID) values(2)");
                // The missing table makes this command fail; the exception leaves
                // ExecTransCommand, and the insert of 2 before it is undone.
                conn.ExecCommand("insert into T_NO_SUCH_TABLE values(1)");
            }));
            Assert.Equal(1, Count("LogInfo", "T_TEST_FW"));
        }

        [Fact]
        public void UserDatabaseIsAttachedUnderTheKeyFromTheSetting()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lorvolin-fw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string userDb = Path.Combine(dir, "asuserdb.db");
            // The old value is saved so that finally can put the setting back.
            string oldKey = Environment.GetEnvironmentVariable(AsEKManager.SettingName);
            Environment.SetEnvironmentVariable(AsEKManager.SettingName, "test-key-of-this-run");
            try
            {
                using (var conn = new SQLiteDBConnection())
                {
                    // The user database is attached under the alias db2, which the commands below
                    // rely on.
                    conn.SqlConnectionForTemp(Path.Combine(dir, "asdb.db"), userDb, Path.Combine(dir, "asloginfo.db"), Path.Combine(dir, "asalarmlog.db"));
                    // ErrorCode 0 means opening and attaching succeeded.
                    Assert.Equal(0, conn.ErrorCode);
                    conn.ExecCommand("create table db2.T_TEST_FW2(ID integer)");
                    conn.ExecCommand("insert into db2.T_TEST_FW2(ID) values(7)");
                    // Commit comes before Disconnect, so the insert is on disk when the file is
                    // opened again below.
                    conn.Commit();
                    conn.Disconnect();
                }

                // Without the key the attached file can't be read.
                using (var plain = new SQLiteConnection("Data Source=" + userDb + ";Version=3"))
                {
                    plain.Open();
                    // Opening needs no key, but the first read of the encrypted file fails.
                    Assert.Throws<SQLiteException>(() => new SQLiteCommand("select count(*) from T_TEST_FW2", plain).ExecuteScalar());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(AsEKManager.SettingName, oldKey);
                // Releases pooled connections that may still hold the files, before the folder is
                // deleted.
                SQLiteConnection.ClearAllPools();
                Directory.Delete(dir, true);
            }
        }
    }
}
