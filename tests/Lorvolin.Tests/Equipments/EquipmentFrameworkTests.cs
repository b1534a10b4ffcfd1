using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Tests.Equipments
{
    /// <summary>
    /// The equipment framework's jobs, against the device stand-in (stubs/DeviceStandIn) on 127.0.0.1.
    /// The drivers are not in the build yet: a small component and two commands below play their part,
    /// registered through the equipment-type table as the drivers' classes are.
    /// </summary>
    public class EquipmentFrameworkTests : IDisposable
    {
        private const string Catalog = "StandInCamera";
        private static readonly object _serial = new object();

        private readonly DeviceStandIn.Device _device = new DeviceStandIn.Device { User = "admin", Password = "pw", Model = "SC-4", Channels = 4 };
        private readonly int _port = FreePort();
        private readonly Thread _thread;

        public EquipmentFrameworkTests()
        {
            Monitor.Enter(_serial);
            _device.Start(_port);
            _thread = new Thread(_device.Run) { IsBackground = true };
            _thread.Start();
            RegisterTestTypes();
        }

        public void Dispose()
        {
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

        /// <summary>The record as ASDB keeps it, registered the way EquipmentCollector (003) registers records.</summary>
        private EquipmentModel AddRecord(int id, string password)
        {
            var record = new EquipmentModel
            {
                EquipmentId = id, CatalogName = Catalog, VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = _port,
                EquipmentLoginId = "admin", EquipmentLoginPass = password, TimeZone = 540, TimeZoneArea = "Tokyo",
            };
            StandInEquipment.Records[id] = record;
            EquipmentManager.AddEquipmentKey(new EquipmentKey(record.EquipmentId, record.CatalogName, record.VersionNo,
                new TimeInfo(record.TimeZone, (byte)record.TimeZoneType, new DateTime?[10], new DateTime?[10], record.TimeZoneArea),
                new Collection<CameraKey>()));
            return record;
        }

        private static void RegisterTestTypes()
        {
            if (EquipmentManager.Instance.GetEquipmentType(Catalog, "1.0") != null) return;
            string ns = typeof(StandInEquipment).Namespace + ".";
            var doc = new XmlDocument();
            doc.LoadXml("<EquipmentType CatalogName='" + Catalog + "' Version='' Component='" + ns + "StandInEquipment, Lorvolin.Tests'>"
                + "<Info Key='IconType' Value='StandIn' />"
                + "<Command Name='CatalogInfo' Class='" + ns + "StandInCatalog, Lorvolin.Tests' />"
                + "<Command Name='Status' Class='" + ns + "StandInStatus, Lorvolin.Tests' /></EquipmentType>");
            EquipmentManager.Instance.EquipmentTypes.Add(new EquipmentType(doc.DocumentElement));

            string file = Path.Combine(Path.GetTempPath(), "CgiList.StandIn.xml");
            File.WriteAllText(file, "<CgiList><Cgi Name='StandIn_Status_Cgi' Query='ch={0}&amp;r={1}' Analyzer='" + ns
                + "StandInReplyAnalyzer, Lorvolin.Tests' /><Cgi Name='StandIn_Pt_Up_Cgi' Query='uid={0}' Analyzer='" + ns
                + "StandInReplyAnalyzer, Lorvolin.Tests' /><Cgi Name='StandIn_Getuid_Cgi' /></CgiList>");
            CgiSender.Instance.Load(file);
        }

        [Fact]
        public void Job1_RecordPointingAtTheDevice_YieldsAComponentThatLogsOnAndReadsCatalogAndStatus()
        {
            AddRecord(5001, "pw");
            EquipmentManager.Instance.Load();

            var equipment = (StandInEquipment)EquipmentManager.Instance.Equipments[5001];
            equipment.AfterLogOn(0);
            Assert.Equal("0000000001", equipment.Uid);
            Assert.Equal("StandIn", EquipmentManager.Instance.GetInfo(5001, "IconType"));

            var catalog = (ICatalogInfo)EquipmentManager.Instance.QueryCommand(5001, "CatalogInfo").Command;
            HdrInfoData hdr = catalog.GetHdrInfo(equipment.CreateHttpConnection(), Catalog, Catalog, Catalog, null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.Success, hdr.Result);
            Assert.Equal(4, hdr.Items.Count);
            Assert.Equal("SC-4", hdr.Items[3].CameraName);

            var status = ((IStatus)EquipmentManager.Instance.QueryCommand(5001, "Status").Command).AcquisitionRecorderInfo();
            Assert.Equal(StatusResultInfo.SuccessState, status.StatusResultInfo);
            Assert.Equal(1, status.LivePlay);
        }

        [Fact]
        public void Job2_QueryCommand_ReturnsTheCommandOfAKnownNameAndFailsForAnUnknownOne()
        {
            AddRecord(5002, "pw");
            EquipmentManager.Instance.Load();

            CommandInfo known = CommandManager.Instance.QueryCommand("Status", new QueryCommandParameter { EquipmentId = 5002 });
            Assert.Equal(CommandStatus.Success, known.CommandStatus);
            Assert.IsType<StandInStatus>(known.Command);
            Assert.Same(known.Command, EquipmentManager.Instance.QueryCommand(5002, "Status").Command);

            Assert.Equal(CommandStatus.NotFound, EquipmentManager.Instance.QueryCommand(5002, "CameraPanTilt").CommandStatus);
            Assert.Equal(CommandStatus.NotFound, EquipmentManager.Instance.QueryCommand(5999, "Status").CommandStatus);
            Assert.Null(EquipmentManager.Instance.QueryCommand(5002, "CameraPanTilt").Command);
        }

        [Fact]
        public void Job3_ErrorAndAuthenticationFailure_ComeBackAsTheErrorsAnalyzersAndCallersExpect()
        {
            var good = new HttpConnection("127.0.0.1", _port, null, 0, false, "admin", SecureStringConverter.Encode("pw"), false, HttpConnection.AuthenticationType.Basic);
            var bad = new HttpConnection("127.0.0.1", _port, null, 0, false, "admin", SecureStringConverter.Encode("nope"), false, HttpConnection.AuthenticationType.Basic);

            // The analyzer sees the authentication failure.
            var denied = (StandInReply)CgiSender.Instance.CallCgi(bad, "StandIn_Status_Cgi", "1", CgiSender.GetRandomValue);
            Assert.Equal(HttpStatusCode.Unauthorized, denied.Status);
            Assert.True(denied.AuthenticationErr);

            // A session the device does not know is answered with an error status.
            var expired = (StandInReply)CgiSender.Instance.CallCgi(good, "StandIn_Pt_Up_Cgi", "99");
            Assert.Equal(HttpStatusCode.Forbidden, expired.Status);
            Assert.False(expired.AuthenticationErr);

            // Control callers get error codes.
            int error = 0;
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("nope"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_AUTHENTICATION, error);

            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Decoder_ChangeScreen_Live_Cgi", new[] { "9" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_HTTP_STATUS, error);

            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_NONE, error);
        }

        [Fact]
        public void PermissionController_HandsOnTheCommandOnlyWithTheUsersCategory()
        {
            AddRecord(5004, "pw");
            EquipmentManager.Instance.Load();
            var param = new QueryCommandParameter { EquipmentId = 5004 };
            CommandInfo info;
            try
            {
                PermissionController.Instance.LogOnUserInfo = null;
                Assert.False(PermissionController.Instance.QueryCommand("Status", param, out info));
                Assert.Equal(CommandStatus.NoPermission, info.CommandStatus);

                var user = new LogOnUserInfo(1);
                user.EnableCategories.Add("default");
                PermissionController.Instance.LogOnUserInfo = user;
                Assert.True(PermissionController.Instance.QueryCommand("Status", param, out info));
                Assert.IsType<StandInStatus>(info.Command);
                Assert.True(PermissionController.Instance.QueryCommand("EquipmentInfo", null, out info));
                Assert.False(PermissionController.Instance.QueryCommand("CameraPanTilt", param, out info));
                Assert.False(PermissionController.Instance.QueryCommandCategory("control"));
            }
            finally
            {
                PermissionController.Instance.LogOnUserInfo = null;
            }
        }

        [Fact]
        public void ControlCgi_IsNotSentWhileTheHealthCheckIsNg_AndAnUnreachableDeviceIsAConnectionError()
        {
            int error = 0;
            ControlCgiSender.PostEquipmentCgi("127.0.0.1", _port, "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.NG, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_HEALTH_CHECK_NG, error);
            var status = (StandInReply)CgiSender.Instance.CallCgi(
                new HttpConnection("127.0.0.1", _port, null, 0, false, "admin", SecureStringConverter.Encode("pw"), false, HttpConnection.AuthenticationType.Basic),
                "StandIn_Status_Cgi", "1", "0");
            Assert.Contains("Commands=0", status.Text);

            ControlCgiSender.PostEquipmentCgi("127.0.0.1", FreePort(), "admin", SecureStringConverter.Encode("pw"), false, null, 0,
                HealthCheckStatus.Normal, "Pt_Up_Cgi_Camera4K2K", new[] { "0", "-4" }, false, HttpConnection.AuthenticationType.Basic, ref error);
            Assert.Equal(ControlCgiSender.ERROR_CONNECTION, error);
        }

        [Fact]
        public void ToAsDateTime_UsesTheEquipmentTimeZoneAndItsSummerTimeWindow()
        {
            var on = new DateTime?[10];
            var off = new DateTime?[10];
            on[0] = new DateTime(2026, 3, 29, 2, 0, 0);
            off[0] = new DateTime(2026, 10, 25, 3, 0, 0);
            EquipmentManager.AddEquipmentKey(new EquipmentKey(5003, Catalog, "1.0", new TimeInfo(60, 0, on, off, "Paris"), null));

            var summer = EquipmentManager.ToAsDateTime(5003, new DateTime(2026, 7, 1, 12, 0, 0));
            Assert.True(summer.Summertime);
            Assert.Equal(new DateTime(2026, 7, 1, 10, 0, 0), summer.Gmt);
            var winter = EquipmentManager.ToAsDateTime(5003, new DateTime(2026, 12, 1, 12, 0, 0));
            Assert.False(winter.Summertime);
            Assert.Equal(new DateTime(2026, 12, 1, 11, 0, 0), winter.Gmt);
        }
    }

    /// <summary>What an analyzer was handed.</summary>
    public class StandInReply
    {
        public HttpStatusCode Status;
        public bool AuthenticationErr;
        public string Text;
    }

    public class StandInReplyAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            return new StandInReply { Status = statusCode, AuthenticationErr = authenticationErr, Text = cgi };
        }
    }

    /// <summary>Plays a driver's component: reads its record, logs on with a session UID.</summary>
    public class StandInEquipment : IndependEquipment
    {
        public static readonly Dictionary<int, EquipmentModel> Records = new Dictionary<int, EquipmentModel>();

        public string Uid { get; private set; }

        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            base.Load(id, equipmentType, version);
            EquipmentModel record = Records[id];
            _hostName = record.IPAddress;
            _httpPort = record.HttpPortNo;
            _userName = record.EquipmentLoginId;
            _password = SecureStringConverter.Encode(record.EquipmentLoginPass);
        }

        public override void AfterLogOn(int mode)
        {
            string reply = (string)CgiSender.Instance.CallCgi(CreateHttpConnection(), "StandIn_Getuid_Cgi", CgiSender.GetRandomValue);
            foreach (string line in reply.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("UID=")) Uid = line.Substring(4);
            }
        }

        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult) { return null; }
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId) { }
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId) { }
    }

    public class StandInCatalog : ICatalogInfo, ICommand
    {
        public StandInCatalog(IEquipment equipment) { }

        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName,
            GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            var reply = (StandInReply)CgiSender.Instance.CallCgi(connection, "StandIn_Status_Cgi", "0", CgiSender.GetRandomValue);
            var values = Parse(reply.Text);
            var items = new Collection<HdrInfoItem>();
            for (short ch = 1; ch <= int.Parse(values["Channels"]); ch++)
            {
                items.Add(new HdrInfoItem(ch, dispCatalogName, baseCatalogName, catalogName, values["Model"]));
            }
            return new HdrInfoData(reply.Status == HttpStatusCode.OK ? CatalogInfoCallCgiResult.Success : CatalogInfoCallCgiResult.Error, items);
        }

        public SummerInfoData GetSummerInfo(HttpConnection connection) { return new SummerInfoData(CatalogInfoCallCgiResult.Success); }
        public TerminalInfoData GetTerminalInfo(HttpConnection connection) { return new TerminalInfoData(CatalogInfoCallCgiResult.Success); }
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection) { return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success); }
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac) { return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success); }
        public FailOverInfoData GetFailOverInfo(HttpConnection connection) { return new FailOverInfoData(CatalogInfoCallCgiResult.Success); }

        internal static Dictionary<string, string> Parse(string text)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            return values;
        }
    }

    public class StandInStatus : IStatus, ICommand
    {
        private readonly StandInEquipment _equipment;

        public StandInStatus(IEquipment equipment)
        {
            _equipment = (StandInEquipment)equipment;
        }

        public StatusInfoData AcquisitionRecorderInfo()
        {
            var reply = (StandInReply)CgiSender.Instance.CallCgi(_equipment.CreateHttpConnection(), "StandIn_Status_Cgi", "0", CgiSender.GetRandomValue);
            var values = StandInCatalog.Parse(reply.Text);
            return new StatusInfoData
            {
                StatusResultInfo = reply.Status == HttpStatusCode.OK ? StatusResultInfo.SuccessState : StatusResultInfo.ErrorState,
                LivePlay = values.ContainsKey("Sessions") && values["Sessions"] != "0" ? 1 : 0,
            };
        }

        public void NoticeRecorderInfo(StatusInfoData statusInfo) { }
        public int GetMaxCameraCount() { return 0; }
    }
}
