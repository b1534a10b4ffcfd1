/*
 * Tests LicenceKeyManage against a per-test hidden-value directory named by REGHIDE_DIR, a licence
 * process published in this test process over IPC remoting, and the machine registry. The
 * constructor points REGHIDE_DIR at a new temp directory, and Dispose restores the old value and
 * deletes the directory; xUnit creates a class instance for each test, so no two tests share
 * hidden values. ReadHidden turns that directory into a map from file|name to value, so a test can
 * compare everything stored before and after a backup restore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using Microsoft.Win32;
using Xunit;

namespace Lorvolin.Tests.FW
{
    public class LicenceKeyManageTests : IDisposable
    {
        // The hidden store of the Fw.RegHide stand-in (stubs/RegHide) for this run.
        private readonly string _hideDir = Path.Combine(Path.GetTempPath(), "lorvolin-reghide-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This holds the value from before the run, which Dispose restores; if it is null, setting
        /// it removes the variable again.
        /// </summary>
        private readonly string _oldHideDir = Environment.GetEnvironmentVariable("REGHIDE_DIR");

        public LicenceKeyManageTests()
        {
            Environment.SetEnvironmentVariable("REGHIDE_DIR", _hideDir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("REGHIDE_DIR", _oldHideDir);
            if (Directory.Exists(_hideDir))
            {
                // Deletes recursively; the existence check is there because a test may already
                // have removed the directory.
                Directory.Delete(_hideDir, true);
            }
        }

        [Fact]
        public void WithNoKeyInstalledAndTheLicenceProcessRefusingTheTrialRunsFromToday()
        {
            // The licence process at ipc://licenceReg/message, answering every request with a refusal.
            var asked = new List<string>();
            var refusing = new LicenceRemoteObject();
            // Records the pass and name of each read and refuses it, so the manager finds no
            // installed key.
            refusing.licenceRead += (string pass, string name, string key, ref string value, bool selectKey) => { asked.Add(pass + "|" + name); return false; };
            refusing.licenceReg += (pass, name, value, key, selectKey) => false;
            // Named apart from the client channel, which Mono also calls "unix".
            var server = new IpcServerChannel("licenceServer", "licenceReg");
            // The manager's client reaches the published object through this channel's port name.
            ChannelServices.RegisterChannel(server, false);
            ObjRef published = RemotingServices.Marshal(refusing, "message");
            try
            {
                LicenceKeyManage licence = LicenceKeyManage.Instance;
                // Reading with false makes the requests that asked records; after that, the
                // manager holds no main key entries.
                licence.GetRegistry(false);

                Assert.Contains(asked, a => a.EndsWith("\\fssk\\diskmng\\.4|num"));
                Assert.Empty(licence.RegistKeyInfoMain);
                Assert.Equal(0, licence.RegistKeyInfoMainRegisted.RegistrationExistence);
                // With nothing registered, the status is None.
                Assert.Equal(LicenceKeyManage.LicenseStatus.None, licence.CheckLicense());
                int remainDays = 0;
                // StartDate is expected to be today, so the whole 90-day trial remains.
                Assert.True(licence.CheckRegistKeyPeriod(licence.StartDate, ref remainDays));
                Assert.Equal(90, remainDays);
            }
            finally
            {
                // Withdrawing the object and the channel lets a later test register the same names
                // again.
                RemotingServices.Disconnect(refusing);
                ChannelServices.UnregisterChannel(server);
            }
        }

        [Fact]
        public void TrialPeriodIsNinetyDaysFromTheStartDate()
        {
            var licence = new LicenceKeyManage(true);
            // -1 is a sentinel that shows whether a call wrote remainDays.
            int remainDays = -1;
            // A start 89 days ago is still inside the trial, with 1 day left.
            Assert.True(licence.CheckRegistKeyPeriod(DateTime.Now.AddDays(-89), ref remainDays));
            Assert.Equal(1, remainDays);

            remainDays = -1;
            // A start exactly 90 days ago is already outside the trial, and a future start date is
            // rejected as well; neither failing call touches remainDays, so it stays -1.
            Assert.False(licence.CheckRegistKeyPeriod(DateTime.Now.AddDays(-90), ref remainDays));
            Assert.False(licence.CheckRegistKeyPeriod(DateTime.Now.AddDays(1), ref remainDays));
            Assert.Equal(-1, remainDays);
        }

        [Fact]
        public void BackupRestoresTheHiddenLicenceValues()
        {
            const string asm300 = "SOFTWARE\\Lorvolin\\ASM300";
            // The backup file is expected at this path, and finally deletes it.
            string backup = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dradelin", "SystemInfo.bin");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(asm300))
            {
                // A CREATEID value is put in place before the licence is created, and finally
                // removes it again.
                key.SetValue("CREATEID", "0A1B2C03D4E5F607");
            }
            try
            {
                var licence = new LicenceKeyManage(true);
                // A value no key check accepts, stored the way a registration stores it.
                Assert.True(licence.CreateRegistry("NOT-A-LICENCE-KEY", 0, new DateTime(2026, 1, 2, 3, 4, 5)));
                Dictionary<string, string> stored = ReadHidden();
                Assert.Contains("Dradelin|LicenceUserID", stored.Keys);
                Assert.Contains("Dradelin|MAIN", stored.Keys);
                Assert.Contains("Lorvolin_ClientsInfo|MAIN", stored.Keys);
                // Once the hidden values exist, the status is BackupAllowed even though the stored
                // key is no valid licence.
                Assert.Equal(LicenceKeyManage.LicenseStatus.BackupAllowed, licence.CheckLicense());

                licence.WriteBackupLicenseInfo();
                // After the backup is written, losing the whole hidden directory turns the status
                // into RecoveryAllowed.
                Directory.Delete(_hideDir, true);
                Assert.Equal(LicenceKeyManage.LicenseStatus.RecoveryAllowed, licence.CheckLicense());

                Assert.True(licence.TryRecoverLicense());
                // Recovery must rebuild every hidden value exactly; the whole map is compared.
                Assert.Equal(stored, ReadHidden());
                Assert.Equal(LicenceKeyManage.LicenseStatus.BackupAllowed, licence.CheckLicense());
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(asm300, true))
                {
                    // key is null when the subkey is missing, and false makes a missing value no
                    // error.
                    key?.DeleteValue("CREATEID", false);
                }
                File.Delete(backup);
            }
        }

        private Dictionary<string, string> ReadHidden()
        {
            // Each line name=value in file F becomes the key F|name, and the value is everything
            // after the first '='; for example, the line MAIN=a=b in file Dradelin gives
            // Dradelin|MAIN with the value a=b. A key that appears twice makes ToDictionary throw.
            return Directory.GetFiles(_hideDir)
                .SelectMany(f => File.ReadAllLines(f).Select(l => Path.GetFileName(f) + "|" + l))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }
    }
}
