/*
 * Checks DBDatafileRecovery on the HDD-info database in the shared data folder: a damaged file
 * with a backup is restored from it, a sound file is reported fine, and a damaged file without a
 * backup reports an error and stays as it was. Any real database and backup there are copied to
 * temp first and moved back at the end.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Tests.AsDB
{
    public class DBDatafileRecoveryTests
    {
        private static readonly string DbFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        [Fact]
        public void CorruptFileIsRestoredFromItsBackupAndASoundOneIsLeftAlone()
        {
            Directory.CreateDirectory(DbFolder);
            string db = Path.Combine(DbFolder, "ashddInfo.db");
            string bak = Path.Combine(DbFolder, "ashddInfo.bak");
            string saved = Path.Combine(Path.GetTempPath(), "ashddInfo-" + Guid.NewGuid().ToString("N"));
            // Only files that existed are saved here, so the finally block restores only those.
            bool hadDb = File.Exists(db), hadBak = File.Exists(bak);
            if (hadDb) File.Copy(db, saved + ".db");
            if (hadBak) File.Copy(bak, saved + ".bak");
            try
            {
                File.Delete(bak);
                using (var conn = new SQLiteConnection("Data Source=" + bak + ";Version=3"))
                {
                    conn.Open();
                    new SQLiteCommand("create table T_RECOVERY_TEST(ID integer); insert into T_RECOVERY_TEST values(5);", conn).ExecuteNonQuery();
                }
                // Drops pooled connections so the backup file is closed before the database is
                // overwritten and recovery reads it.
                SQLiteConnection.ClearAllPools();
                // 4096 bytes of 'x' lack the SQLite file header, so the database reads as damaged.
                File.WriteAllText(db, new string('x', 4096));

                var recovery = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.HDDInfo);
                SQLiteConnection.ClearAllPools();

                Assert.Equal(DBDatafileRecovery.DBFileRecoveryOK, recovery.State);
                using (var conn = new SQLiteConnection("Data Source=" + db + ";Version=3"))
                {
                    conn.Open();
                    // The row written to the backup (5) now comes from the database file, showing
                    // it was copied over; SQLite returns integer columns as long.
                    Assert.Equal(5L, new SQLiteCommand("select ID from T_RECOVERY_TEST", conn).ExecuteScalar());
                }
                SQLiteConnection.ClearAllPools();

                // The restored file is now valid, so a second recovery reports OK and leaves it
                // alone.
                Assert.Equal(DBDatafileRecovery.DBFileOK, new DBDatafileRecovery(DBDatafileRecovery.DBFileType.HDDInfo).State);
                SQLiteConnection.ClearAllPools();

                // Damaged with no backup: the restore fails and the damaged file is kept.
                File.Delete(bak);
                File.WriteAllText(db, new string('y', 4096));
                Assert.Equal(DBDatafileRecovery.DBFileRecoveryError, new DBDatafileRecovery(DBDatafileRecovery.DBFileType.HDDInfo).State);
                Assert.Equal(new string('y', 4096), File.ReadAllText(db));
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
                File.Delete(db);
                File.Delete(bak);
                if (hadDb) { File.Move(saved + ".db", db); }
                if (hadBak) { File.Move(saved + ".bak", bak); }
            }
        }
    }
}
