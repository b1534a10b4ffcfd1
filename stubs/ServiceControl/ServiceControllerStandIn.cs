// Stand-in for System.ServiceProcess.ServiceController, which throws NotImplementedException under
// Mono. It starts and stops this code's own service executables the README's way
// (mono-service -d:DIR -l:LOCKFILE DIR/EXE; stop: kill the pid of the lock file) and reads a
// service's status from its lock file. The executables sit beside this assembly (the services
// manager's project copies them there); a service without its executable can't be started.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;

namespace Lorvolin.Stubs.ServiceControl
{
    /// <summary>
    /// サービスの開始・停止・状態 (ServiceController の代わり)
    /// </summary>
    public sealed class ServiceControllerStandIn : IDisposable
    {
        /// <summary>サービス名から実行ファイル名 (AsService.exe runs AlarmReceiver and AutoDelete in one process)</summary>
        private static readonly Dictionary<string, string> Executables = new Dictionary<string, string>
        {
            { "ASDB", "ASDBService.exe" },
            { "ASM300 HDD SMART Info Service", "HDDSMARTInfoService.exe" },
            { "AsService", "AsService.exe" },
            { "AlarmReceiver", "AsService.exe" },
            { "AutoDelete", "AsService.exe" },
            { "ASMServiceManager", "ASMServicesManager.exe" },
        };

        private readonly string _exe;

        public ServiceControllerStandIn(string serviceName)
        {
            ServiceName = serviceName;
            if (!Executables.TryGetValue(serviceName, out _exe))
            {
                throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
            }
        }

        public string ServiceName { get; }

        private string Directory => Path.GetDirectoryName(typeof(ServiceControllerStandIn).Assembly.Location);

        /// <summary>ロックファイル: /tmp/asservice.lock for AsService.exe (the README's)</summary>
        public string LockFile => Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_exe).ToLowerInvariant() + ".lock");

        public ServiceControllerStatus Status => ProcessId() != 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;

        /// <summary>The pid of the lock file while that process runs this executable, else 0.</summary>
        private int ProcessId()
        {
            int pid;
            try
            {
                if (!int.TryParse(File.ReadAllText(LockFile).Trim(), out pid) || !File.Exists("/proc/" + pid + "/cmdline"))
                {
                    return 0;
                }
                return File.ReadAllText("/proc/" + pid + "/cmdline").Contains(_exe) ? pid : 0;
            }
            catch (IOException)
            {
                return 0;
            }
        }

        public void Start()
        {
            string exe = Path.Combine(Directory, _exe);
            if (!File.Exists(exe))
            {
                throw new InvalidOperationException("Cannot start service " + ServiceName + ": " + exe + " is missing.");
            }
            if (Status == ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            }
            // mono-service refuses to start while its lock file exists: one left by a process that has ended is stale.
            File.Delete(LockFile);
            var start = new ProcessStartInfo("mono-service", "-d:" + Directory + " -l:" + LockFile + " " + exe) { UseShellExecute = false };
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
            }
        }

        public void Stop()
        {
            int pid = ProcessId();
            if (pid == 0)
            {
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ": it is not started.");
            }
            using (Process kill = Process.Start("kill", pid.ToString()))
            {
                kill.WaitForExit();
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow > end)
                {
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
        }
    }
}
