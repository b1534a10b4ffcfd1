/*
 * Gives remote callers two operations over the shared ServiceManager executors: a health check
 * that reports whether both the alarm receiver and auto-delete services are still running, and a
 * call that runs the alarm receiver's startup initialization. Both look up executors by service
 * name and log exceptions instead of rethrowing them.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Service.ASServices;
using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain use this object
    /// by reference.
    /// </summary>
    public class ServiceRemoteObject : MarshalByRefObject
    {
        public bool HealthCheck()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "ServiceRemoteObject.HealthCheck()");
            try
            {
                bool result1 = !Lorvolin.Bus.Asx.Service.ServiceManager.Instance.GetServiceExecutor(ASMServiceType.AlarmReceiver.ServiceName()).IsEnd();
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.Debug, "アラーム受信サービス起動:" + (result1 ? "OK" : "NG"));
                bool result2 = !Lorvolin.Bus.Asx.Service.ServiceManager.Instance.GetServiceExecutor(ASMServiceType.AutoDelete.ServiceName()).IsEnd();
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.Debug, "自動削除サービス起動:" + (result2 ? "OK" : "NG"));
                // Both flags are already computed, so this is true only when neither executor
                // reports IsEnd.
                return result1 & result2;
            }
            catch (Exception ex)
            {
                APLog.Print(nameof(ServiceRemoteObject), APLog.LogLevel.Error, ex.ToString());
            }
            // Reached only after an exception, so any lookup failure reports the services as
            // unhealthy.
            return false;
        }

        public void InitializeLorvolinAlarmReceiver()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "ServiceRemoteObject.Initialize()");
            // A failed lookup or a cast to a type other than LorvolinAlarmReceiver is only logged,
            // so the caller gets no signal that initialization failed.
            try
            {
                ((LorvolinAlarmReceiver)Lorvolin.Bus.Asx.Service.ServiceManager.Instance.GetServiceExecutor(ASMServiceType.AlarmReceiver.ServiceName())).InitializeWhileStarting();
            }
            catch (Exception ex)
            {
                APLog.Print(nameof(ServiceRemoteObject), APLog.LogLevel.Error, ex.ToString());
            }
        }
    }
}
