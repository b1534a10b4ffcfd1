using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Tests.ASDBService
{
    /// <summary>
    /// Runs ASDBService.exe the README's way (mono-service -d: -l:) for one test class, with the local timeline
    /// server enabled on a free port, and stops it by the pid in its lock file.
    /// </summary>
    public sealed class AsdbServiceHost : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorvolin-asdb-" + Guid.NewGuid().ToString("N"));
        private int _pid;

        public static string DbFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        public static string LogFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "log");

        public int TimeLinePort { get; }

        public AsdbServiceHost()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TimeLinePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The setting row is made by the service's own schema when the database is new; a database made
            // by an older schema gets the timeline columns here.
            Directory.CreateDirectory(DbFolder);
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db", "asdb.sql"));
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                conn.ExecCommand(schema);
                bool hasColumns = false;
                using (var reader = conn.ExecQuery(new SQLiteCommand("select count(*) from pragma_table_info('T_SYSTEM_SETTING') where name = 'TL_SERVER_PORT'")))
                {
                    reader.Read();
                    hasColumns = reader.GetInt64(0) > 0;
                }
                if (!hasColumns)
                {
                    conn.ExecCommand("alter table T_SYSTEM_SETTING add column LOCAL_TL_SERVER_ENABLE INTEGER NOT NULL DEFAULT 0");
                    conn.ExecCommand("alter table T_SYSTEM_SETTING add column TL_SERVER_PORT INTEGER NOT NULL DEFAULT 0");
                }
                var command = new SQLiteCommand("update T_SYSTEM_SETTING set LOCAL_TL_SERVER_ENABLE = 1, TL_SERVER_PORT = @port");
                command.Parameters.AddWithValue("@port", TimeLinePort);
                conn.ExecCommand(command);
            });
            Start();
        }

        public void Start()
        {
            Directory.CreateDirectory(_dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            var start = new ProcessStartInfo("mono-service", $"-d:{bin} -l:{_dir}/lock {bin}/ASDBService.exe") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process.Start(start).WaitForExit();
            if (!WaitFor(() => File.Exists(_dir + "/lock") && File.ReadAllText(_dir + "/lock").Trim().Length > 0)) throw new InvalidOperationException("no lock file");
            _pid = int.Parse(File.ReadAllText(_dir + "/lock").Trim());
            WaitFor(() => { try { return ASDBRemoteObjectManager.Instance.ASDB.GetStatus() == 1; } catch (Exception) { return false; } });
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>Stops the service (kill, as README) and waits for its process to end.</summary>
        public bool Stop()
        {
            if (_pid == 0) return true;
            Process.Start("kill", _pid.ToString()).WaitForExit();
            bool exited = WaitFor(() => !Directory.Exists("/proc/" + _pid));
            if (!exited)
            {
                // Still shutting down: the next test serves ipc://ASDBRemote itself, so the process may not outlive this one.
                Process.Start("kill", "-9 " + _pid).WaitForExit();
                WaitFor(() => !Directory.Exists("/proc/" + _pid));
            }
            _pid = 0;
            File.Delete(_dir + "/lock");
            return exited;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
