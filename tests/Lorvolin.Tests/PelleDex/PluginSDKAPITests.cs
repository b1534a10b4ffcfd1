/*
 * Exercises PluginSDKAPI's IPC calls in three settings: with nothing published, against a stub
 * ASDBPluginRemoteObject, and against a stub ASMServiceManagerPluginRemoteObject. Each stub test
 * first sets the remote object's delegate properties. It then registers a named IPC server
 * channel, publishes the object under messagePlugin, and builds a fresh PluginSDKAPI to check its
 * results. The finally block disconnects the object and unregisters the channel, so the next test
 * can register its own.
 */
using System.Collections.ObjectModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using PelleDex;
using Xunit;

namespace Lorvolin.Tests.PelleDex
{
    /// <summary>
    /// The plug-in SDK's requests to the ASDB service and the services manager over IPC.
    /// </summary>
    public class PluginSDKAPITests
    {
        [Fact]
        public void WithNoServiceRunningEachCallReturnsItsErrorCode()
        {
            var api = new PluginSDKAPI();

            // With no server channel registered, the equipment list returns -1 and leaves its out
            // value null, and every boolean call returns false.
            Assert.Equal(-1, api.GetEquipmentList(out Collection<PluginSDKEquipmentModel> equipments));
            Assert.Null(equipments);
            Assert.False(api.GetSystemInfo(out BasicSettingModelSdk basicInfo));
            Assert.False(api.GetDateFormat(out PluginSDKAsDateFormat dateFormat, out int timeFormat));
            // Even when the call fails, the date format out value is set to Yyyymmdd.
            Assert.Equal(PluginSDKAsDateFormat.Yyyymmdd, dateFormat);
            Assert.False(api.GetLanguage(out string language));
            Assert.Null(language);
            Assert.False(api.StartService("ASDBService"));
            Assert.False(api.StopService("ASDBService"));
            Assert.False(api.GetServiceStatus("ASDBService"));
            // No plug-in name: no pipe client, so the host's live request fails.
            Assert.Equal(-99, api.Live(1, 0));
        }

        [Fact]
        public void AsksThePublishedASDBObjectForEquipmentsCamerasDateFormatAndLanguage()
        {
            var remote = new ASDBPluginRemoteObject();
            // The stub hands back two equipments, ids 1 and 2, with result 0.
            remote.GetEquipmentListRemote = (out Collection<PluginSDKEquipmentModel> data) =>
            {
                data = new Collection<PluginSDKEquipmentModel>
                {
                    new PluginSDKEquipmentModel { EquipmentId = 1 },
                    new PluginSDKEquipmentModel { EquipmentId = 2 },
                };
                return 0;
            };
            // Equipment 2's camera list fails (1), so its cameras are not attached.
            remote.GetCameraListRemote = (int equipmentId, out Collection<PluginSDKCameraModel> data) =>
            {
                data = new Collection<PluginSDKCameraModel>
                {
                    new PluginSDKCameraModel { ChannelId = 3 },
                    new PluginSDKCameraModel { ChannelId = 4 },
                };
                // Only equipment 1 gets result 0; any other id gets 1, with the same two cameras.
                return equipmentId == 1 ? 0 : 1;
            };
            // The DateFormatSetting value answers 3 and every other int lookup answers 1. The
            // asserts below expect 3 to come back as Ddmmyyyy and 1 as the time format.
            remote.GetIntRegistryRemote = (key, value) => value == "DateFormatSetting" ? 3 : 1;
            // Echoes key and value joined by a slash, so the language assertion shows which
            // registry key and value the SDK asked for.
            remote.GetStringRegistryRemote = (key, value) => key + "/" + value;

            // Named apart from the client channel, which Mono would otherwise also call "unix".
            var channel = new IpcServerChannel("ASDBRemoteTest", "ASDBRemote");
            ChannelServices.RegisterChannel(channel, false);
            // Both stub tests publish under messagePlugin, each on its own channel name.
            RemotingServices.Marshal(remote, "messagePlugin");
            try
            {
                var api = new PluginSDKAPI();

                Assert.Equal(0, api.GetEquipmentList(out Collection<PluginSDKEquipmentModel> equipments));
                Assert.Equal(2, equipments.Count);
                // Equipment 1's cameras are keyed by their channel ids, 3 and 4.
                Assert.Equal(new[] { 3, 4 }, equipments[0].CameraList.Keys);
                Assert.Empty(equipments[1].CameraList);

                Assert.True(api.GetDateFormat(out PluginSDKAsDateFormat dateFormat, out int timeFormat));
                Assert.Equal(PluginSDKAsDateFormat.Ddmmyyyy, dateFormat);
                Assert.Equal(1, timeFormat);
                Assert.True(api.GetLanguage(out string language));
                // The echo shows the SDK asked the string registry for key ASM300_Setting and
                // value LanguageSetting.
                Assert.Equal("ASM300_Setting/LanguageSetting", language);
            }
            finally
            {
                RemotingServices.Disconnect(remote);
                ChannelServices.UnregisterChannel(channel);
            }
        }

        [Fact]
        public void AsksThePublishedServicesManagerToStartStopAndQueryAService()
        {
            var remote = new ASMServiceManagerPluginRemoteObject();
            // Start succeeds only for ASDBService, stop always fails and status is always true, so
            // each result shows which remote method answered.
            remote.StartServiceRemote = name => name == "ASDBService";
            remote.StopServiceRemote = name => false;
            remote.GetServiceStatusRemote = name => true;

            var channel = new IpcServerChannel("ASMServiceManagerTest", "ASMServiceManager");
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(remote, "messagePlugin");
            try
            {
                var api = new PluginSDKAPI();

                Assert.True(api.StartService("ASDBService"));
                Assert.False(api.StartService("Other"));
                Assert.False(api.StopService("ASDBService"));
                Assert.True(api.GetServiceStatus("ASDBService"));
            }
            finally
            {
                RemotingServices.Disconnect(remote);
                ChannelServices.UnregisterChannel(channel);
            }
        }
    }
}
