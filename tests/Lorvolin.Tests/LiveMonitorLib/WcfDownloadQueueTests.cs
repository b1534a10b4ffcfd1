/*
 * Hosts the download queue's ServerImpl on a free net.tcp address inside the test process and
 * connects a duplex ClientImpl to it. The test checks three things: Initialize registers the
 * client in ServerImpl.Clients; SvQueueingCountReq returns what the static SvQueueingCountReqEvent
 * handler gives; and ClExitNty, sent over each registered callback, reaches ClientImpl's static
 * ClExitNtyEvent. The events and the client list are static, so finally removes the handlers and
 * clears the list before aborting both ends.
 */
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorLib
{
    /// <summary>
    /// The download queue's WCF contract (023): the queue process hosts ServerImpl, a viewer connects with ClientImpl.
    /// </summary>
    public class WcfDownloadQueueTests
    {
        [Fact]
        public void InitializeQueueingCountAndExitNotice()
        {
            // Cleared so that WCF callbacks are not posted to a context tied to this thread, which
            // blocks in exited.Wait.
            SynchronizationContext.SetSynchronizationContext(null);
            string url = WcfLiveIPTests.FreeTcpUrl("DownloadQueue");
            // The server answers the count request with whatever this handler returns: 2
            // registered and 8 free.
            ServerImpl.DelegateSvQueueingCountReqEvent onCount = () => new SvQueueingCountReqDataRes { registCount = 2, freeCount = 8 };
            var exited = new ManualResetEventSlim();
            ClientImpl.DelegateClExitNtyEvent onExit = () => exited.Set();
            ServerImpl.SvQueueingCountReqEvent += onCount;
            ClientImpl.ClExitNtyEvent += onExit;

            var host = new ServiceHost(typeof(ServerImpl));
            host.AddServiceEndpoint(typeof(IServer), new NetTcpBinding(SecurityMode.None), url);
            host.Open();
            var factory = new DuplexChannelFactory<IServer>(new InstanceContext(new ClientImpl()), new NetTcpBinding(SecurityMode.None), url);
            try
            {
                IServer server = factory.CreateChannel();
                server.Initialize();
                // Initialize is what adds the caller's callback channel to the static list.
                Assert.Single(ServerImpl.Clients);

                SvQueueingCountReqDataRes count = server.SvQueueingCountReq();
                Assert.Equal(2, count.registCount);
                Assert.Equal(8, count.freeCount);

                // The queue process tells its viewers that it ends.
                foreach (Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client.IClient viewer in ServerImpl.Clients)
                {
                    viewer.ClExitNty();
                }
                // Waits up to 10 s for the callback to arrive on the client side.
                Assert.True(exited.Wait(10000), "ClExitNty did not reach the viewer");
            }
            finally
            {
                ServerImpl.SvQueueingCountReqEvent -= onCount;
                ClientImpl.ClExitNtyEvent -= onExit;
                ServerImpl.Clients.Clear();
                // Abort: closing a duplex session gracefully times out under Mono.
                factory.Abort();
                host.Abort();
            }
        }
    }
}
