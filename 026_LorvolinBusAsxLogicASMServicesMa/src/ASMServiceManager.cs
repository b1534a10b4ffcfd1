/*
 * Runs a Windows service that exposes two remoting objects over a named IPC channel. The first is
 * wired to DB maintenance jobs and to start, stop, restart and status checks of fixed services;
 * the plug-in object's delegates take any service name. OnStart registers the channel and both
 * objects and sets the status to 1 last, and OnStop undoes these steps in reverse order. Service
 * control goes through the static StartService, StopService and IsStopped helpers, which turn
 * every failure into a logged return value instead of an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Stubs.ServiceControl;
using PelleDex;

namespace Lorvolin.Bus.Asx.Logic.ASMServicesManagerService
{
    /// <summary>
    /// ASM サービス管理サービス
    /// </summary>
    /// <remarks>
    /// Serves SMRemoteObject at ipc://ASMServiceManager/message (the DB jobs of DBMaintenanceJobs
    /// and the start, stop and status of the other services) and PelleDex's plug-in object at
    /// …/messagePlugin (start, stop and status of a service by name). GetStatus() answers 1 once
    /// both objects are served.
    /// </remarks>
    public partial class ASMServiceManager : ServiceBase
    {
        private const string TRACE_FILE_NAME = "ASMServiceManager";

        /// <summary>IPC ポート名</summary>
        private const string PortName = "ASMServiceManager";

        /// <summary>タイムラインサーバ、HttpServer のサービス名 (their programs are not in this code)</summary>
        private const string TimeLineServerServiceName = "TimeLineServer";
        private const string HttpServerServiceName = "HttpServer";

        /// <summary>
        /// Kept so that OnStop can unregister the same channel.
        /// </summary>
        private IpcChannel _channel;
        private SMRemoteObject.SMRemoteObject _smRemoteObject;
        private ASMServiceManagerPluginRemoteObject _pluginRemoteObject;
        /// <summary>
        /// Created with the service; the remote object's DB job delegates point to this one
        /// instance's methods.
        /// </summary>
        private readonly DBMaintenanceJobs _jobs = new DBMaintenanceJobs();

        /// <summary>管理ステータス (1: 起動完了)</summary>
        private int _status;

        public ASMServiceManager()
        {
            this.ServiceName = "ASMServiceManager";
        }

        protected override void OnStart(string[] args)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Start, "OnStart");
            try
            {
                // Mono registers every IpcServerChannel as "unix" and can't secure it: the channel is named after its port, unsecured.
                _channel = new IpcChannel(new Hashtable { { "name", PortName }, { "portName", PortName } }, null, null);
                ChannelServices.RegisterChannel(_channel, false);

                _smRemoteObject = new SMRemoteObject.SMRemoteObject();
                AttachHandlers(_smRemoteObject);
                // Published under the object URI "message" on the channel registered above;
                // clients can call it from this point on.
                RemotingServices.Marshal(_smRemoteObject, "message");

                _pluginRemoteObject = new ASMServiceManagerPluginRemoteObject();
                // The plug-in delegates report the result as a bool: a return code of 0 becomes
                // true and -1 becomes false.
                _pluginRemoteObject.StartServiceRemote = name => StartService(name) == 0;
                _pluginRemoteObject.StopServiceRemote = name => StopService(name) == 0;
                // True whenever the service is not in the Stopped state, including pending states;
                // a failed status lookup counts as stopped and so gives false.
                _pluginRemoteObject.GetServiceStatusRemote = name => !IsStopped(name);
                RemotingServices.Marshal(_pluginRemoteObject, "messagePlugin");

                // Set only after both objects are served, so GetStatus stays 0 if any earlier step
                // threw; that exception is logged and swallowed, so the service still counts as
                // started.
                _status = 1;
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Info, "ipc://" + PortName + "/message served");
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, ex.ToString());
            }
        }

        protected override void OnStop()
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Info, "OnStop");
            _status = 0;
            // Each step is guarded because OnStart may have failed partway, leaving later fields
            // null.
            if (_smRemoteObject != null)
            {
                RemotingServices.Disconnect(_smRemoteObject);
            }
            if (_pluginRemoteObject != null)
            {
                RemotingServices.Disconnect(_pluginRemoteObject);
            }
            if (_channel != null)
            {
                ChannelServices.UnregisterChannel(_channel);
            }
        }

        private void AttachHandlers(SMRemoteObject.SMRemoteObject remote)
        {
            // The lambda reads _status on each call, so clients see the current value rather than
            // the value at attach time.
            remote.GetStatusRemote += () => _status;
            remote.SaveDBDataRemote += _jobs.SaveDBData;
            remote.LoadDBDataRemote += _jobs.LoadDBData;
            remote.SyncDBDataRemote += _jobs.SyncDBData;
            remote.GetSyncDBDtRemote += _jobs.GetSyncDBDt;
            remote.SetSyncDBDtRemote += _jobs.SetSyncDBDt;
            remote.InitializeDBDataRemote += _jobs.InitializeDBData;
            remote.InitDBDataForLiteRemote += _jobs.InitDBDataForLite;
            // Assigned with '=', which replaces any handler already set, while most of the other
            // delegates are added with '+='.
            remote.InitDBDataForHDDInfoRemote = _jobs.InitDBDataForHDDInfo;
            remote.SaveTLDBDataRemote += _jobs.SaveTLDBData;
            remote.LoadTLDBDataRemote += _jobs.LoadTLDBData;
            remote.LoadHDDInfoDBDataRemote = _jobs.LoadHDDInfoDBData;
            remote.InquiryStatusChangeRequestRemote += _jobs.InquiryStatusChangeRequest;
            remote.FinishProcessRemote += _jobs.FinishProcess;

            remote.StartASDBRemoteServiceRemote += () => StartService(ASMServiceType.ASDBService.ServiceName());
            remote.StopASDBRemoteServiceRemote += () => StopService(ASMServiceType.ASDBService.ServiceName());
            remote.StartTimeLineServerServiceRemote += () => StartService(TimeLineServerServiceName);
            remote.StopTimeLineServerServiceRemote += () => StopService(TimeLineServerServiceName);
            remote.StopCheckTimeLineServerServiceRemote += () => IsStopped(TimeLineServerServiceName);
            remote.ReStartTimeLineServerServiceRemote += () => RestartService(TimeLineServerServiceName);
            remote.StartHttpServerServiceRemote += () => StartService(HttpServerServiceName);
            remote.StopHttpServerServiceRemote += () => StopService(HttpServerServiceName);
            remote.StopCheckHttpServerServiceRemote += () => IsStopped(HttpServerServiceName);
            remote.ReStartHttpServerServiceRemote += () => RestartService(HttpServerServiceName);
            // The HDD service name is looked up once and captured by the four delegates below.
            string hdd = ASMServiceType.HDDSmartInfo.ServiceName();
            remote.StartHDDSmartInfoServiceRemote = () => StartService(hdd);
            remote.StopHDDSmartInfoServiceRemote = () => StopService(hdd);
            remote.StopCheckHDDSmartInfoServiceRemote = () => IsStopped(hdd);
            remote.ReStartHDDSmartInfoServiceRemote = () => RestartService(hdd);
            remote.CheckAndStartServiceRemote += CheckAndStartService;
        }

        /// <summary>
        /// サービス開始 (0: 成功 / 起動済み、-1: 失敗)
        /// </summary>
        internal static int StartService(string serviceName)
        {
            try
            {
                using (ServiceControllerStandIn sc = new ServiceControllerStandIn(serviceName))
                {
                    // A service that is already running is left alone and counts as success;
                    // otherwise the code waits up to ServiceStartCheck_TimeOut milliseconds for it
                    // to reach Running.
                    if (sc.Status != ServiceControllerStatus.Running)
                    {
                        sc.Start();
                        sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut")));
                    }
                }
                // Any exception, whether from the status read, the start or the wait, is logged
                // and turned into -1.
                return 0;
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StartService(" + serviceName + "): " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// サービス停止 (0: 成功 / 停止済み、-1: 失敗)
        /// </summary>
        internal static int StopService(string serviceName)
        {
            try
            {
                using (ServiceControllerStandIn sc = new ServiceControllerStandIn(serviceName))
                {
                    // The stop wait reuses the start timeout constant, ServiceStartCheck_TimeOut.
                    if (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut")));
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "StopService(" + serviceName + "): " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// サービスが停止しているか (未登録のサービスも停止)
        /// </summary>
        internal static bool IsStopped(string serviceName)
        {
            try
            {
                using (ServiceControllerStandIn sc = new ServiceControllerStandIn(serviceName))
                {
                    return sc.Status == ServiceControllerStatus.Stopped;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "IsStopped(" + serviceName + "): " + ex.Message);
                // A failed lookup, such as for an unregistered service name, is reported as
                // stopped; CheckAndStartService would then try to start it and get -1 from
                // StartService.
                return true;
            }
        }

        private static int RestartService(string serviceName)
        {
            int res = StopService(serviceName);
            // The start runs only if the stop returned 0; a failed stop returns its -1 without any
            // attempt to start.
            return res == 0 ? StartService(serviceName) : res;
        }

        /// <summary>
        /// 管理するサービスのうち停止しているものを開始する
        /// </summary>
        private static void CheckAndStartService()
        {
            // Checks the three services in this fixed order; start results are ignored, so a
            // failure shows only in the log that StartService writes.
            foreach (ASMServiceType type in new[] { ASMServiceType.ASDBService, ASMServiceType.AlarmReceiver, ASMServiceType.HDDSmartInfo })
            {
                if (IsStopped(type.ServiceName()))
                {
                    StartService(type.ServiceName());
                }
            }
        }
    }
}
