using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Tests.ASDBService;
using Lorvolin.Tests.LiveMonitorLib;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// The live monitor program started the README's way, with the ASDB service holding a four-channel multi-sensor
    /// camera that points at the device stand-in (with a user and password, as real cameras are), and a WCF client on 127.0.0.1 in the main application's place that
    /// records every callback it gets (name and arguments).
    /// </summary>
    public sealed class LiveMonitorSession : IDisposable
    {
        private static string ExePath => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../004_LorvolinBusAsxGuiLiveMonitorIP/bin/Debug/LiveMonitorIP.exe"));

        private readonly AsdbServiceHost _asdb;
        private readonly DuplexChannelFactory<IServer> _factory;
        private readonly List<KeyValuePair<string, object[]>> _callbacks = new List<KeyValuePair<string, object[]>>();

        public DeviceStandIn.Device Device { get; } = new DeviceStandIn.Device { Model = "MultiSensorCamera", Channels = 4, User = "admin", Password = "pw" };
        public Process Monitor { get; }
        public IServer Server { get; private set; }
        public int EquipmentId { get; }
        public int[] CameraIds { get; }

        /// <param name="registered">Runs once the camera is registered, before the program starts (e.g. to add its groups).</param>
        /// <param name="monitor">The monitor index the program is started with (20: the extraction audio live window).</param>
        public LiveMonitorSession(Action<LiveMonitorSession> registered = null, int monitor = 0)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Device.Start(port);
            new Thread(Device.Run) { IsBackground = true }.Start();
            _asdb = new AsdbServiceHost();

            var camera = new EquipmentModel { EquipmentName = "MS", CatalogName = "MultiSensorCamera", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = port, EquipmentLoginId = "admin", EquipmentLoginPass = "pw" };
            for (int ch = 1; ch <= 4; ch++)
            {
                camera.CameraList[ch] = new CameraModel { CameraName = "cam" + ch, ChannelId = ch, CatalogName = "MultiSensorCamera", VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = port, DispCatalogName = "MultiSensorCamera", CompressType = (int)CompressType.Jpeg, FrameRate = 5 };
            }
            // An earlier test's device on this port (ASDB refuses a second one at the same address and port).
            var equipments = new Collection<EquipmentModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipments);
            foreach (EquipmentModel stale in equipments.Where(e => e.IPAddress == "127.0.0.1" && e.HttpPortNo == port))
            {
                ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(stale);
            }
            if (ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref camera) != 0)
            {
                _asdb.Dispose();
                Device.Stop();
                throw new InvalidOperationException("the camera could not be registered in ASDB");
            }
            EquipmentId = camera.EquipmentId;
            var cameras = new Collection<CameraModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(EquipmentId, ref cameras);
            CameraIds = cameras.OrderBy(c => c.ChannelId).Select(c => c.CameraId).ToArray();
            registered?.Invoke(this);

            string url = WcfLiveIPTests.FreeTcpUrl("LiveMonitorIP");
            var start = new ProcessStartInfo("mono", "\"" + ExePath + "\" " + monitor + " 0 " + url) { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(ExePath) };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Monitor = Process.Start(start);
            _factory = new DuplexChannelFactory<IServer>(new InstanceContext(RecordingClient()),
                new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromSeconds(20) }, url);
            // The host opens on a task of the form's constructor: retry the connection until it listens.
            if (!AsdbServiceHost.WaitFor(() =>
            {
                try { Server = _factory.CreateChannel(); Server.Initialize(); return true; }
                catch (Exception) { return false; }
            }, 40))
            {
                Dispose();
                throw new TimeoutException("the live monitor's WCF host did not answer Initialize");
            }
        }

        /// <summary>A client whose every callback event records its call and answers the default (true for a check).</summary>
        private ClientImpl RecordingClient()
        {
            var client = new ClientImpl();
            foreach (var e in typeof(ClientImpl).GetEvents())
            {
                var invoke = e.EventHandlerType.GetMethod("Invoke");
                var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression record = Expression.Call(Expression.Constant(this), typeof(LiveMonitorSession).GetMethod(nameof(Record), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
                    Expression.Constant(e.Name), Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
                Expression answer = invoke.ReturnType == typeof(bool) ? Expression.Constant(true) : (Expression)Expression.Default(invoke.ReturnType);
                e.AddEventHandler(client, Expression.Lambda(e.EventHandlerType, Expression.Block(record, answer), parameters).Compile());
            }
            return client;
        }

        private void Record(string name, object[] args)
        {
            lock (_callbacks) _callbacks.Add(new KeyValuePair<string, object[]>(name, args));
        }

        /// <summary>The arguments of the first callback of that event name matching the condition, waiting up to the given seconds (null if none).</summary>
        public object[] WaitForCallback(string eventName, Func<object[], bool> match = null, int seconds = 20)
        {
            object[] found = null;
            AsdbServiceHost.WaitFor(() =>
            {
                lock (_callbacks) found = _callbacks.Where(c => c.Key == eventName && (match == null || match(c.Value))).Select(c => c.Value).FirstOrDefault();
                return found != null;
            }, seconds);
            return found;
        }

        /// <summary>The image-information notice for a layout, one camera of this equipment per area (0 for an empty area).</summary>
        public SvImageInfoNtyData ImageInfo(int areaMode, params int[] cameraIds)
        {
            var info = new SvImageInfoNtyData { areaMode = areaMode, selectArea = 0, area = Enumerable.Range(0, 64).Select(i => new ImageAreaInfoData()).ToArray() };
            for (int i = 0; i < cameraIds.Length; i++)
            {
                if (cameraIds[i] != 0) info.area[i] = new ImageAreaInfoData { equipmentID = EquipmentId, cameraID = cameraIds[i], type = "Live" };
            }
            return info;
        }

        /// <summary>Starts one camera (index 0–3) live in the single-area layout, as the main application does, and waits for its log-on at the device.</summary>
        public bool StartLive(int camera)
        {
            Server.SvImageInfoNty(ImageInfo(0, CameraIds[camera]));
            Server.SvLiveStartNty(SvLiveStartNtyData.LiveType.SingleType, new SvLiveStartNtyData { equipmentID = EquipmentId, cameraID = CameraIds[camera] });
            return AsdbServiceHost.WaitFor(() => LogOnsOfChannel(camera + 1) > 0, 30);
        }

        /// <summary>Log-on requests of each channel (1–4) the device stand-in received.</summary>
        public int LogOnsOfChannel(int ch)
        {
            return Device.LogOnRequests.Count(r => r.Contains("ch=" + ch));
        }

        /// <summary>Places the window as the main application does (0,0, 800x600).</summary>
        public static void PlaceWindow()
        {
            Xdo("search --name \"Live Monitor\" windowmap %@ windowmove %@ 0 0 windowsize %@ 800 600");
            Thread.Sleep(2000);
        }

        /// <summary>Runs xdotool (under the tests' Xvfb) with these arguments, e.g. "mousemove 400 300 click 3"; returns what it printed.</summary>
        public static string Xdo(string args)
        {
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            _factory.Abort();
            if (!Monitor.HasExited) Monitor.Kill();
            Monitor.WaitForExit();
            Monitor.Dispose();
            _asdb.Dispose();
            Device.Stop();
        }
    }
}
