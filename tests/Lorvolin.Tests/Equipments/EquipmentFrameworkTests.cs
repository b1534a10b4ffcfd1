/*
 * Exercises the equipment framework through the Camera4K2K driver and a DeviceStandIn.Device on a
 * free loopback port. It covers command lookup through CommandManager, EquipmentManager and
 * PermissionController, CGI sending through ControlCgiSender with its error codes, and time
 * conversion through EquipmentManager.ToAsDateTime. The constructor takes a static lock with
 * Monitor.Enter and starts the device, and Dispose tears both down, so two instances of this class
 * do not overlap on the shared managers. Load creates an AsdbRemoteHost only when a test needs a
 * loaded equipment.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Equipments
{
    /// <summary>
    /// The equipment framework's jobs, against the device stand-in (stubs/DeviceStandIn) on 127.0.0.1: a real driver
    /// (the 4K/2K camera, 006) loaded by EquipmentManager from its record, as ASDB serves it, and the equipment-type table.
    /// </summary>
    public class EquipmentFrameworkTests : IDisposable
    {
        private const string Catalog = "Camera4K2K";
        /// <summary>
        /// Held from the constructor to Dispose; if Dispose skipped the release, later tests of
        /// this class would wait on it.
        /// </summary>
        private static readonly object _serial = new object();

        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Channels = 4 };
        private readonly int _port = FreePort();
        private readonly Thread _thread;
        /// <summary>
        /// Stays null unless Load runs, because tests that only send CGI directly never create it;
        /// Dispose therefore uses ?. on it.
        /// </summary>
        private AsdbRemoteHost _asdb;

        public EquipmentFrameworkTests()
        {
            Monitor.Enter(_serial);
            _device.Start(_port);
            _thread = new Thread(_device.Run) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _asdb?.Dispose();
            _device.Stop();
            Monitor.Exit(_serial);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A camera record pointing at the device, served by ASDB over IPC and loaded by EquipmentManager.</summary>
        private void Load(int id)
        {
            _asdb = new AsdbRemoteHost();
            // Every id gets a record with login admin/pw and one H.264 camera on channel 1 aimed
            // at the device, e.g. 5002 gets camera 50021.
            _asdb.Served.GetEquipmentInfoRemote += (int equipmentId, ref EquipmentModel model) =>
            {
                model = new EquipmentModel { EquipmentId = equipmentId, CatalogName = Catalog, VersionNo = "1.0", EquipmentLoginId = "admin", EquipmentLoginPass = "pw" };
                return 0;
            };
            _asdb.Served.GetCameraListRemote += (int equipmentId, ref Collection<CameraModel> list) =>
            {
                list = new Collection<CameraModel> { new CameraModel { CameraId = equipmentId * 10 + 1, EquipmentId = equipmentId, ChannelId = 1,
                    IPAddress = "127.0.0.1", HttpPortNo = _port, DispCatalogName = Catalog, CompressType = (int)CompressType.H264 } };
                return 0;
            };
            EquipmentManager.AddEquipmentKey(new EquipmentKey(id, Catalog, "1.0", null, null));
            EquipmentManager.Instance.Load();
        }

        [Fact]
        public void QueryCommand_ReturnsTheDriversCommandOfAKnownNameAndFailsForAnUnknownOne()
        {
            Load(5002);

            CommandInfo known = CommandManager.Instance.QueryCommand("CameraPanTilt", new QueryCommandParameter { EquipmentId = 5002 });
            Assert.Equal(CommandStatus.Success, known.CommandStatus);
            Assert.IsType<CameraPanTiltComponent>(known.Command);
            // CommandManager and EquipmentManager hand out the same command object for the same
            // equipment and name.
            Assert.Same(known.Command, EquipmentManager.Instance.QueryCommand(5002, "CameraPanTilt").Command);

            // An unknown name on a loaded equipment and a known name on an id never loaded both
            // give NotFound, with no command attached.
            Assert.Equal(CommandStatus.NotFound, EquipmentManager.Instance.QueryCommand(5002, "Status").CommandStatus);
            Assert.Equal(CommandStatus.NotFound, EquipmentManager.Instance.QueryCommand(5999, "CameraPanTilt").CommandStatus);
            Assert.Null(EquipmentManager.Instance.QueryCommand(5002, "Status").Command);
        }

        [Fact]
        public void ErrorAndAuthenticationFailure_ComeBackAsTheErrorsControlCallersExpect()
        {
            // Control callers get error codes.
            int error = 0;
            // The wrong password makes the device refuse the request, and the code comes back
            // through the ref parameter as ERROR_AUTHENTICATION.
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("nope"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_AUTHENTICATION, error);

            // The device answers this CGI with an error HTTP status, which the sender reports as
            // ERROR_HTTP_STATUS.
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Decoder_ChangeScreen_Live_Cgi", new[] { "9" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_HTTP_STATUS, error);

            // The same variable is reused, so the successful call must set ERROR_NONE itself for
            // this to hold.
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_NONE, error);
        }

        [Fact]
        public void PermissionController_HandsOnTheCommandOnlyWithTheUsersCategory()
        {
            Load(5004);
            var param = new QueryCommandParameter { EquipmentId = 5004 };
            CommandInfo info;
            try
            {
                // With no logged-on user the query is refused.
                PermissionController.Instance.LogOnUserInfo = null;
                Assert.False(PermissionController.Instance.QueryCommand("CameraPanTilt", param, out info));

                var user = new LogOnUserInfo(1);
                user.EnableCategories.Add("default");
                PermissionController.Instance.LogOnUserInfo = user;
                // A user with only the default category gets NoPermission for CameraPanTilt.
                Assert.False(PermissionController.Instance.QueryCommand("CameraPanTilt", param, out info));
                Assert.Equal(CommandStatus.NoPermission, info.CommandStatus);
                // EquipmentInfo is handed over even with a null parameter, while the control
                // category is reported as not enabled.
                Assert.True(PermissionController.Instance.QueryCommand("EquipmentInfo", null, out info));
                Assert.False(PermissionController.Instance.QueryCommandCategory("control"));

                user.EnableCategories.Add("control");
                // Adding control to the user's categories is enough for CameraPanTilt to be
                // returned.
                Assert.True(PermissionController.Instance.QueryCommand("CameraPanTilt", param, out info));
                Assert.IsType<CameraPanTiltComponent>(info.Command);
            }
            finally
            {
                // Reset in finally so the shared controller's user does not carry over into other
                // tests.
                PermissionController.Instance.LogOnUserInfo = null;
            }
        }

        [Fact]
        public void ControlCgi_IsNotSentWhileTheHealthCheckIsNg_AndAnUnreachableDeviceIsAConnectionError()
        {
            int error = 0;
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.NG, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            // With NG status the sender reports ERROR_HEALTH_CHECK_NG and the device receives
            // nothing.
            Assert.Equal(ControlCgiSender.ERROR_HEALTH_CHECK_NG, error);
            Assert.Empty(_device.Camera4K2KRequests);

            // A freshly picked free port has no listener, so the connection fails with
            // ERROR_CONNECTION.
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", FreePort(), "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_CONNECTION, error);
        }

        [Fact]
        public void ToAsDateTime_UsesTheEquipmentTimeZoneAndItsSummerTimeWindow()
        {
            // Only the first pair of the ten on/off entries is set, which gives a single
            // summer-time window.
            var on = new DateTime?[10];
            var off = new DateTime?[10];
            on[0] = new DateTime(2026, 3, 29, 2, 0, 0);
            off[0] = new DateTime(2026, 10, 25, 3, 0, 0);
            // ToAsDateTime needs only the key's TimeInfo, so no Load or ASDB host is used here.
            EquipmentManager.AddEquipmentKey(new EquipmentKey(5003, Catalog, "1.0", new TimeInfo(60, 0, on, off, "Paris"), null));

            // Inside the window, 12:00 local becomes 10:00 GMT with Summertime true.
            var summer = EquipmentManager.ToAsDateTime(5003, new DateTime(2026, 7, 1, 12, 0, 0));
            Assert.True(summer.Summertime);
            Assert.Equal(new DateTime(2026, 7, 1, 10, 0, 0), summer.Gmt);
            // Outside the window the same 12:00 becomes 11:00 GMT, one hour later than in summer.
            var winter = EquipmentManager.ToAsDateTime(5003, new DateTime(2026, 12, 1, 12, 0, 0));
            Assert.False(winter.Summertime);
            Assert.Equal(new DateTime(2026, 12, 1, 11, 0, 0), winter.Gmt);
        }
    }
}
