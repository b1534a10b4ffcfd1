/*
 * Runs the FMServer equipment driver end to end against a DeviceStandIn.Device that answers JSON
 * on a free loopback port. An AsdbRemoteHost hands EquipmentManager an FMServer record pointing at
 * that port, and the CatalogInfo and HealthCheck commands are fetched through CommandManager. The
 * test sets the device's FMCameras, FMResult, FMStatus and FMErrorCode fields to shape its
 * answers, and reads back FMRequests to see what the driver sent. The device must be running and
 * the record handler attached before EquipmentManager.Instance.Load is called. Stopping the device
 * partway through simulates a server that has gone away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.FMServer;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Asr500FMServer
{
    /// <summary>
    /// The face-matching server driver (039) against the device stand-in answering JSON: equipment loaded from its
    /// ASDB record, commands taken through CommandManager.
    /// </summary>
    public class FMServerTests : IDisposable
    {
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device();
        /// <summary>
        /// Picked once per test instance; xUnit builds a new instance for each test, so each test
        /// gets its own port.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();

        public FMServerTests()
        {
            _device.Start(_port);
            // Run goes on a background thread so the loop cannot keep the test process alive after
            // the tests end.
            new Thread(_device.Run) { IsBackground = true }.Start();
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) =>
            {
                model = new EquipmentModel { EquipmentId = id, CatalogName = "FMServer", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = _port };
                return 0;
            };
        }

        public void Dispose()
        {
            // The ASDB host is disposed before the device is stopped; the last test has already
            // stopped the device itself.
            _asdb.Dispose();
            _device.Stop();
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose an unused loopback port, and the listener is stopped again
            // so the device can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private T Command<T>(int id, string name)
        {
            // Looks the command up by name for the equipment, fails the test unless the status is
            // OK, and casts it to T; a wrong T throws InvalidCastException.
            CommandInfo info = CommandManager.Instance.QueryCommand(name, new QueryCommandParameter { EquipmentId = id });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            return (T)info.Command;
        }

        [Fact]
        public void CameraCatalogMapsGuidsToCameraNumbersAndServerErrors_HealthCheckStaysBehindTheLicenceOption()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            _device.FMCameras[first] = 1;
            _device.FMCameras[second] = 7;
            // The key must be registered before Load, which then fetches the record from the
            // handler set in the constructor.
            EquipmentManager.AddEquipmentKey(new EquipmentKey(3901, "FMServer", "1.0", null, null));
            EquipmentManager.Instance.Load();
            var server = (FMServerComponent)EquipmentManager.Instance.Equipments[3901];
            var catalog = Command<ICatalogInfo>(3901, "CatalogInfo");

            // Each call takes a fresh connection from the component, so a stopped device shows up
            // on the next call.
            HdrInfoData hdr = catalog.GetHdrInfo(server.CreateHttpConnection(), "FMServer", "FMServer", "FMServer", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.Ok, hdr.Result);
            // Items keep the device's order, with Key holding the GUID and Port the camera number,
            // e.g. first=1 and second=7.
            Assert.Equal(new[] { first + "=1", second + "=7" }, hdr.Items.Select(i => i.Key + "=" + i.Port).ToArray());
            Assert.StartsWith("camerainfo:", _device.FMRequests.Single());
            // Exactly one request reached the device: a camerainfo call whose JSON asks with
            // CameraNo -1.
            Assert.Contains("\"CameraNo\":-1", _device.FMRequests.Single());

            // The server result code decides the catalog result: -4 gives DwnNumberErr with an
            // empty list, and -1 gives IPCameraAccessErr.
            _device.FMResult = -4;
            hdr = catalog.GetHdrInfo(server.CreateHttpConnection(), "FMServer", "FMServer", "FMServer", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.DwnNumberErr, hdr.Result);
            Assert.Empty(hdr.Items);
            _device.FMResult = -1;
            Assert.Equal(CatalogInfoCallCgiResult.IPCameraAccessErr, catalog.GetHdrInfo(server.CreateHttpConnection(), "", "", "", null, "", false, "").Result);

            // The server check needs the OptOneRingSystem licence option; without it the server is not asked and the result is Normal.
            Assert.DoesNotContain(LicenceKeyManage.OptionFunction.OptOneRingSystem, ConstantManager.OptionList);
            // The device is set to answer NG with an error code, so a Normal result can only come
            // from the licence check skipping the request.
            _device.FMStatus = "NG";
            _device.FMErrorCode = "CERTIFICATE_ERROR";
            var health = Command<IHealthCheck>(3901, "HealthCheck");
            Assert.Equal(HealthCheckStatus.Normal, health.ExecuteHealthCheck(1, new Dictionary<string, object>()));
            Assert.DoesNotContain(_device.FMRequests, r => r.StartsWith("healthcheck", StringComparison.Ordinal));

            // Server gone: the catalog asks for a retry.
            _device.Stop();
            // The connection now fails, and the result is Retry with Items left null rather than
            // empty.
            hdr = catalog.GetHdrInfo(server.CreateHttpConnection(), "", "", "", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.Retry, hdr.Result);
            Assert.Null(hdr.Items);
        }
    }
}
