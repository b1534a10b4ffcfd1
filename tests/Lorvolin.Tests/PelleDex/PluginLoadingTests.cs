using System;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;
using PelleDex;
using Xunit;

namespace Lorvolin.Tests.PelleDex
{
    /// <summary>
    /// Plug-in loading as AddOnManager does it: a Proxy created in the plug-in domain for each DLL.
    /// </summary>
    public class PluginLoadingTests
    {
        [Fact]
        public void ReadsAPluginsNameAndProductAndSkipsAnAssemblyWithoutTheContract()
        {
            // The program's own domain has its folder as base; under the test runner, name it.
            AppDomain domain = AppDomain.CreateDomain("ASM300PluginDomain", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                Func<string, Proxy> load = file => (Proxy)domain.CreateInstanceAndUnwrap(typeof(Proxy).Assembly.FullName, typeof(Proxy).FullName, true, BindingFlags.Default, null, new object[] { file }, null, null);

                Proxy plugin = load(typeof(SamplePlugin).Assembly.Location);
                Assert.False(plugin.isNullProxy());
                Assert.Equal("SamplePlugin", plugin.Name);
                Assert.Equal("PIPS", plugin.VendorName);
                Assert.Equal("Sample product", plugin.ProductName);
                Assert.Equal("SP-01", plugin.ProductCode);

                // The SDK assembly holds the contract but no class that implements it.
                Assert.True(load(typeof(PluginSDKAPI).Assembly.Location).isNullProxy());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>
    /// A plug-in as a vendor writes one: a public class implementing the SDK's contract.
    /// </summary>
    public class SamplePlugin : IASM300Plugin
    {
        public string Name => "SamplePlugin";
        public string DisplayName => "Sample plug-in";
        public string Data => "SampleData";
        public string MainClassName => "Sample.MainWindow";
        public string[] ExternalCGIs => new[] { "sample.cgi" };
        public string ProductName => "Sample product";
        public string ProductCode => "SP-01";
        public string VendorName => "PIPS";
        public object newWindow() => null;
    }
}
