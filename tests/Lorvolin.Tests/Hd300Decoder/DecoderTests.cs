/*
 * Drives the decoder control command end to end against a local device object listening on a free
 * loopback port, with the equipment, system-setting and camera records supplied by handlers on an
 * in-process ASDB host. Each test registers an equipment key, loads EquipmentManager and takes
 * DecoderControl from CommandManager, so every call goes out as a CGI request to the device.
 * Assertions check both the data returned to the driver and the state the device recorded. The
 * constructor starts the device listener before its Run thread and wires the ASDB handlers before
 * any load; Dispose closes the host, then stops the device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Decoder;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Hd300Decoder
{
    /// <summary>
    /// The decoder driver (028) against the device stand-in: the record and its camera entry served by an in-process
    /// ASDB remote object, the component loaded by EquipmentManager, DecoderControl taken through CommandManager.
    /// </summary>
    public class DecoderTests : IDisposable
    {
        /// <summary>
        /// The user and password match the login the ASDB handler serves for the equipment, so the
        /// driver's requests are accepted by this device.
        /// </summary>
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Model = "DEC-6" };
        /// <summary>
        /// Chosen once per test instance; the served camera record points its HttpPortNo here,
        /// which is how the driver finds the device.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();

        public DecoderTests()
        {
            _device.Start(_port);
            // Background thread, so a Run loop still blocked after Dispose does not keep the test
            // process alive.
            new Thread(_device.Run) { IsBackground = true }.Start();
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) =>
            {
                model = new EquipmentModel { EquipmentId = id, CatalogName = "Decoder", VersionNo = "1.0", EquipmentLoginId = "admin", EquipmentLoginPass = "pw" };
                return 0;
            };
            _asdb.Served.GetSystemSettingRemote += (ref SystemSettingModel setting) => { setting = new SystemSettingModel(); return 0; };
            // The single camera gets id*10+1 (82011 for equipment 8201) and the loopback address
            // and port of the device.
            _asdb.Served.GetCameraListRemote += (int id, ref Collection<CameraModel> list) =>
            {
                list = new Collection<CameraModel> { new CameraModel { CameraId = id * 10 + 1, EquipmentId = id, IPAddress = "127.0.0.1", HttpPortNo = _port } };
                return 0;
            };
        }

        public void Dispose()
        {
            _asdb.Dispose();
            _device.Stop();
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port, which is read back and
        /// released for the device to bind.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The key must be registered before Load so the manager builds the component; the query
        /// status is asserted OK before the cast.
        /// </summary>
        private static IDecoderControl Load(int id)
        {
            EquipmentManager.AddEquipmentKey(new EquipmentKey(id, "Decoder", "1.0", null, null));
            EquipmentManager.Instance.Load();
            CommandInfo info = CommandManager.Instance.QueryCommand("DecoderControl", new QueryCommandParameter { EquipmentId = id });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            return (IDecoderControl)info.Command;
        }

        private static string Describe(DecoderControlAreaItem area)
        {
            return area.Title + "|" + area.ModelType + "|" + area.IPAddress + "|" + area.Status;
        }

        [Fact]
        public void TitleLayoutLiveAudioPlaybackAndStop_ThenTheStatusPerArea()
        {
            IDecoderControl decoder = Load(8201);
            Assert.IsType<CatalogInfoComponent>(EquipmentManager.Instance.QueryCommand(8201, "CatalogInfo").Command);

            Assert.True(decoder.DispTitle("Lobby"));
            Assert.Equal(DecoderControlResult.CGI_RESULT_OK, decoder.ChangeScreen(0, 4, "").Result);
            Assert.True(decoder.Live(0, "192.168.0.10", 80, "h264", "cam", "secret", "Gate"));
            Assert.True(decoder.Audio(0, 1));
            Assert.True(decoder.Play(1, "192.168.0.20", 80, "rec", "secret", 13, new DateTime(2024, 3, 5, 14, 7, 9), "Door"));
            Assert.True(decoder.Live(2, "192.168.0.30", 80, "jpeg", "cam", "secret", "Yard"));
            Assert.True(decoder.Stop(2));

            DecoderControlData status = decoder.GetStatus();
            Assert.Equal(DecoderControlResult.CGI_RESULT_OK, status.Result);
            Assert.Equal(4, status.Screen);
            // Driver area 0 appears at AreaInfo[1], so the status list is indexed one above the
            // driver's area numbers; after Live the status reads 1, after Play 2, after Stop 0.
            Assert.Equal("Gate|h264|192.168.0.10|1", Describe(status.AreaInfo[1]));
            Assert.Equal("Door||192.168.0.20|2", Describe(status.AreaInfo[2]));
            // Title, model and address are all empty for the stopped area, giving "|||0";
            // Substring(1) leaves "||0".
            Assert.Equal("||0", Describe(status.AreaInfo[3]).Substring(1));
            Assert.Equal(6, status.AreaInfo.Count);
            Assert.Equal("Lobby", _device.DecoderTitle);
            Assert.Equal("start ", _device.DecoderAreaState(0));
            // The playback time reaches the device formatted as yyyy-MM-dd HH:mm:ss.
            Assert.Equal("stop GOTODATE 2024-03-05 14:07:09", _device.DecoderAreaState(1));
        }

        [Fact]
        public void ErrorLinesNameTheirArea_AndRefusedUnknownOrUnsentCommandsAreReported()
        {
            IDecoderControl decoder = Load(8211);

            // Port 0 and an empty model type make the device refuse the request for driver area 2,
            // so Live returns false.
            Assert.False(decoder.Live(2, "192.168.0.10", 0, "", "cam", "secret", "Gate"));
            int error = -1;
            // The same request posted directly by command name, to see the raw result;
            // Decoder_Live3_Cgi addresses driver area 2.
            DecoderControlData refused = ControlCgiSender.PostEquipmentCgiRet("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"),
                false, null, 0, HealthCheckStatus.Normal, "Decoder_Live3_Cgi", new[] { "192.168.0.10", "0", "", "cam", "secret", "Gate" },
                false, HttpConnection.AuthenticationType.Basic, ref error);
            // The transport itself succeeded, so the error code stays ERROR_NONE while the result
            // carries the refusal and ErrorNumberList names area 3.
            Assert.Equal(ControlCgiSender.ERROR_NONE, error);
            Assert.Equal(DecoderControlResult.CGI_RESULT_ERROR, refused.Result);
            Assert.Equal(new List<int> { 3 }, refused.ErrorNumberList);
            Assert.Equal("0", decoder.GetStatus().AreaInfo[3].Status);

            // A layout the decoder lacks, an area or playback command the driver doesn't know.
            Assert.Equal(DecoderControlResult.CGI_RESULT_ERROR, decoder.ChangeScreen(1, 5, "").Result);
            // Assert.Throws requires exactly Exception, not a derived type.
            Assert.Throws<Exception>(() => decoder.Stop(6));
            Assert.Throws<Exception>(() => decoder.Play(0, "192.168.0.20", 80, "rec", "secret", 9, DateTime.Now, "Door"));

            // Not sent while the health check is NG.
            ((DecoderComponent)EquipmentManager.Instance.Equipments[8211]).HealthCheckResult = HealthCheckStatus.NG;
            // With the component's health check NG the driver returns CAM_ERROR and false without
            // sending, which the still-null title on the device confirms.
            Assert.Equal(DecoderControlResult.CGI_RESULT_CAM_ERROR, decoder.GetStatus().Result);
            Assert.False(decoder.DispTitle("Lobby"));
            Assert.Null(_device.DecoderTitle);
        }
    }
}
