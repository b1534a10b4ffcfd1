/*
 * Runs AsService through AsServiceHost and checks the lifecycle of its two executors. The alarm
 * receiver accepts connections on its configured port, both executors log Stop on shutdown, and
 * the port then closes. A second test calls HealthCheck through the remote object client. It
 * expects true while both run and false once the alarm receiver has ended because its port was
 * already taken.
 */
using System.Net;
using System.Net.Sockets;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Xunit;

namespace Lorvolin.Tests.AsService
{
    public class AsServiceHostTests
    {
        private static int AlarmPort => ConstantManager.Instance.GetAsInt("AlarmReceivePort");

        /// <summary>
        /// Connecting over loopback tells whether anything listens on the port; a refused
        /// connection gives false.
        /// </summary>
        private static bool Accepts(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void HostRunsEveryServiceOfServicesXmlAndStoppingItStopsThem()
        {
            using (var host = AsServiceHost.Start())
            {
                // Both executors of services.xml were created, initialized and run in the one process.
                Assert.True(host.WaitFor(() => Accepts(AlarmPort)));
                Assert.Contains("AutoDelete.Initialize()", host.Log);

                // Stop returns true only once the process has gone, so its Stop lines are already
                // in the log.
                Assert.True(host.Stop());
                Assert.Contains("LorvolinAlarmReceiver.Stop()", host.Log);
                Assert.Contains("AutoDelete.Stop()", host.Log);
                Assert.False(Accepts(AlarmPort));
            }
        }

        [Fact]
        public void HealthCheckOverIpcIsTrueWhileBothRunAndFalseOnceOneHasEnded()
        {
            var client = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
            using (AsServiceHost.Start())
            {
                Assert.True(client.HealthCheck());
            }

            // With its port taken the alarm receiver ends at once, while auto delete runs on.
            var taken = new TcpListener(IPAddress.Any, AlarmPort);
            taken.Start();
            try
            {
                using (var host = AsServiceHost.Start())
                {
                    Assert.True(host.WaitFor(() => host.Log.Contains("LorvolinAlarmReceiver System.Net.Sockets.SocketException")));
                    Assert.False(client.HealthCheck());
                }
            }
            finally
            {
                taken.Stop();
            }
        }
    }
}
