/*
 * Drives the multi-sensor camera driver against a local device object that records the CGI
 * requests it receives. The equipment, camera, setting and mic records are served by an
 * AsdbRemoteHost through handler lambdas, and a RegistryRemoteObject is published over remoting.
 * The constructor takes a static lock that Dispose releases, so the tests in this class run one at
 * a time over the shared EquipmentManager singleton and the fixed remoting name. Each test loads
 * the camera through the equipment-type table with LoadCamera. It then exercises log-on, live
 * view, camera controls, the audio poll, a network mic or SD playback, and compares the device's
 * recorded requests and the controls' state with expected values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Tests.AsDB;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera.LogOnResult;

namespace Lorvolin.Tests.MultiSensorCamera
{
    /// <summary>
    /// The multi-sensor camera driver (017) against the device stand-in, its records served by ASDB over IPC
    /// as the service serves them, loaded through the equipment-type table.
    /// </summary>
    public class MultiSensorCameraTests : IDisposable
    {
        /// <summary>
        /// Camera ids are built as EquipmentId * 10 + channel, so channel 2 becomes 70012. The
        /// tests build control and mic ids the same way.
        /// </summary>
        private const int EquipmentId = 7001;
        /// <summary>
        /// Held from the constructor until Dispose, so one test's device, remoting registration and
        /// ASDB host are all released before the next test starts.
        /// </summary>
        private static readonly object _serial = new object();

        private DeviceStandIn.Device _device;
        /// <summary>
        /// Picked once per test instance. The camera records point HttpPortNo at it, and
        /// StartDevice reopens the same port after a stop.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly AsdbRemoteHost _asdb;
        private readonly RegistryRemoteObject _registry = new RegistryRemoteObject();
        private Thread _thread;
        /// <summary>
        /// Read inside the equipment-info handler each time it is called, so it has to be set
        /// before LoadCamera for UseFtpFlag to change.
        /// </summary>
        private bool _internetMode;

        public MultiSensorCameraTests()
        {
            Monitor.Enter(_serial);
            _asdb = new AsdbRemoteHost();
            // Any integer registry read answers 0.
            _registry.GetIntRegistryRemote += (key, value) => 0;
            // Publishes the registry object under this URI. Dispose disconnects it so the next
            // test can publish it under the same name again.
            RemotingServices.Marshal(_registry, "messageRegistry");
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) =>
            {
                model = new EquipmentModel { EquipmentId = id, EquipmentLoginId = "admin", EquipmentLoginPass = "pw", UseFtpFlag = _internetMode };
                return 0;
            };
            _asdb.Served.GetSystemSettingRemote += (ref SystemSettingModel model) => { model = new SystemSettingModel(); return 0; };
            // Channel 1 JPEG, 2 H.264 and 3 H.265 on the automatic stream (1), 4 H.264 on its second stream.
            _asdb.Served.GetCameraListRemote += (int id, ref Collection<CameraModel> cameras) =>
            {
                // Both arrays are indexed by ch - 1: channel 4 is H.264 on the Multi3 stream, and
                // channel 1 has stream 0.
                int[] formats = { (int)CompressType.Jpeg, (int)CompressType.H264, (int)CompressType.H265, (int)CompressType.H264 };
                int[] streams = { 0, 1, 1, (int)StreamType.Multi3 };
                cameras = new Collection<CameraModel>();
                for (int ch = 1; ch <= 4; ch++)
                {
                    cameras.Add(new CameraModel
                    {
                        CameraId = id * 10 + ch, ChannelId = ch, IPAddress = "127.0.0.1", HttpPortNo = _port, DispCatalogName = "MultiSensorCamera",
                        CompressType = formats[ch - 1], StreamType = streams[ch - 1], FrameRate = 5, ResolutionType = 0,
                    });
                }
                return 0;
            };
            // The device starts last, after every handler is attached.
            StartDevice();
        }

        /// <summary>
        /// The device and remoting resources are released first and the lock last, so a waiting
        /// test cannot start while this test's port or URI is still in use.
        /// </summary>
        public void Dispose()
        {
            _device.Stop();
            RemotingServices.Disconnect(_registry);
            _asdb.Dispose();
            Monitor.Exit(_serial);
        }

        /// <summary>
        /// Creates a new device object each time, so after a restart LogOnRequests holds only the
        /// requests sent since then. The background thread running Run does not keep the test
        /// process alive.
        /// </summary>
        private void StartDevice()
        {
            _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Model = "MS-4", Channels = 4 };
            _device.Start(_port);
            _thread = new Thread(_device.Run) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Same bind-to-port-0 trick: the OS assigns a free loopback port, which is read and then
        /// released.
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
        /// Registers the key and then loads the equipment table. The cast requires the
        /// "MultiSensorCamera" catalog name to resolve to MultiSensorCameraComponent.
        /// </summary>
        private static MultiSensorCameraComponent LoadCamera()
        {
            EquipmentManager.AddEquipmentKey(new EquipmentKey(EquipmentId, "MultiSensorCamera", "1.0",
                new TimeInfo(540, 0, new DateTime?[10], new DateTime?[10], "Tokyo"), new Collection<CameraKey>()));
            EquipmentManager.Instance.Load();
            return (MultiSensorCameraComponent)EquipmentManager.Instance.Equipments[EquipmentId];
        }

        [Fact]
        public void LogOnOfEachChannel_SendsItsCodecAndChannel_AndTheRetryLogsOnWhenTheDeviceIsBack()
        {
            MultiSensorCameraComponent camera = LoadCamera();
            // There is one channel entry per camera record served above.
            Assert.Equal(4, camera.EncoderChDictionary.Count);

            foreach (MultiSensorCameraChInfo ch in camera.EncoderChDictionary.Values)
            {
                camera.LogOn(ch);
                Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            }
            // The "&r=..." parameter is removed before comparing because its value changes from
            // request to request. Channel 4's Multi3 stream is expected to send vcodec=h264_2.
            Assert.Equal(new[]
            {
                "MultiSensorCameraMpegJpeg_Getuid_Cgi?vcodec=jpeg&ch=1", "MultiSensorCameraMpegH264_Getuid_Cgi?vcodec=h264&ch=2",
                "MultiSensorCameraMpegH265_Getuid_Cgi?vcodec=h265&ch=3", "MultiSensorCameraMpegH264_Getuid_Cgi?vcodec=h264_2&ch=4",
            }, _device.LogOnRequests.Select(r => System.Text.RegularExpressions.Regex.Replace(r, "&r=[^&]*", "")));
            Assert.Equal(Delivery.DualJpeg, camera.EncoderChDictionary[1].LogOnInfo.Delivery);
            Assert.Equal(Delivery.AutoUnicast, camera.EncoderChDictionary[2].LogOnInfo.Delivery);
            Assert.Equal(30004, camera.EncoderChDictionary[2].LogOnInfo.UdpPort);
            Assert.Equal(AudioMode.In_Out, camera.EncoderChDictionary[3].LogOnInfo.AudioMode);

            // The device goes down: the log-on times out; back up, the retry thread logs on.
            MultiSensorCameraChInfo first = camera.EncoderChDictionary[1];
            // Logs off channel 1 and stops the device, so the next LogOn gets no answer and ends
            // as Timeout.
            camera.LogOff(first);
            _device.Stop();
            camera.LogOn(first);
            Assert.Equal(LogOnResult.Timeout, first.LogOnInfo.Result);

            StartDevice();
            // The retry is started with the failed result. The loop polls for up to 100 × 50 ms,
            // which is 5 s, until the retry thread has logged on to the restarted device.
            camera.StartLogOnRetry(first.LogOnInfo.Result, first);
            for (int i = 0; i < 100 && first.LogOnInfo.Result != LogOnResult.Ok; i++) Thread.Sleep(50);
            Assert.Equal(LogOnResult.Ok, first.LogOnInfo.Result);
            // The retry uses its own CGI name. Only the new device's list is checked, since
            // StartDevice replaced the device object.
            Assert.Equal("MultiSensorCameraMpegJpeg_Getuid_Cgi_Retry", _device.LogOnRequests.Last().Split('?')[0]);
            // Stops the retry thread so it does not keep running into the next test.
            camera.StopLogOnRetry(first);
        }

        [Fact]
        public void InternetMode_IsSetOnAnH265StreamWhoseRtspModeIsTwo()
        {
            // Both settings come before LoadCamera and LogOn, so the equipment record carries
            // UseFtpFlag = true and the device reports RTSP mode 2.
            _internetMode = true;
            _device.RtspMode = 2;
            MultiSensorCameraComponent camera = LoadCamera();
            MultiSensorCameraChInfo h265 = camera.EncoderChDictionary[3];
            camera.LogOn(h265);
            camera.InternetModeSet(h265);
            Assert.Equal(LogOnResult.Ok, h265.LogOnInfo.Result);
            // Expects the command for the H.265 channel to start with p1=h265&p2=1&.
            Assert.StartsWith("p1=h265&p2=1&", _device.LastCommand("Camera_InternetMode_Set_Cgi"));
        }

        [Fact]
        public void StartLive_GivesEachControlItsChannelsStreamUrl_AndTheControlShowsTheDevicesFrames()
        {
            LoadCamera();
            var live = (LiveComponent)EquipmentManager.Instance.QueryCommand(EquipmentId, "Live").Command;
            var controls = new IVideoActiveX[4];
            for (int ch = 1; ch <= 4; ch++)
            {
                // Each control is created for its camera id and given its channel before
                // StartLive, which relies on ChannelNo to match the control to its stream.
                controls[ch - 1] = EquipmentManager.Instance.NewVideoActiveX(EquipmentId, EquipmentId * 10 + ch, "", false);
                controls[ch - 1].ChannelNo = ch;
            }

            Assert.True(live.StartLive(controls, 4));

            var jpeg = (WebMediaActiveX)controls[0];
            var h264 = (WebMediaActiveX)controls[1];
            var h265 = (WebMediaActiveX)controls[2];
            var secondStream = (WebMediaActiveX)controls[3];
            // The stream URLs carry only the host and each channel's log-on UID. The port is
            // checked separately through HttpPort below.
            Assert.StartsWith("http://127.0.0.1/cgi-bin/jpeg?connect=start&UID=0000000001&", jpeg.JPEGPushUrl);
            Assert.StartsWith("http://127.0.0.1/cgi-bin/h264?connect=start&protocol=rtp&UID=0000000002&", h264.H264StartUrl);
            Assert.EndsWith("&ch=2", h264.H264StartUrl);
            Assert.StartsWith("http://127.0.0.1/cgi-bin/h265?connect=start&protocol=rtp&UID=0000000003&", h265.H264StartUrl);
            // Channel 4 uses the second-stream H.264 path but still ends with its own channel
            // number.
            Assert.EndsWith("&ch=4", secondStream.H264StartUrl);
            Assert.All(controls, c => Assert.Equal(_port, ((WebMediaActiveX)c).HttpPort));
            Assert.Equal(VideoActiveXStatus.Live, h264.Status);

            // Frames arrive asynchronously, so this polls for up to 5 s until every control has an
            // image, then checks each image is 320 pixels wide.
            for (int i = 0; i < 100 && controls.Any(c => ((WebMediaActiveX)c).CurrentImage == null); i++) Thread.Sleep(50);
            Assert.All(controls, c => Assert.Equal(320, ((WebMediaActiveX)c).CurrentImage.Width));
            live.StopLive(controls, NetworkErrorStatus.LogOnNormal);
        }

        [Fact]
        public void CameraControls_SendTheirCgiWithTheChannel()
        {
            LoadCamera();
            Func<string, object> command = name => EquipmentManager.Instance.QueryCommand(EquipmentId, name).Command;
            var panTilt = (CameraPanTiltComponent)command("CameraPanTilt");
            // All controls are sent on channel 3. The expected table below lists each command's
            // parameters as the device recorded them.
            panTilt.Up(3, 0);
            panTilt.End(3);
            var direct = (CameraDirectCtrlComponent)command("CameraDirectCtrl");
            direct.Start(3, 2, -3, 1, "", 0);
            // Captured before End, because End sends the same CGI with zero values and LastCommand
            // would then return those instead.
            string directStart = _device.LastCommand("Direct_Ctrl_256_Cgi_CapabilityCamera");
            direct.End(3);
            ((CameraZoomComponent)command("CameraZoom")).Tele(3, 0);
            ((CameraFocusComponent)command("CameraFocus")).Far(3);
            ((CameraIrisComponent)command("CameraIris")).Open(3);
            ((CameraWiperComponent)command("CameraWiper")).OneShot(3);
            ((CameraPresetEntryComponent)command("CameraEntry")).PresetEntry(3, 12, 0, "gate");
            ((CameraPresetSetComponent)command("CameraSet")).PresetSet(3, 12, 0);
            ((CameraSuperDynamicComponent)command("CameraSuperDynamic")).CameraSuperDynamic(3, 1);
            ((CameraCompensationComponent)command("CameraCompensation")).CameraCompensation(3, 1, "40");
            ((CameraAuxComponent)command("CameraAux")).On(3, 1);
            ((CameraAutoPanComponent)command("CameraAutoPan")).AutoPan(3, 0);
            ((CameraAutoBackFocusComponent)command("CameraAutoBackFocus")).CameraAutoBackFocus(3);
            Assert.Equal("p1=3&p2=87&p3=-89&p4=1", directStart);
            var expected = new Dictionary<string, string>
            {
                { "Pt_Up_Cgi_Multisensor", "p1=0&p2=-4&p3=3" }, { "Direct_Ctrl_256_Cgi_CapabilityCamera", "p1=3&p2=0&p3=0&p4=0" },
                { "Zoom_Tele_Cgi_CapabilityCamera", "p1=up&p2=3" }, { "Focus_Far_Cgi_Multisensor", "p1=3&p2=3" },
                { "Iris_Open_Cgi_Multisensor", "p1=up&p2=3" }, { "Wiper_On_Cgi_CapabilityCamera", "p1=1shot" },
                { "Preset_Entry_Cgi_Multisensor", "p1=12&p2=3" }, { "Preset_Set_Cgi_Multisensor", "p1=12&p2=3" },
                { "Super_Dynamic_Cgi_Multisensor", "p1=1" }, { "Compensation_Cgi_Multisensor", "p1=1" },
                { "Aux_On_Cgi_Multisensor", "p1=no" }, { "AutoPan_Cgi_CapabilityCamera", "p1=atpan&p2=3" },
                { "Auto_Back_Focus_Cgi_Multisensor", "p1=on" },
            };
            // Maps every expected name to the device's last recorded command, so a single
            // assertion reports all mismatches at once.
            Assert.Equal(expected, expected.ToDictionary(e => e.Key, e => _device.LastCommand(e.Key)));
        }

        [Fact]
        public void AudioStatusPoll_ReadsTheDevicesAudioModeAndOutput_AndTheSnapshotIsTheDevicesJpeg()
        {
            MultiSensorCameraComponent camera = LoadCamera();
            MultiSensorCameraChInfo second = camera.EncoderChDictionary[2], third = camera.EncoderChDictionary[3];
            // Both channels are logged on first, because the audio request below needs channel 3's
            // UID.
            camera.LogOn(second);
            camera.LogOn(third);
            // Another client (channel 3's session) holds the camera's audio output.
            using (var client = new WebClient { Credentials = new NetworkCredential("admin", "pw") })
            {
                // Takes the camera's audio output with channel 3's UID, so channel 2's status poll
                // should report that UID as the output holder.
                client.DownloadString("http://127.0.0.1:" + _port + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + third.LogOnInfo.Uid);
            }

            // The poll runs in the background; the loop waits up to 5 s for it to report channel
            // 3's UID.
            camera.StartAudioStatus(second);
            var status = (AudioStatusInfo)EquipmentManager.Instance.QueryCommand(EquipmentId, "CameraStatus").Command;
            for (int i = 0; i < 100 && status.GetAudioInfo(2).OutUid != third.LogOnInfo.Uid; i++) Thread.Sleep(50);
            CameraAudioInfo audio = status.GetAudioInfo(2);
            // Stopped before the asserts, so the poll ends even if an assertion fails.
            camera.StopAudioStatus(second);
            Assert.Equal(CameraAudioResult.OK, audio.Result);
            Assert.Equal(AudioMode.In_Out, audio.AudioMode);
            Assert.Equal(OutStatus.On, audio.OutStatus);
            Assert.Equal(third.LogOnInfo.Uid, audio.OutUid);

            var image = (CameraImageComponent)EquipmentManager.Instance.QueryCommand(EquipmentId, "CameraImage").Command;
            // Fetches the snapshot over basic authentication, with the password encoded by
            // SecureStringConverter as HttpConnection expects.
            var connection = new HttpConnection("127.0.0.1", _port, null, 0, false, "admin", SecureStringConverter.Encode("pw"), false, HttpConnection.AuthenticationType.Basic);
            using (System.Drawing.Bitmap snapshot = image.GetCameraImage(connection, 2, false))
            {
                Assert.Equal(320, snapshot.Width);
            }
        }

        [Fact]
        public void NetworkMic_LogsOnSetsUpItsCamerasAudio_AndReportsTheDeviceStoppingAnswering()
        {
            const int micId = 7100, cameraId = 7012;
            // The mic check works under the logged-on user's permissions, so a user with the
            // "default" category is installed and then cleared in finally.
            var user = new LogOnUserInfo(1);
            user.EnableCategories.Add("default");
            PermissionController.Instance.LogOnUserInfo = user;
            _asdb.Served.GetMicLinkageInfoRemote += (int camId, ref NetworkMicModel link, bool isMic) =>
            {
                link = new NetworkMicModel { NetworkMicId = micId, LinkageCameraId = camId };
                return 0;
            };
            _asdb.Served.GetNetworkMicInfoRemote += (int id, ref EquipmentModel mic) =>
            {
                mic = new EquipmentModel { EquipmentId = id, EquipmentType = 5, IPAddress = "127.0.0.1", HttpPortNo = _port, EquipmentLoginId = "admin", EquipmentLoginPass = "pw" };
                // Gives the mic's CameraList an entry at key 1 whose id is the mic id plus one.
                mic.CameraList[1] = new CameraModel { CameraId = id + 1 };
                return 0;
            };
            var logged = new List<string>();
            // Records each network-error log as its contents plus the equipment id, so the timeout
            // can be checked as one string below.
            _asdb.Served.AddNetworkErrorLog2Remote += (time, contents, equipmentId, camId, summer, zone) => logged.Add(contents + " " + equipmentId);
            var events = new List<NetworkErrorEventArgs>();
            EventHandler<NetworkErrorEventArgs> onError = (sender, e) => events.Add(e);
            ErrorEventManager.Instance.NetworkError += onError;
            try
            {
                var mic = new Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicComponent(cameraId, true);
                Assert.True(mic.CheckNetworkMicLinkageCamera());
                Assert.True(mic.SendLogOnCgi());
                Assert.Equal("NetworkMic_Getuid_Cgi", _device.LogOnRequests.Single().Split('?')[0]);

                var control = new WebMediaActiveX();
                // Fills the control's audio settings from the mic's log-on result. The expected
                // values include the device port and the UDP port from that log-on.
                mic.SetNetworkMicCommon(control, mic.LogOnInfo.Uid);
                Assert.Equal(1, control.AudioMode);
                Assert.Equal(64, control.VoiceBitRate);
                Assert.Equal(_port, control.AudioHttpPort);
                Assert.Equal(mic.LogOnInfo.InPort, control.AudioUDPPort);
                Assert.Equal("http://127.0.0.1/cgi-bin/mcda?connect=start&protocol=rtp&UID=" + mic.LogOnInfo.Uid, control.RTPUrl);
                // No error event may be raised while the device is answering.
                Assert.Empty(events);

                // With the device stopped, the next log-on fails and is expected to raise exactly
                // one OutOfAudioReception event for the mic id and write one timeout log.
                _device.Stop();
                Assert.False(mic.SendLogOnCgi());
                Assert.Equal(NetworkErrorStatus.OutOfAudioReception, events.Single().NetworkErrorInfo);
                Assert.Equal(micId, events.Single().EquipmentId);
                Assert.Equal(new[] { "NW_LOG_COMMON_TIMEOUT_NG " + micId }, logged);
            }
            finally
            {
                // ErrorEventManager and PermissionController are singletons, so the handler and
                // the user are removed to keep them out of later tests.
                ErrorEventManager.Instance.NetworkError -= onError;
                PermissionController.Instance.LogOnUserInfo = null;
            }
        }

        [Fact]
        public void SdPlay_SeeksTheControlToTheDate_AndForcedStopStopsIt()
        {
            MultiSensorCameraComponent camera = LoadCamera();
            var play = (SDPlayComponent)EquipmentManager.Instance.QueryCommand(EquipmentId, "SDPlay").Command;
            IVideoActiveX control = EquipmentManager.Instance.NewVideoActiveX(EquipmentId, EquipmentId * 10 + 1, "", false);
            control.ChannelNo = 1;
            var controls = new[] { control };

            // The expected RTSPPlayStartDate below is this same date and time, formatted with
            // milliseconds.
            var date = new Lorvolin.Bus.Asx.FW.DateLib.AsDateTime(new DateTime(2026, 3, 1, 3, 0, 0), 540, false);
            Assert.True(play.GoToDate(controls, date, SdSearchStatus.Still, 1, 1, 0));
            var media = (WebMediaActiveX)control;
            Assert.Equal("2026/03/01 03:00:00:000", media.RTSPPlayStartDate);
            // The playback path names the codec, stream 1, SD card 1 and channel 1.
            Assert.Equal("/Storage/h264/stream_1/SD1/ch_1", media.RTSPPathName);
            Assert.StartsWith("http://127.0.0.1/cgi-bin/h264?connect=start&protocol=http&UID=0000000001", media.H264StartUrl);
            // Polls for up to 5 s until the played stream produces a frame.
            for (int i = 0; i < 100 && media.CurrentImage == null; i++) Thread.Sleep(50);
            Assert.NotNull(media.CurrentImage);

            var stop = (ForcedStopComponent)EquipmentManager.Instance.QueryCommand(EquipmentId, "ForcedStop").Command;
            // The forced stop should clear the control's image and leave channel 1's log-on UID
            // empty.
            Assert.True(stop.ForcedStop(controls, NetworkErrorStatus.LogOnNormal));
            Assert.Null(media.CurrentImage);
            Assert.Equal("", camera.EncoderChDictionary[1].LogOnInfo.Uid);
        }
}
}
