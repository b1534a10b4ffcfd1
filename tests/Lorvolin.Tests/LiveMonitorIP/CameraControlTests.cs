using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Tests.ASDBService;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// Camera control in the live monitor (004): the main application's pan/tilt, zoom and preset notices reach the
    /// multi-sensor camera (the device stand-in) as its control CGI, for the channel shown in the area.
    /// </summary>
    public class CameraControlTests
    {
        [Fact]
        public void PanTiltZoomAndPresetNoticesReachTheCameraAsItsCgi()
        {
            using (var session = new LiveMonitorSession())
            {
                Assert.True(session.StartLive(1), "the camera's live log-on did not reach the device stand-in");

                // Pan/tilt and zoom act on the selected area's camera (channel 2: the last argument).
                session.Server.SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType.Type_Up, new SvCamPantiltNtyData { areaMode = 0, selectArea = 0 });
                Assert.True(AsdbServiceHost.WaitFor(() => session.Device.LastCommand("Pt_Up_Cgi_Multisensor") == "p1=0&p2=-4&p3=2", 20), "pan/tilt up did not reach the camera");
                session.Server.SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType.Type_Stop, new SvCamPantiltNtyData { areaMode = 0, selectArea = 0 });

                session.Server.SvCamZoomNty(SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_PLUS, new SvCamZoomNtyData { areaMode = 0, selectArea = 0 });
                Assert.True(AsdbServiceHost.WaitFor(() => session.Device.LastCommand("Zoom_Tele_Cgi_CapabilityCamera") == "p1=up&p2=2", 20), "zoom plus did not reach the camera");
                session.Server.SvCamZoomNty(SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_MINUS, new SvCamZoomNtyData { areaMode = 0, selectArea = 0 });
                Assert.True(AsdbServiceHost.WaitFor(() => session.Device.LastCommand("Zoom_Wide_Cgi_CapabilityCamera") == "p1=down&p2=2", 20), "zoom minus did not reach the camera");
                session.Server.SvCamZoomNty(SvCamZoomNtyData.ZoomType.SV_CAM_ZOOM_END, new SvCamZoomNtyData { areaMode = 0, selectArea = 0 });

                // Preset linkage names the equipment and channel itself.
                session.Server.SvPresetLinkageNty(new SvPresetLinkageNtyData { equipmentID = session.EquipmentId, cameraCh = 2, ptzPreset = 3 });
                Assert.True(AsdbServiceHost.WaitFor(() => session.Device.LastCommand("Preset_Set_Cgi_Multisensor") == "p1=3&p2=2", 20), "the preset did not reach the camera");
                Assert.False(session.Monitor.HasExited, "the live monitor window closed");
            }
        }
    }
}
