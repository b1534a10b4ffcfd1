/*
 * Integration tests that start the services manager through ASMServicesManagerHost and drive it
 * from this process through SMRemoteObjectManager, StatusCheck jobs run on a WorkProgressDialog,
 * and PluginSDKAPI. Tests that need the manager hold it in a using block, so the host's Dispose
 * stops it by the pid in its lock file and deletes its log folder even when an assertion fails.
 * RunJob hooks the progress and completion events, starts the job and blocks for up to 60 seconds,
 * so a stuck job fails instead of hanging the run. One test runs with no manager, to check that a
 * failed remote call comes back as the completion error.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASMServicesManagerService;
using Lorvolin.Bus.Asx.Logic.SMRemoteObject;
using Lorvolin.Tests.AsService;
using PelleDex;
using Xunit;

namespace Lorvolin.Tests.ASMServicesManager
{
    /// <summary>
    /// The services manager runs under mono-service; this process drives it as the tools do,
    /// through SMRemoteObjectManager and StatusCheck.
    /// </summary>
    public class ASMServicesManagerTests
    {
        /// <summary>
        /// The database file the manager saves and loads; the round-trip test compares its bytes
        /// before the save with its bytes after the load.
        /// </summary>
        private static readonly string DBFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db", "asdb.db");

        /// <summary>Runs one StatusCheck job to its end; returns the highest progress reported.</summary>
        private static int RunJob(Action<WorkProgressDialog> configure)
        {
            var dialog = new WorkProgressDialog();
            // Starts at -1, so a job that reports no progress returns -1 and fails the callers'
            // expected 100; Math.Max keeps the highest report even if reports arrive out of order.
            int progress = -1;
            Exception error = null;
            // The completion handler runs on another thread, so it sets this event and the test
            // thread waits on it.
            var done = new ManualResetEventSlim();
            // configure queues the job on the dialog, for example check.SaveDBData(file, dialog);
            // the job runs only when RunWork is called.
            configure(dialog);
            dialog.ProgressChanged += (s, e) => progress = Math.Max(progress, e.ProgressPercentage);
            dialog.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            dialog.RunWork();
            // A job that does not complete within 60 seconds fails the test here.
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the job did not end");
            Assert.Null(error);
            return progress;
        }

        [Fact]
        public void ServiceStartsAndAnswersReady()
        {
            using (ASMServicesManagerHost.Start())
            {
                // GetStatus travels over remoting to the running manager; Start has already waited
                // for the log line saying the ipc endpoint is served, and 1 is the status expected
                // then.
                Assert.Equal(1, SMRemoteObjectManager.Instance.DBMaintenance.GetStatus());
            }
        }

        [Fact]
        public void DatabasesAreSavedToAFileAndLoadedBackAndAnUnwritableSaveReportsItsError()
        {
            // Creates the databases before the manager starts, so DBFile exists and its bytes can
            // be kept for the comparison after the load.
            AsServiceHost.CreateDatabases();
            byte[] saved = File.ReadAllBytes(DBFile);
            // A new name on each run; the finally block deletes the file even when a step fails.
            string file = Path.Combine(Path.GetTempPath(), "asm-save-" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                using (ASMServicesManagerHost.Start())
                {
                    var check = new StatusCheck();
                    // A successful save reports 100 percent and Result 0, and the file it writes
                    // is a zip archive holding an asdb.db entry.
                    Assert.Equal(100, RunJob(dialog => check.SaveDBData(file, dialog)));
                    Assert.Equal(0, check.Result);
                    using (ZipArchive zip = ZipFile.OpenRead(file))
                    {
                        Assert.NotNull(zip.GetEntry("asdb.db"));
                    }

                    // Deleting the database first shows that the load, not a leftover file,
                    // restores it byte for byte.
                    File.Delete(DBFile);
                    check = new StatusCheck();
                    Assert.Equal(100, RunJob(dialog => check.LoadDBData(file, dialog)));
                    Assert.Equal(0, check.Result);
                    Assert.Equal(saved, File.ReadAllBytes(DBFile));

                    check = new StatusCheck();
                    // The target folder does not exist: the job still reaches 100 percent, but
                    // Result is -1 and ErrorDataList names the folder, so the failure is reported
                    // on the check rather than thrown.
                    Assert.Equal(100, RunJob(dialog => check.SaveDBData("/nonexistent-folder/asm.dat", dialog)));
                    Assert.Equal(-1, check.Result);
                    Assert.Contains(check.ErrorDataList, text => text.Contains("nonexistent-folder"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A job whose remote call fails, with no services manager running, reports that failure.</summary>
        [Fact]
        public void AJobWithoutTheServicesManagerReportsItsError()
        {
            var dialog = new WorkProgressDialog();
            Exception error = null;
            var done = new ManualResetEventSlim();
            // The job is queued with no manager running; the remote call fails and the failure
            // must arrive as a non-null e.Error.
            new StatusCheck().SaveDBData(Path.Combine(Path.GetTempPath(), "asm-unsaved.dat"), dialog);
            dialog.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            dialog.RunWork();
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the job did not end");
            Assert.NotNull(error);
        }

        /// <summary>
        /// Service control: AsService (the README's lock file) is started, its status read and
        /// stopped by a plug-in through the plug-in object; it logs beside the manager meanwhile.
        /// </summary>
        [Fact]
        public void AServiceIsStartedItsStatusReadAndStopped()
        {
            using (var host = ASMServicesManagerHost.Start())
            {
                var api = new PluginSDKAPI();
                try
                {
                    // AlarmReceiver must report stopped at first, running after StartService, and
                    // stopped again after StopService.
                    Assert.False(api.GetServiceStatus("AlarmReceiver"));
                    Assert.True(api.StartService("AlarmReceiver"));
                    Assert.True(api.GetServiceStatus("AlarmReceiver"));
                    // Polls the shared log every 100 ms for up to the default 15 seconds until the
                    // started service has logged its AutoDelete run.
                    Assert.True(ASMServicesManagerHost.WaitFor(() => host.Log.Contains("AutoDelete.Execute()")));

                    Assert.True(api.StopService("AlarmReceiver"));
                    Assert.False(api.GetServiceStatus("AlarmReceiver"));

                }
                finally
                {
                    // The service keeps its own lock file in the temp folder, so it is stopped by
                    // that pid here, even after a failed assertion and before the host's Dispose
                    // stops the manager.
                    ASMServicesManagerHost.Kill(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "asservice.lock"));
                }
            }
        }
    }
}
