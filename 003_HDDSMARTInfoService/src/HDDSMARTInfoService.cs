/*
 * Hosts the HDD SMART fetch as a service process. OnStart reports start-pending, prepares the
 * ashddInfo database, creates the HDDSMARTInfoManagerThread whose task does the work, and then
 * reports running. OnStop reports stop-pending, cancels and disposes the manager, and reports
 * stopped. NativeMethods forwards these status reports to advapi32 on Windows and skips them
 * elsewhere. The manager can also stop the service itself through this class's Stop.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Management;

using System.ServiceProcess;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Diagnostics;

using System.Configuration.Install;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;

using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// HDD SMART情報取得サービス
    /// </summary>
    public partial class HDDSMARTInfoService : ServiceBase
    {
        /// <summary>
        /// バックアップDBファイルパス(サービス実行フォルダからの相対)
        /// </summary>
        private const string DB_BACKUP_PATH = "\\backup\\ashddInfo.db";

        /// <summary>
        /// DBファイルパス
        /// </summary>
        private readonly string DB_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Lorvolin\\ASM300\\db\\ashddInfo.db";

        /// <summary>
        /// HDDSMART情報取得管理クラス
        /// </summary>
        private HDDSMARTInfoManagerThread _hddSMARTInfoManagerThreadClass = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HDDSMARTInfoService()
        {
            // InitializeComponent already creates eventLog1; it is replaced here by a new instance
            // bound to the HDDSMARTInfoService source.
            InitializeComponent();
            eventLog1 = new EventLog();
            // The source is registered on first run; an empty log name registers it under the
            // Application log.
            if (!EventLog.SourceExists("HDDSMARTInfoService"))
            {
                EventLog.CreateEventSource("HDDSMARTInfoService", "");
            }
            eventLog1.Source = "HDDSMARTInfoService";
            eventLog1.Log = "";
        }

        /// <summary>
        /// サービス起動
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            APLog.Print("HDDSMARTInfoService.OnStart()", APLog.LogLevel.INF, "サービス起動 Start");
            try
            {
                eventLog1.WriteEntry("In OnStart.");

                // サービス状態を開始待ちに設定
                NativeMethods.ServiceStatus serviceStatus = new NativeMethods.ServiceStatus();
                serviceStatus.dwCurrentState = NativeMethods.ServiceState.SERVICE_START_PENDING;
                // Asks the service control manager to wait 100000 ms, that is 100 seconds, before
                // treating the start as hung.
                serviceStatus.dwWaitHint = 100000;
                NativeMethods.SetServiceStatus(this.ServiceHandle, ref serviceStatus);

                // DBファイル構築
                BuildDataBaseFile();

                // HDDSMART情報取得管理スレッド起動
                _hddSMARTInfoManagerThreadClass = new HDDSMARTInfoManagerThread(this);

                // サービス状態を実行中に設定
                serviceStatus.dwCurrentState = NativeMethods.ServiceState.SERVICE_RUNNING;
                // Reached only after the database is built and the manager task has started; the
                // fetch loop keeps loading in the background.
                NativeMethods.SetServiceStatus(this.ServiceHandle, ref serviceStatus);
            }
            catch (Exception ex)
            {
                eventLog1.WriteEntry("OnStart() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString(), EventLogEntryType.Information);
                // Rethrowing makes the start fail after the details are written to the event log.
                throw;
            }
            APLog.Print("HDDSMARTInfoService.OnStart()", APLog.LogLevel.INF, "サービス起動 End");
        }

        /// <summary>
        /// サービス停止
        /// </summary>
        protected override void OnStop()
        {
            APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.INF, "サービス停止 Start");

            // サービス状態を停止待ちに設定
            NativeMethods.ServiceStatus serviceStatus = new NativeMethods.ServiceStatus();
            serviceStatus.dwCurrentState = NativeMethods.ServiceState.SERVICE_STOP_PENDING;
            serviceStatus.dwWaitHint = 100000;
            NativeMethods.SetServiceStatus(this.ServiceHandle, ref serviceStatus);

            eventLog1.WriteEntry("In OnStop.");

            if (_hddSMARTInfoManagerThreadClass != null)
            {
                // ThreadCancel comes before Dispose so a running task has ended before its task
                // and token source are disposed.
                _hddSMARTInfoManagerThreadClass.ThreadCancel();
                _hddSMARTInfoManagerThreadClass.Dispose();
                _hddSMARTInfoManagerThreadClass = null;
            }

            // サービス状態を停止に設定
            serviceStatus.dwCurrentState = NativeMethods.ServiceState.SERVICE_STOPPED;
            NativeMethods.SetServiceStatus(this.ServiceHandle, ref serviceStatus);

            APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.INF, "サービス停止 End");
        }

        /// <summary>
        /// DBファイル構築
        /// </summary>
        private void BuildDataBaseFile()
        {
            // Only the copy step is guarded; a failed restore is logged, and startup still
            // continues to recovery and table creation.
            try
            {
                // DBファイルが存在しない場合はバックアップからコピー
                if (!File.Exists(DB_FILE_PATH))
                {
                    string servicePath = null;
                    ManagementClass managementClass = new ManagementClass("Win32_Service");
                    foreach (ManagementObject service in managementClass.GetInstances())
                    {
                        string name = service["Name"].ToString();
                        // The service is matched by the name that ServiceTypeExtensions gives for
                        // HDDSmartInfo.
                        if (name != null && name.Equals(ServiceTypeExtensions.ServiceName(ASMServiceType.HDDSmartInfo)))
                        {
                            servicePath = service["PathName"].ToString();
                            break;
                        }
                    }
                    // Substring from index 1 drops the leading quote of a quoted PathName and
                    // keeps everything up to the last backslash; "C:\svc\HDD.exe" in quotes gives
                    // C:\svc\, and the backup path is appended to that. If no service matches,
                    // servicePath stays null and the resulting exception is caught below.
                    string backupPath = servicePath.Substring(1, servicePath.LastIndexOf('\\')) + DB_BACKUP_PATH;
                    File.Copy(backupPath, DB_FILE_PATH);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.INF, ex.Message);
            }

            // DBファイル復旧
            DBDatafileRecovery dbDatafileRecovery = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.HDDInfo);

            // テーブル作成（aplxml\db\ashddInfo.sql、作成済みの表はそのまま）
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "db", "ashddInfo.sql"));
            // Runs the whole schema script as one transaction on the HDDSmartInfo connection;
            // errors here are not caught, so they reach OnStart and fail the start.
            SQLiteDBConnection.ExecTransCommand(HDDSmartInfo.CONNECTION_NAME, conn => conn.ExecCommand(schema));
        }
    }

    //HDDSMARTInfoServiceの現在のサービスの状態情報
    internal static class NativeMethods
    {
        /// <summary>
        /// The Win32 call is private, so callers go through the platform check below.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "SetServiceStatus", SetLastError = true)]
        private static extern bool SetServiceStatusWin32(IntPtr handle, ref ServiceStatus serviceStatus);

        // Mono has no advapi32 (mono-service keeps the service state itself): the call is made on Windows only.
        internal static bool SetServiceStatus(IntPtr handle, ref ServiceStatus serviceStatus) => Environment.OSVersion.Platform != PlatformID.Win32NT || SetServiceStatusWin32(handle, ref serviceStatus);

        /// <summary>
        /// The values match the Win32 SERVICE_* state codes.
        /// </summary>
        public enum ServiceState
        {
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,
            SERVICE_PAUSED = 0x00000007,
        }
        /// <summary>
        /// Field order and int widths follow the Win32 SERVICE_STATUS layout; callers set only
        /// dwCurrentState and dwWaitHint.
        /// </summary>
        public struct ServiceStatus
        {
            public int dwServiceType;
            public ServiceState dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        };
    }
}
