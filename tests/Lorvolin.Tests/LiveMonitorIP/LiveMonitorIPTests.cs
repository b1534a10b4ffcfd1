using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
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
        [Fact]
        public void StartOpensTheWindowAndItsWcfHostAnswersInitialize()
        {
            using (var session = new LiveMonitorSession())
            {
                object[] exclusion = session.WaitForCallback("ClCheckExclusionControlNtyEvent");
                Assert.NotNull(exclusion);
                Assert.Equal(ConstantManager.CallControls.START, ((ClCheckExclusionControlNtyData)exclusion[0]).callControl);
                Assert.False(session.Monitor.HasExited, "the live monitor window closed");
            }
        }

        [Fact]
        public void LiveStartShowsTheCameraAndImageInfoReLaysTheGrid()
        {
            using (var session = new LiveMonitorSession())
            {
                Assert.True(session.StartLive(0), "the camera's live log-on did not reach the device stand-in");
                Assert.StartsWith("MultiSensorCameraMpegJpeg_Getuid_Cgi?vcodec=jpeg", session.Device.LogOnRequests[0]);
                // Four areas (4A layout), one channel each.
                session.Server.SvImageInfoNty(session.ImageInfo(1, session.CameraIds));
                Assert.True(AsdbServiceHost.WaitFor(() => session.LogOnsOfChannel(4) > 0, 30), "the four-area layout did not start the fourth channel");
                // The four areas keep fetching frames from the password-protected camera.
                int frames = session.Device.Frames;
                Assert.True(AsdbServiceHost.WaitFor(() => session.Device.Frames >= frames + 20, 30), "the four areas got no frames");
                Assert.False(session.Monitor.HasExited, "the live monitor window closed");
            }
        }

        [Fact]
        public void SelectFrameNoticeWithAClickReportsTheAreaSelectionAsForced()
        {
            using (var session = new LiveMonitorSession(null, 20))
            {
                Assert.True(session.StartLive(0), "the camera's live log-on did not reach the device stand-in");
                // The main application turns on the selection frame's move with a click: the window clicks the area itself.
                session.Server.SvSelectFrameModeChangeNty(new SvSelectFrameModeChangeNtyData { areaMode = 0, selectArea = 0, move = true, isClickEvent = true });
                object[] select = session.WaitForCallback("ClAreaSelectNtyEvent");
                Assert.NotNull(select);
                Assert.True(((ClAreaSelectNtyData)select[0]).isForcedClickFunc);
            }
        }
    }
}
