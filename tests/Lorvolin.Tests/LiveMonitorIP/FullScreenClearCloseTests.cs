using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Tests.ASDBService;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// The live monitor's full screen, clearing and closing by the main application's notices, and a camera's error
    /// reaching the main application.
    /// </summary>
    public class FullScreenClearCloseTests
    {
        /// <summary>The first camera's live video in a one-area layout; waits for its log-on at the device.</summary>
        private static void Live(LiveMonitorSession session)
        {
            int logOns = session.LogOnsOfChannel(1);
            session.Server.SvImageInfoNty(session.ImageInfo(0, session.CameraIds[0]));
            session.Server.SvAreaRefleshNty(true);
            Assert.True(AsdbServiceHost.WaitFor(() => session.LogOnsOfChannel(1) > logOns, 30), "the camera's live log-on did not reach the device stand-in");
        }

        /// <summary>Sends the notice and waits until the device receives the stream's stop.</summary>
        private static void AssertStreamStops(LiveMonitorSession session, System.Action notice)
        {
            Live(session);
            string before = session.Device.LastCommand("jpeg");
            notice();
            Assert.True(AsdbServiceHost.WaitFor(() => session.Device.LastCommand("jpeg") != before, 15), "the stream was not stopped at the device");
            Assert.StartsWith("connect=stop", session.Device.LastCommand("jpeg"));
        }

        [Fact]
        public void FullScreenNoticeSetsTheMenuWhoseClickTellsTheClient()
        {
            using (var session = new LiveMonitorSession())
            {
                Live(session);
                // The main application put the window in full screen: the menu item is checked, so its click leaves it.
                // (The right-click opens the area's menu at the pointer; "All Screen" is its seventh item.)
                session.Server.SvFullScreenNty(1);
                LiveMonitorSession.PlaceWindow();
                LiveMonitorSession.Xdo("mousemove 400 300 click 3 sleep 1 mousemove 470 444 click 1");
                Assert.NotNull(session.WaitForCallback("ClFullScreenNtyEvent", args => !((ClFullScreenNtyData)args[0]).fullScreenFlg));
                session.Server.SvFullScreenNty(0);
                LiveMonitorSession.PlaceWindow();
                LiveMonitorSession.Xdo("mousemove 400 300 click 3 sleep 1 mousemove 470 444 click 1");
                Assert.NotNull(session.WaitForCallback("ClFullScreenNtyEvent", args => ((ClFullScreenNtyData)args[0]).fullScreenFlg));
            }
        }

        [Fact]
        public void ClearNoticesStopTheStreamsAndTheCloseNoticeEndsTheProcess()
        {
            using (var session = new LiveMonitorSession())
            {
                AssertStreamStops(session, () => session.Server.SvImageAreaClearNty());
                AssertStreamStops(session, () => session.Server.SvAreaClearNty(new SvAreaClearNtyData { area = 0 }));
                AssertStreamStops(session, () => session.Server.SvStopAllAreaNty(0, true));
                Assert.True(session.Monitor.WaitForExit(15000), "the live monitor did not end");
            }
        }

        [Fact]
        public void CameraErrorReachesTheClientAsNetworkError()
        {
            using (var session = new LiveMonitorSession())
            {
                Live(session);
                // The camera goes off the network: its frames and keep-alive (every 30 s) fail.
                session.Device.Stop();
                object[] notice = session.WaitForCallback("ClNetworkErrorNtyEvent", null, 45);
                Assert.NotNull(notice);
                var data = (ClNetworkErrorNtyData)notice[0];
                Assert.Equal(new[] { session.EquipmentId, session.CameraIds[0], (int)NetworkErrorStatus.ActivexError },
                    new[] { data.equipmentID, data.cameraId, data.networkErrorInfo });
                Assert.Equal(ClNetworkErrorNtyData.NetworkErrorType.Normal, notice[1]);
            }
        }
    }
}
