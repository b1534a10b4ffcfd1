/*
 * Restores the service's SQLite database files when the service starts, then opens its remote
 * interface. OnStart builds the paths of six database files under the common application data
 * folder. It copies each missing file from a backup folder beside the service executable, and
 * replaces either of two log databases that fail validation. It then initialises the database
 * tables and starts a worker thread. It reads the system settings and, when they enable a local
 * timeline server on a non-zero port, opens a WCF endpoint on the ServiceHost held in a field.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Management;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    public partial class ASDB : ServiceBase
    {
        private int _status;

        private BlockingCollection<object> que;
        private Task _logWriterTask;
        private bool queFileWriterFlg;

        /// <summary>
        /// The host is created with the service type when the object is built, but it gets an
        /// endpoint and is opened only inside OnStart, and only when the timeline-server setting
        /// allows it.
        /// </summary>
        ServiceHost sh = new ServiceHost(typeof(wcfASDBService));

        public ASDB()
        {
            // Setting CanShutdown asks the service control manager to notify this service when the
            // system shuts down, not only when the service is stopped.
            this.InitializeComponent();
            CanShutdown = true;
        }

        private IContainer components = null;

        /// <summary>
        /// サービス開始時の処理
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            //バックアップフォルダから、DBファイルをリカバリする処理を追加
            LicenceKeyManage.Instance.GetRegistry(false);

            // Every restore step shares this one try with an empty catch. The first exception,
            // such as a missing backup file or a copy onto an existing file, silently skips all
            // later restore steps. Startup then continues with whatever files are in place.
            try
            {
                // サービス側のfunccommonpath
                var svcCommonPath = Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData)
                    + @"\Lorvolin\ASM300\db\";

                // All six paths share one folder, for example
                // C:\ProgramData\Lorvolin\ASM300\db\asdb.db when common application data is
                // C:\ProgramData.
                var snsybolddbfile = $@"{svcCommonPath}{"asdb.db"}";
                var asuserdbfile = $@"{svcCommonPath}{"asuserdb.db"}";
                var snsyoldlogdbfile = $@"{svcCommonPath}{"astldb.db"}";
                var deviceoldlogdbfile = $@"{svcCommonPath}{"ashddInfo.db"}";
                var asIPClogdbfile = $@"{svcCommonPath}{"asloginfo.db"}";
                var ashhLogfile = $@"{svcCommonPath}{"asalarmlog.db"}";
                // The folder must exist before any File.Copy below writes into it.
                if (!Directory.Exists(svcCommonPath))
                {
                    Directory.CreateDirectory(svcCommonPath);
                }
                // When the main database is absent, the three other core files are restored in the
                // same pass. Each is copied only if it is also absent, and astldb.db only if its
                // backup exists.
                if (!File.Exists(snsybolddbfile))
                {
                    string SvcExePathName = null;
                    // The WMI Win32_Service class lists the installed services, so the service's
                    // registered PathName gives the folder where the backup directory sits.
                    ManagementClass manageCimObject = new ManagementClass("Win32_Service");
                    foreach (ManagementObject managementObject in manageCimObject.GetInstances())
                    {
                        string serviceName = managementObject["Name"].ToString();
                        // The name match uses ordinal, case-sensitive Equals against the service
                        // name from ASMServiceType.
                        if (serviceName != null && serviceName.Equals(ASMServiceType.ASDBService.ServiceName()))
                        {
                            SvcExePathName = managementObject["PathName"].ToString();
                            break;
                        }
                    }
                    // If no service matched, SvcExePathName is still null, and this call throws
                    // into the empty catch.
                    int num = SvcExePathName.LastIndexOf('\\');
                    // Substring(1, num) drops the first character and ends at the last backslash.
                    // For "C:\Svc\a.exe" wrapped in quotes, the last backslash is at index 7, so
                    // the result is C:\Svc\ without the quotes.
                    string oldSvcPath = SvcExePathName.Substring(1, num);
                    var oldsnsyboldbFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"asdb.db"}";
                    var oldshUserdbFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"asuserdb.db"}";
                    var oldsnsylogdbFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"astldb.db"}";
                    var olddvicelogFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"ashddInfo.db"}";
                    // No overwrite flag is passed, so this copy throws if the target already
                    // exists. The surrounding check guards against that.
                    File.Copy(oldsnsyboldbFile, snsybolddbfile);
                    if (!File.Exists(asuserdbfile))
                    {
                        File.Copy(oldshUserdbFile, asuserdbfile);
                    }
                    if (!File.Exists(snsyoldlogdbfile) && File.Exists(oldsnsylogdbFile))
                    {
                        File.Copy(oldsnsylogdbFile, snsyoldlogdbfile);
                    }
                    if (!File.Exists(deviceoldlogdbfile))
                    {
                        File.Copy(olddvicelogFile, deviceoldlogdbfile);
                    }

                }
                // Each later block re-checks its own file, so a file missing while asdb.db exists
                // is still restored from backup.
                if (!File.Exists(asuserdbfile))
                {
                    string SvcExePathName = null;
                    ManagementClass manageCimObject = new ManagementClass("Win32_Service");
                    foreach (ManagementObject managementObject in manageCimObject.GetInstances())
                    {
                        string serviceName = managementObject["Name"].ToString();
                        if (serviceName != null && serviceName.Equals(ASMServiceType.ASDBService.ServiceName()))
                        {
                            SvcExePathName = managementObject["PathName"].ToString();
                            break;
                        }
                    }
                    int num = SvcExePathName.LastIndexOf('\\');
                    string oldSvcPath = SvcExePathName.Substring(1, num);
                    var oldshUserdbFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"asuserdb.db"}";
                    File.Copy(oldshUserdbFile, asuserdbfile);
                }
                // Unlike the user and device databases, this log database is skipped quietly when
                // its backup is absent, rather than throwing.
                if (!File.Exists(snsyoldlogdbfile))
                {
                    string SvcExePathName = null;
                    ManagementClass manageCimObject = new ManagementClass("Win32_Service");
                    foreach (ManagementObject managementObject in manageCimObject.GetInstances())
                    {
                        string serviceName = managementObject["Name"].ToString();
                        if (serviceName != null && serviceName.Equals(ASMServiceType.ASDBService.ServiceName()))
                        {
                            SvcExePathName = managementObject["PathName"].ToString();
                            break;
                        }
                    }
                    int num = SvcExePathName.LastIndexOf('\\');
                    string oldSvcPath = SvcExePathName.Substring(1, num);
                    var oldsnsylogdbFile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"astldb.db"}";
                    if (File.Exists(oldsnsylogdbFile))
                    {
                        File.Copy(oldsnsylogdbFile, snsyoldlogdbfile);
                    }
                }
                if (!File.Exists(deviceoldlogdbfile))
                {
                    string SvcExePathName = null;
                    ManagementClass manageCimObject = new ManagementClass("Win32_Service");
                    foreach (ManagementObject managementObject in manageCimObject.GetInstances())
                    {
                        string serviceName = managementObject["Name"].ToString();
                        if (serviceName != null && serviceName.Equals(ASMServiceType.ASDBService.ServiceName()))
                        {
                            SvcExePathName = managementObject["PathName"].ToString();
                            break;
                        }
                    }
                    int num = SvcExePathName.LastIndexOf('\\');
                    string oldSvcPath = SvcExePathName.Substring(1, num);
                    var olddvicelog = $@"{oldSvcPath}{@"\"}{@"backup\"}{"ashddInfo.db"}";
                    File.Copy(olddvicelog, deviceoldlogdbfile);
                }
                // These two log databases are judged by SQLiteDBConnection.ValidateDB instead of
                // by existence, so a file that exists but fails validation is also replaced.
                if (!SQLiteDBConnection.ValidateDB(asIPClogdbfile) || !SQLiteDBConnection.ValidateDB(ashhLogfile))
                {
                    string SvcExePathName = null;
                    ManagementClass manageCimObject = new ManagementClass("Win32_Service");
                    foreach (ManagementObject managementObject in manageCimObject.GetInstances())
                    {
                        string serviceName = managementObject["Name"].ToString();
                        if (serviceName != null && serviceName.Equals(ASMServiceType.ASDBService.ServiceName()))
                        {
                            SvcExePathName = managementObject["PathName"].ToString();
                            break;
                        }
                    }
                    int num = SvcExePathName.LastIndexOf('\\');
                    string oldSvcPath = SvcExePathName.Substring(1, num);
                    // Validation is repeated per file, so only the database that fails is
                    // overwritten. The true flag lets the copy replace the existing file.
                    if (!SQLiteDBConnection.ValidateDB(asIPClogdbfile))
                    {
                        var oldasIPClogdbfile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"asloginfo.db"}";
                        File.Copy(oldasIPClogdbfile, asIPClogdbfile, true);
                    }
                    if (!SQLiteDBConnection.ValidateDB(ashhLogfile))
                    {
                        var oldhhLogfile = $@"{oldSvcPath}{@"\"}{@"backup\"}{"asalarmlog.db"}";
                        File.Copy(oldhhLogfile, ashhLogfile, true);

                    }
                }

            }
            catch
            {

            }

            int nResult;

            // The recovery object is built only after all restore steps, so it works on whatever
            // files they left in place.
            DBDatafileRecovery replacedata = new DBDatafileRecovery(DBDatafileRecovery.DBFileType.SNSYBOL);
            nResult = replacedata.State;

            // Initialisation runs before GetSystemSetting, which reads the settings used below.
            DBDataTable.initialize();

            // A thread created this way is a foreground thread by default, so it keeps the process
            // alive while it runs.
            Thread thread = new Thread(new ThreadStart(worker));
            thread.Start();

            /////// TL専用WCFサービス追加
            Logic.DataModel.OperationDataModel.SystemSettingModel systemSetting;
            DBDataTable.GetSystemSetting(out systemSetting);
            // A port of 0 leaves the timeline endpoint closed, even when LocalTLServerEnable is
            // true.
            int start = systemSetting.TLServerPort;

            //ローカルTLサーバ接続可
            if (systemSetting.LocalTLServerEnable && start != 0)
            {
                // Only a timeline server on this machine connects: the endpoint listens on the loopback address alone.
                String addr = "net.tcp://" + "127.0.0.1" + ":" + Convert.ToString(start) + "/asdbtlremote/WcfService";
                //サービス追加
                sh.AddServiceEndpoint(typeof(WcfDbIfLib.IWcfAsDb),
                new NetTcpBinding(SecurityMode.None) { HostNameComparisonMode = HostNameComparisonMode.Exact },
                addr);
                
                //サービス開始
                sh.Open();
            }

        }
    }


}
