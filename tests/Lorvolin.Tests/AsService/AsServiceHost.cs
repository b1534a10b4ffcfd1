/*
 * Starts AsService.exe as a daemon under mono-service, with a temporary folder for its lock file
 * and log. It then polls until the lock file holds a pid and the log shows both services
 * executing. Tests poll with WaitFor, read the log through Log, and end with Dispose, which kills
 * the process by pid and removes the folder. CreateDatabases applies the shipped schemas to the
 * two log databases and the settings database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Tests.AsService
{
    /// <summary>
    /// Runs AsService.exe the README's way (mono-service -d: -l:) with its own log folder, and
    /// stops it by the pid in its lock file.
    /// </summary>
    internal sealed class AsServiceHost : IDisposable
    {
        /// <summary>
        /// A new folder per host keeps runs from reading each other's lock file or log.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorvolin-asservice-" + Guid.NewGuid().ToString("N"));
        private int _pid;

        public string LogFile => Path.Combine(_dir, "aplog.log");

        /// <summary>
        /// Empty until the service has created its log file.
        /// </summary>
        public string Log => File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";

        /// <summary>Creates the log tables and the system settings from the shipped schema.</summary>
        public static void CreateDatabases()
        {
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db"));
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db");
            foreach (string name in new[] { "LogInfo", "AlarmLog" })
            {
                SQLiteDBConnection.ExecTransCommand(name, conn => conn.ExecCommand(File.ReadAllText(Path.Combine(db, "aslog.sql"))));
            }
            SQLiteDBConnection.ExecTransCommand("Default", conn => conn.ExecCommand(File.ReadAllText(Path.Combine(db, "asdb.sql"))));
        }

        public static AsServiceHost Start()
        {
            var host = new AsServiceHost();
            Directory.CreateDirectory(host._dir);
            // Trimming the trailing slash avoids a doubled separator in the paths built below.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            var start = new ProcessStartInfo("mono-service", $"-d:{bin} -l:{host._dir}/lock {bin}/AsService.exe") { UseShellExecute = false };
            // The variable points the service's log into _dir, where LogFile reads it.
            start.EnvironmentVariables["LORVOLIN_APLOG_DIR"] = host._dir;
            // WaitForExit returns once mono-service itself exits; the service runs on apart from
            // it, so its pid is read from the lock file.
            Process.Start(start).WaitForExit();
            Assert(host.WaitFor(() => File.Exists(host._dir + "/lock") && File.ReadAllText(host._dir + "/lock").Trim().Length > 0), "no lock file");
            host._pid = int.Parse(File.ReadAllText(host._dir + "/lock").Trim());
            // If the services did not both log Execute, the host is disposed before throwing, so
            // no daemon is left running.
            if (!host.WaitFor(() => host.Log.Contains("AutoDelete.Execute()") && host.Log.Contains("LorvolinAlarmReceiver.Execute()")))
            {
                host.Dispose();
                throw new InvalidOperationException("services did not run: " + host.Log);
            }
            return host;
        }

        public bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            // Polls every 100 ms, seconds * 10 times; the default 15 gives 150 tries plus one last
            // check.
            for (int i = 0; i < seconds * 10; i++)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>Stops the service and waits for its process to end.</summary>
        public bool Stop()
        {
            if (_pid == 0) return true;
            Process.Start("kill", _pid.ToString()).WaitForExit();
            // Not a child of this process: its end is seen in /proc.
            bool exited = WaitFor(() => !Directory.Exists("/proc/" + _pid));
            // Clearing the pid makes a second Stop, such as Dispose after an explicit Stop, return
            // true at once.
            _pid = 0;
            return exited;
        }

        public void Dispose()
        {
            Stop();
            // A folder that cannot be deleted is left behind rather than failing the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new InvalidOperationException(message);
        }
    }
}
