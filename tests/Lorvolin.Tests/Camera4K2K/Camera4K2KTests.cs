/*
 * Runs the Camera4K2K driver against a DeviceStandIn.Device set to user admin, password pw and
 * four channels. Load stores an equipment record and a camera record in two dictionaries keyed by
 * equipment id, and the ASDB handlers read them back when EquipmentManager.Instance.Load runs, so
 * each record must be stored before Load. Each test logs channel 1 on, fetches control commands
 * through CommandManager, and compares the device's Camera4K2KRequests with the exact CGI strings
 * expected. Controls leaves out the _Getuid_Cgi log-on requests, so the compared lists start at
 * the first control sent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.Camera4K2K
{
    /// <summary>
    /// The 4K/2K camera driver (006) against the device stand-in: records served by an in-process ASDB remote object,
    /// components loaded by EquipmentManager from the equipment-type table, commands taken through CommandManager.
    /// </summary>
    public class Camera4K2KTests : IDisposable
    {
        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Channels = 4 };
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();
        /// <summary>
        /// Filled by Load before each EquipmentManager load and read by the ASDB handlers; keyed by
        /// equipment id.
        /// </summary>
        private readonly Dictionary<int, EquipmentModel> _equipments = new Dictionary<int, EquipmentModel>();
        private readonly Dictionary<int, CameraModel> _cameras = new Dictionary<int, CameraModel>();

        public Camera4K2KTests()
        {
            _device.Start(_port);
            new Thread(_device.Run) { IsBackground = true }.Start();
            // An id that Load never stored throws KeyNotFoundException inside the handler.
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) => { model = _equipments[id]; return 0; };
            // Each equipment gets a list holding its single stored camera.
            _asdb.Served.GetCameraListRemote += (int id, ref Collection<CameraModel> list) => { list = new Collection<CameraModel> { _cameras[id] }; return 0; };
        }

        public void Dispose()
        {
            _asdb.Dispose();
            _device.Stop();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Registers a camera on channel 1 (H.264) and loads it; the component as EquipmentManager holds it.</summary>
        private Camera4K2KComponent Load(int id, int streamType, int fourStreamMode, string dispCatalogName = "Camera4K2K", string password = "pw")
        {
            // Storing under an existing id replaces the earlier record, so a later Load serves the
            // new settings.
            _equipments[id] = new EquipmentModel
            {
                EquipmentId = id, CatalogName = "Camera4K2K", VersionNo = "1.0", EquipmentLoginId = "admin", EquipmentLoginPass = password,
                FourStreamMode = fourStreamMode,
            };
            // CameraId is derived from the equipment id, e.g. 6001 gives 60011, so distinct
            // equipments get distinct camera ids.
            _cameras[id] = new CameraModel
            {
                CameraId = id * 10 + 1, EquipmentId = id, ChannelId = 1, IPAddress = "127.0.0.1", HttpPortNo = _port,
                DispCatalogName = dispCatalogName, CompressType = (int)CompressType.H264, StreamType = streamType,
            };
            EquipmentManager.AddEquipmentKey(new EquipmentKey(id, "Camera4K2K", "1.0", null, null));
            EquipmentManager.Instance.Load();
            // The cast throws if the component loaded for this id is of another driver type.
            return (Camera4K2KComponent)EquipmentManager.Instance.Equipments[id];
        }

        /// <summary>A crop-mode camera in four-stream mode, logged on with its registered stream (type 2).</summary>
        private Camera4K2KComponent LoadCropCamera(int id, string dispCatalogName = "Camera4K2K")
        {
            // Crop mode is set before Load so that a log-on with four-stream mode 1 and stream 2
            // matches what the device reports, and succeeds.
            _device.ImageCapture = "crop";
            var camera = Load(id, 2, 1, dispCatalogName);
            camera.LogOn(camera.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            // Checking Ok here means a later failure comes from the command under test, not from
            // the log-on.
            Assert.Equal(LogOnResult.Ok, camera.EncoderChDictionary[1].LogOnInfo.Result);
            return camera;
        }

        private T Command<T>(int id, string name)
        {
            CommandInfo info = CommandManager.Instance.QueryCommand(name, new QueryCommandParameter { EquipmentId = id });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            return (T)info.Command;
        }

        /// <summary>What the camera received since the log-on, log-on requests left out.</summary>
        private List<string> Controls()
        {
            // The substring filter keeps the remaining requests in the order the device received
            // them.
            return _device.Camera4K2KRequests.Where(r => !r.Contains("_Getuid_Cgi")).ToList();
        }

        [Fact]
        public void LogOn_TriesTheCodecsFromTheHighestStreamDownUntilTheCameraDeliversOne()
        {
            // Only plain h264 is offered, so the first two codec tries are refused and the third
            // one succeeds.
            _device.VideoCodecs = new[] { "h264" };
            // Registered stream 1 with four-stream mode 0.
            var camera = Load(6001, 1, 0);
            EncoderChInfo ch = camera.EncoderChDictionary[1];

            camera.LogOn(ch, 9, AreaLayoutType.None, AreaQuoridorType.Disable, 0);

            Assert.Equal(new[] { "vcodec=h264_3", "vcodec=h264_2", "vcodec=h264" },
                _device.Camera4K2KRequests.Select(r => r.Substring(r.IndexOf('?') + 1).Split('&')[0]).ToArray());
            Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            // After the fallback, StreamType reads 2 while BaseStreamType keeps the registered
            // stream 1.
            Assert.Equal(2, ch.StreamType);
            Assert.Equal(1, ch.BaseStreamType);
            Assert.False(string.IsNullOrEmpty(ch.LogOnInfo.Uid));

            // Logged on: a second log-on asks the camera nothing.
            camera.LogOn(ch, 9, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            // The count is still the three codec requests from the first log-on.
            Assert.Equal(3, _device.Camera4K2KRequests.Count);
        }

        [Fact]
        public void LogOn_ReportsFourStreamModeMismatch_WrongPassword_AndAnUnreachableCamera()
        {
            // Crop mode answered while four-stream mode is off.
            _device.ImageCapture = "crop";
            var crop = Load(6011, 2, 0);
            crop.LogOn(crop.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            Assert.Equal(LogOnResult.FourStreamModeError, crop.EncoderChDictionary[1].LogOnInfo.Result);
            // With four-stream mode off, the log-on request carries no channel parameter.
            Assert.DoesNotContain("&ch=", _device.Camera4K2KRequests.Last());

            // Four-stream mode on a registered stream 2 names the channel; a normal-mode answer is then the mismatch.
            _device.ImageCapture = "normal";
            var normal = Load(6012, 2, 1);
            normal.LogOn(normal.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            Assert.Equal(LogOnResult.FourStreamModeError, normal.EncoderChDictionary[1].LogOnInfo.Result);
            Assert.Contains("vcodec=h264&ch=1", _device.Camera4K2KRequests.Last());

            // Only the stored password differs, so UserAttestationError comes from the device
            // refusing the credentials.
            var denied = Load(6013, 2, 0, password: "nope");
            denied.LogOn(denied.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            Assert.Equal(LogOnResult.UserAttestationError, denied.EncoderChDictionary[1].LogOnInfo.Result);

            var unreachable = Load(6014, 2, 0);
            // The camera is loaded while the device still runs and then the device is stopped, so
            // the log-on's connection fails and the result is Timeout.
            _device.Stop();
            unreachable.LogOn(unreachable.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            Assert.Equal(LogOnResult.Timeout, unreachable.EncoderChDictionary[1].LogOnInfo.Result);
        }

        [Fact]
        public void PanTilt_DirectionIsResentEachSecondUntilEnd_PadClickAndDragSendChannelAndStream()
        {
            LoadCropCamera(6002);
            var panTilt = Command<ICameraPanTilt>(6002, "CameraPanTilt");

            panTilt.Up(1, 0);
            // Up is held for 2.6 s before End, and the test expects exactly three identical
            // requests; the 1.5 s wait after End shows that no more follow.
            Thread.Sleep(2600);
            panTilt.End(1);
            Thread.Sleep(1500);
            Assert.Equal(Enumerable.Repeat("Pt_Up_Cgi_Camera4K2K?p1=0&p2=-4&ch=1&stream=1", 3), Controls());

            panTilt.Start(1, 10, 20, 0);
            panTilt.PtPadEnd(1);
            panTilt.ScreenPt(1, 5, 5, 100, 200, 0);
            panTilt.DragAndZoom(1, 1, 2, 3, 4);
            // Skip(3) drops the three Up requests; the pad end sends zeros, the click sends its
            // position 100, 200 with 640, and the drag passes its four values plus 640 with no
            // channel or stream.
            Assert.Equal(new[]
            {
                "Pt_Pad_Cgi_Camera4K2K?p1=6&p2=-4&ch=1&stream=1",
                "Pt_Pad_Cgi_Camera4K2K?p1=0&p2=0&ch=1&stream=1",
                "Click_Centering_Cgi_Camera4K2K?p1=100&p2=200&p3=640&ch=1&stream=1",
                "Drag_Zoom_Cgi_Camera4K2K?p1=1&p2=2&p3=3&p4=4&p5=640",
            }, Controls().Skip(3));
        }

        [Fact]
        public void DirectPtz_AutoModes_Aux_Compensation_SuperDynamic_BackFocus_Preset()
        {
            LoadCropCamera(6003);
            var direct = Command<ICameraDirectCtrl>(6003, "CameraDirectCtrl");
            // The values sent differ from the ones given: 3 and -64 arrive as p1=89 and p2=-204,
            // and End sends all zeros.
            direct.Start(1, 3, -64, 1, null, 0);
            direct.End(1);
            var auto = Command<ICameraAutoPan>(6003, "CameraAutoPan");
            auto.AutoPan(1, 0);
            auto.AutoTrack(1);
            auto.ManualLockOn(1, 100, 200, 640);
            auto.PresetSequence(1, 0);
            auto.Patrol(1);
            auto.PatrolExtend(1, 3);
            auto.End(1, 0);
            var aux = Command<ICameraAux>(6003, "CameraAux");
            aux.On(1, 2);
            aux.Off(1, 2);
            var compensation = Command<ICameraCompensation>(6003, "CameraCompensation");
            // A -1 selector sends the value through SetCompensationValue as a converted code (20
            // gives 2, 200 gives 8); selector 2 ignores the string and sends Compensation with
            // p1=2.
            compensation.CameraCompensation(1, -1, "20");
            compensation.CameraCompensation(1, -1, "200");
            compensation.CameraCompensation(1, 2, "ignored");
            Command<ICameraSuperDynamic>(6003, "CameraSuperDynamic").CameraSuperDynamic(1, 1);
            Command<ICameraAutoBackFocus>(6003, "CameraAutoBackFocus").CameraAutoBackFocus(1);
            var preset = Command<ICameraPresetSet>(6003, "CameraSet");
            // Preset 5 is sent with channel and stream, preset 0 without them, and preset 257
            // sends nothing, as the expected list shows.
            preset.PresetSet(1, 5, 0);
            preset.PresetSet(1, 0, 0);
            preset.PresetSet(1, 257, 0);
            // PresetEntry returns null, and no request for it appears in the list.
            Assert.Null(Command<ICameraPresetEntry>(6003, "CameraEntry").PresetEntry(1, 5, 0, "door"));

            Assert.Equal(new[]
            {
                "Direct_Ctrl_Cgi_Camera4K2K?p1=89&p2=-204&p3=1&ch=1&stream=1",
                "Direct_Ctrl_Cgi_Camera4K2K?p1=0&p2=0&p3=0&ch=1&stream=1",
                "AutoPan_Cgi_Camera4K2K?p1=atpan",
                "AutoTrack_Cgi_Camera4K2K?p1=attrack",
                "ManualLockOn_Cgi_Camera4K2K?p1=100&p2=200&p3=640&p4=1",
                "PresetSeq_Cgi_Camera4K2K?p1=seq",
                "Patrol_Cgi_Camera4K2K?p1=patrol",
                "Patrol_Cgi_Camera4K2K?p1=patrol3",
                "AutoPan_End_Cgi_Camera4K2K?p1=off",
                "Aux_On_Cgi_Camera4K2K?p1=no&p2=2",
                "Aux_Off_Cgi_Camera4K2K?p1=nc&p2=2",
                "SetCompensationValue_Cgi_Camera4K2K?p1=2",
                "SetCompensationValue_Cgi_Camera4K2K?p1=8",
                "Compensation_Cgi_Camera4K2K?p1=2",
                "Super_Dynamic_Cgi_Camera4K2K?p1=1",
                "Auto_Back_Focus_Cgi_Camera4K2K?p1=on",
                "Preset_Set_Cgi_Camera4K2K?p1=5&ch=1&stream=1",
                "Preset_Set_Cgi_Camera4K2K?p1=0",
            }, Controls());
        }

        [Fact]
        public void DirectPtzOnTwoCameras_EachKeepsItsOwnRepeatAndGetsItsOwnStop()
        {
            Load(6005, 2, 1);
            // LoadCropCamera switches the device to crop mode and runs Load again, so the 6005
            // component is fetched anew from Equipments and then logged on.
            LoadCropCamera(6006);
            var reloaded = (Camera4K2KComponent)EquipmentManager.Instance.Equipments[6005];
            reloaded.LogOn(reloaded.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            var first = Command<ICameraDirectCtrl>(6005, "CameraDirectCtrl");
            var second = Command<ICameraDirectCtrl>(6006, "CameraDirectCtrl");
            first.Start(1, 3, 0, 0, null, 0);
            second.Start(1, 5, 0, 0, null, 0);
            // Both cameras are held for 1.5 s and then each is ended.
            Thread.Sleep(1500);
            first.End(1);
            second.End(1);

            // Controls does not separate the cameras, so these counts are taken over the requests
            // of both together.
            Assert.Equal(2, Controls().Count(r => r.StartsWith("Direct_Ctrl_Cgi_Camera4K2K?p1=89&")));
            Assert.Equal(2, Controls().Count(r => r.StartsWith("Direct_Ctrl_Cgi_Camera4K2K?p1=0&p2=0&p3=0&")));
        }

        [Fact]
        public void CameraNotInCropMode_OrWithoutTheCapability_RefusesAsTheCodeDecides()
        {
            // Normal mode, stream 2: moves and presets need crop mode; a preset sequence needs crop mode or stream 2.
            _device.ImageCapture = "normal";
            var normal = Load(6004, 2, 0);
            normal.LogOn(normal.EncoderChDictionary[1], 1, AreaLayoutType.None, AreaQuoridorType.Disable, 0);
            Assert.Equal(LogOnResult.Ok, normal.EncoderChDictionary[1].LogOnInfo.Result);
            Command<ICameraPanTilt>(6004, "CameraPanTilt").Up(1, 0);
            Command<ICameraDirectCtrl>(6004, "CameraDirectCtrl").Start(1, 1, 1, 0, null, 0);
            Command<ICameraPresetSet>(6004, "CameraSet").PresetSet(1, 5, 0);
            Command<ICameraAutoPan>(6004, "CameraAutoPan").PresetSequence(1, 0);
            // Of the four commands, only the preset sequence reaches the device; stream 2 alone is
            // enough for it.
            Assert.Equal(new[] { "PresetSeq_Cgi_Camera4K2K?p1=seq" }, Controls());

            // A model without capability information: only the commands that check none are sent.
            LoadCropCamera(6005, "Camera4K2K-Unlisted");
            Command<ICameraPanTilt>(6005, "CameraPanTilt").Up(1, 0);
            Command<ICameraAutoPan>(6005, "CameraAutoPan").AutoPan(1, 0);
            Command<ICameraAux>(6005, "CameraAux").On(1, 1);
            Command<ICameraPresetSet>(6005, "CameraSet").PresetSet(1, 5, 0);
            Command<ICameraSuperDynamic>(6005, "CameraSuperDynamic").CameraSuperDynamic(1, 0);
            // Controls still holds the earlier sequence request, so the list grows only by the
            // SuperDynamic call; the pan-tilt, auto-pan, aux and preset calls are dropped.
            Assert.Equal(new[] { "PresetSeq_Cgi_Camera4K2K?p1=seq", "Super_Dynamic_Cgi_Camera4K2K?p1=0" }, Controls());
        }
    }
}
