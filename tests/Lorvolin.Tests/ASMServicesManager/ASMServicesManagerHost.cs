using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Lorvolin.Tests.ASMServicesManager
{
    /// <summary>
    /// Runs ASMServicesManager.exe the README's way (mono-service -d: -l:) with its own log folder,
    /// and stops it by the pid in its lock file.
    /// </summary>
    internal sealed class ASMServicesManagerHost : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "lorvolin-asm-" + Guid.NewGuid().ToString("N"));
        private int _pid;

        public string Log => File.Exists(_dir + "/aplog.log") ? File.ReadAllText(_dir + "/aplog.log") : "";

        public static ASMServicesManagerHost Start()
        {
            var host = new ASMServicesManagerHost();
            Directory.CreateDirectory(host._dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            var start = new ProcessStartInfo("mono-service", $"-d:{bin} -l:{host._dir}/lock {bin}/ASMServicesManager.exe") { UseShellExecute = false };
            start.EnvironmentVariables["LORVOLIN_APLOG_DIR"] = host._dir;
            Process.Start(start).WaitForExit();
            if (!WaitFor(() => host.Log.Contains("ipc://ASMServiceManager/message served")))
            {
                host.Dispose();
                throw new InvalidOperationException("the service did not start: " + host.Log);
            }
            host._pid = int.Parse(File.ReadAllText(host._dir + "/lock").Trim());
            return host;
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            for (int i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>Stops a service started with this lock file, and waits for its end.</summary>
        public static void Kill(string lockFile)
        {
            if (File.Exists(lockFile))
            {
                string pid = File.ReadAllText(lockFile).Trim();
                Process.Start("kill", pid).WaitForExit();
                // Not a child of this process: its end is seen in /proc.
                WaitFor(() => !Directory.Exists("/proc/" + pid));
            }
        }

        public void Dispose()
        {
            if (_pid != 0)
            {
                Kill(_dir + "/lock");
            }
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }
}
