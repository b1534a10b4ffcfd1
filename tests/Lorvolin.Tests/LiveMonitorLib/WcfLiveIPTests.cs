/*
 * Starts a real WCF duplex service on a loopback TCP port and checks the live monitor contract end
 * to end. The host serves ServerImpl and each client opens a DuplexChannelFactory with a
 * ClientImpl as its callback object. Calling Initialize registers the client in the static
 * ServerImpl.Clients list and sends back an exclusion-control notice. Calls in the other direction
 * go through those registered entries. ServerImpl's handler events and its client list are static
 * and shared between tests, so every test unsubscribes its handlers and clears the list in
 * finally.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorLib
{
    /// <summary>
    /// The live monitor's WCF contract (019): the live monitor hosts ServerImpl as ServerWcfCtrl does, the
    /// managing side connects with ClientImpl as its callback, over NetTcpBinding on 127.0.0.1 (security None under Mono).
    /// </summary>
    public class WcfLiveIPTests
    {
        /// <summary>
        /// Builds a net.tcp URL on a port the OS reports as free: it binds port 0, reads the port
        /// that was assigned, then releases it so the service host can bind the same port.
        /// </summary>
        internal static string FreeTcpUrl(string path)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "net.tcp://127.0.0.1:" + port + "/" + path;
        }

        [Fact]
        public void InitializeCallsBackAndNotificationsReachTheHostHandlers()
        {
            // Callbacks run on WCF threads, not on a context the blocked test thread would have to pump.
            SynchronizationContext.SetSynchronizationContext(null);
            string url = FreeTcpUrl("LiveMonitorIP");
            var zoomed = new ManualResetEventSlim();
            // Both starting values differ from the expected PLUS and 3, so the asserts cannot pass
            // unless the handler has actually run.
            SvCamZoomNtyData.ZoomType zoomType = SvCamZoomNtyData.ZoomType.END;
            int zoomArea = -1;
            // The fields are written before Set, so once the test thread's Wait returns it sees
            // the values the server-side handler recorded.
            SvCamZoomNtyData.DelegateSvCamZoomNtyEvent onZoom = (type, data) => { zoomType = type; zoomArea = data.selectArea; zoomed.Set(); };
            // Whatever this handler returns is what the client receives from SvPlaytimeReq, so the
            // asserts below compare against these two values.
            SvPlaytimeReqData.DelegateSvPlaytimeReqEvent onPlaytime = () => new SvPlaytimeReqDataRes { result = true, timeZone = 540 };
            // These events are static on ServerImpl, so the handlers reach whichever service
            // instance the host creates and have to be removed in finally.
            ServerImpl.SvCamZoomNtyEvent += onZoom;
            ServerImpl.SvPlaytimeReqEvent += onPlaytime;

            var host = new ServiceHost(typeof(ServerImpl));
            host.AddServiceEndpoint(typeof(IServer), new NetTcpBinding(SecurityMode.None), url);
            host.Open();
            var client = new ClientImpl();
            var checkedIn = new ManualResetEventSlim();
            ClCheckExclusionControlNtyData exclusion = null;
            // Initialize calls back through this handler, which records the notice and releases
            // the wait. Its true result is the callback's reply.
            client.ClCheckExclusionControlNtyEvent += data => { exclusion = data; checkedIn.Set(); return true; };
            // InstanceContext makes this ClientImpl the target of every server-to-client call on
            // the channels this factory creates.
            var factory = new DuplexChannelFactory<IServer>(new InstanceContext(client), new NetTcpBinding(SecurityMode.None), url);
            try
            {
                IServer server = factory.CreateChannel();
                // After Initialize, the test expects a START exclusion notice to arrive on the
                // callback and exactly one entry in ServerImpl.Clients.
                server.Initialize();
                Assert.True(checkedIn.Wait(10000), "Initialize's exclusion-control callback did not reach the client");
                Assert.Equal(ConstantManager.CallControls.START, exclusion.callControl);
                Assert.Single(ServerImpl.Clients);

                server.SvCamZoomNty(SvCamZoomNtyData.ZoomType.PLUS, new SvCamZoomNtyData { selectArea = 3 });
                Assert.True(zoomed.Wait(10000), "the zoom notice did not reach the host's handler");
                Assert.Equal(SvCamZoomNtyData.ZoomType.PLUS, zoomType);
                Assert.Equal(3, zoomArea);

                // This is a request-reply call, so no wait is needed; the handler's reply comes
                // back as the return value.
                SvPlaytimeReqDataRes res = server.SvPlaytimeReq();
                Assert.True(res.result);
                Assert.Equal(540, res.timeZone);
            }
            finally
            {
                ServerImpl.SvCamZoomNtyEvent -= onZoom;
                ServerImpl.SvPlaytimeReqEvent -= onPlaytime;
                // Clearing the shared list lets the next test's Single and Count checks start from
                // zero.
                ServerImpl.Clients.Clear();
                // Abort: closing a duplex session gracefully times out under Mono.
                factory.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void NoticesToTheClientCarryTheirValues()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string url = FreeTcpUrl("LiveMonitorIP");
            var host = new ServiceHost(typeof(ServerImpl));
            host.AddServiceEndpoint(typeof(IServer), new NetTcpBinding(SecurityMode.None), url);
            host.Open();
            var client = new ClientImpl();
            // Initialize triggers the exclusion-control callback, so this test attaches a handler
            // that answers true even though it checks nothing about it.
            client.ClCheckExclusionControlNtyEvent += data => true;
            // A blocking queue lets values that arrive on WCF threads be taken in order, with a
            // timeout for each one.
            var received = new System.Collections.Concurrent.BlockingCollection<int>();
            client.ClPcMorModeNtyEvent += data => received.Add(data.Param);
            client.ClJudgeContinueNtyEvent += data => received.Add(data.sendResult);
            var factory = new DuplexChannelFactory<IServer>(new InstanceContext(client), new NetTcpBinding(SecurityMode.None), url);
            try
            {
                factory.CreateChannel().Initialize();
                // The live monitor tells the main application its PC-MoR mode (2) and a judge-continue result (1).
                ServerImpl.Clients[0].ClPcMorModeNty(new ClPcMorModeNtyData { Param = 2 });
                ServerImpl.Clients[0].ClJudgeContinueNty(new ClJudgeContinueNtyData { sendResult = 1 });
                Assert.True(received.TryTake(out int mode, 10000), "the PC-MoR mode notice did not reach the client");
                Assert.True(received.TryTake(out int result, 10000), "the judge-continue notice did not reach the client");
                // Checking the values as an ordered pair asserts that the mode notice (2) arrived
                // before the judge-continue notice (1).
                Assert.Equal(new[] { 2, 1 }, new[] { mode, result });
            }
            finally
            {
                ServerImpl.Clients.Clear();
                factory.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void ATerminalRegistersWhileTheClientsAreBeingNotified()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string url = FreeTcpUrl("LiveMonitorIP");
            var host = new ServiceHost(typeof(ServerImpl));
            host.AddServiceEndpoint(typeof(IServer), new NetTcpBinding(SecurityMode.None), url);
            host.Open();
            var first = new ClientImpl();
            var second = new ClientImpl();
            first.ClCheckExclusionControlNtyEvent += data => true;
            second.ClCheckExclusionControlNtyEvent += data => true;
            var firstFactory = new DuplexChannelFactory<IServer>(new InstanceContext(first), new NetTcpBinding(SecurityMode.None), url);
            // Each factory has its own callback object, so the two Initialize calls register two
            // separate clients.
            var secondFactory = new DuplexChannelFactory<IServer>(new InstanceContext(second), new NetTcpBinding(SecurityMode.None), url);
            try
            {
                firstFactory.CreateChannel().Initialize();
                int notified = 0;
                // The live monitor goes through its clients (one so far) while a second terminal registers.
                foreach (IClient client in ServerImpl.Clients)
                {
                    // The test passes only if enumerating Clients does not throw when Initialize
                    // adds to it. The loop must see just the one client present when it started,
                    // while the list holds two afterwards.
                    secondFactory.CreateChannel().Initialize();
                    notified++;
                }
                Assert.Equal(1, notified);
                Assert.Equal(2, ServerImpl.Clients.Count);
            }
            finally
            {
                ServerImpl.Clients.Clear();
                firstFactory.Abort();
                secondFactory.Abort();
                host.Abort();
            }
        }
    }
}
