using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Tests.ASDBService;
using Lorvolin.Tests.LiveMonitorLib;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// The live monitor program (004) started the README's way, with the ASDB service running, and driven by a WCF
    /// client on 127.0.0.1 in the main application's place.
    /// </summary>
    public class LiveMonitorIPTests
    {
        private static string ExePath => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../004_LorvolinBusAsxGuiLiveMonitorIP/bin/Debug/LiveMonitorIP.exe"));

        [Fact]
        public void StartOpensTheWindowAndItsWcfHostAnswersInitialize()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string url = WcfLiveIPTests.FreeTcpUrl("LiveMonitorIP");
            using (new AsdbServiceHost())
            {
                var start = new ProcessStartInfo("mono", "\"" + ExePath + "\" 0 0 " + url) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(ExePath) };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process monitor = Process.Start(start))
                {
                    var client = new ClientImpl();
                    var checkedIn = new ManualResetEventSlim();
                    ClCheckExclusionControlNtyData exclusion = null;
                    client.ClCheckExclusionControlNtyEvent += data => { exclusion = data; checkedIn.Set(); return true; };
                    var factory = new DuplexChannelFactory<IServer>(new InstanceContext(client), new NetTcpBinding(SecurityMode.None), url);
                    try
                    {
                        // The host opens on a task of the form's constructor: retry the connection until it listens.
                        bool initialized = AsdbServiceHost.WaitFor(() =>
                        {
                            try { factory.CreateChannel().Initialize(); return true; }
                            catch (Exception) { return false; }
                        }, 30);
                        Assert.True(initialized, "the live monitor's WCF host did not answer Initialize");
                        Assert.True(checkedIn.Wait(10000), "Initialize's exclusion-control callback did not reach the client");
                        Assert.Equal(ConstantManager.CallControls.START, exclusion.callControl);
                        Assert.False(monitor.HasExited, "the live monitor window closed");
                    }
                    finally
                    {
                        factory.Abort();
                        if (!monitor.HasExited) monitor.Kill();
                        monitor.WaitForExit();
                    }
                }
            }
        }
    }
}
