/*
 * Stops and starts the ASMServiceManager service through a ServiceController, waiting up to 60
 * seconds for the requested state, and turns any exception thrown on the way into -1.
 */
using System;
using System.ServiceProcess;
// Mono: ServiceController throws there; the stand-in runs the service with mono-service (as 026 does).
using ServiceController = Lorvolin.Stubs.ServiceControl.ServiceControllerStandIn;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 装置メンテナンス：ASMServiceManager サービスの停止と開始（0：成功、-1：失敗）
    /// </summary>
    public class DatabaseMaintenance
    {
        private const string ServiceName = "ASMServiceManager";

        public int StopASMServiceManagerService()
        {
            try
            {
                // using disposes the controller on both the success path and the exception path.
                using (ServiceController sc = new ServiceController(ServiceName))
                {
                    // A service that is already stopped is left alone, so stopping twice still
                    // returns 0.
                    if (sc.Status != ServiceControllerStatus.Stopped)
                    {
                        sc.Stop();
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int StartASMServiceManagerService()
        {
            try
            {
                using (ServiceController sc = new ServiceController(ServiceName))
                {
                    // Unlike the stop path, no status check comes first: Start is called whatever
                    // the current state is.
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
