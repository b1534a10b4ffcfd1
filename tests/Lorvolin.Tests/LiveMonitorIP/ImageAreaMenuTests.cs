using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Tests.ASDBService;
using Xunit;
using static Lorvolin.Tests.LiveMonitorIP.LiveMonitorSession;

namespace Lorvolin.Tests.LiveMonitorIP
{
    /// <summary>
    /// The image area's right-click menu on a live area of the device stand-in's camera, clicked as a person would
    /// (xdotool under Xvfb, the window placed at 0,0 800x600 as the main application places it), and the main
    /// application's notifications for the same actions.
    /// </summary>
    public class ImageAreaMenuTests
    {
        // The menu opens at the right-click point (100,100); its items are 22 pixels high, submenus open at x 400.
        private const int MenuStillPicture = 0, MenuElectronicZoom = 2, MenuStreamControl = 3, MenuDownload = 4;

        [Fact]
        public void MenuSavesZoomsRestartsTheStreamAsksForADownloadAndClosesTheArea()
        {
            using (var session = new LiveMonitorSession())
            {
                Assert.True(session.StartLive(0), "the live did not start");
                session.Server.SvAreaRefleshNty(true);
                session.Server.SvSetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType.Normal);
                Thread.Sleep(1000);
                PlaceWindow();

                // Download: the request goes to the client with the area's camera.
                ClickMenu(MenuDownload);
                Assert.NotNull(session.WaitForCallback("ClDownloadNtyEvent", a => ((ClDownloadNtyData)a[0]).cameraID == session.CameraIds[0]));

                // Still picture saved to a file at 1x: the frame with its caption.
                using (Bitmap still = SaveStill(session))
                {
                    Assert.Equal(new Size(320, 240), still.Size);
                    Assert.True(BrightPixels(still) > 0, "the 1x still lacks the frame's caption");
                }
                // Electronic zoom x2: the control shows the middle of the frame, without the caption at its top left.
                ClickMenu(MenuElectronicZoom, 1);
                using (Bitmap still = SaveStill(session))
                {
                    Assert.Equal(new Size(320, 240), still.Size);
                    Assert.Equal(0, BrightPixels(still));
                }
                // Stream 1 (the camera's JPEG stream): the live restarts, logging on to the camera again.
                int logOns = session.LogOnsOfChannel(1);
                ClickMenu(MenuStreamControl, 0);
                Assert.True(AsdbServiceHost.WaitFor(() => session.LogOnsOfChannel(1) > logOns, 20), "the stream choice did not restart the live");

                // Close (the main application's area clear): the area's video stops.
                session.Server.SvAreaClearNty(new SvAreaClearNtyData { area = 0 });
                Thread.Sleep(2000);
                int frames = session.Device.Frames;
                Thread.Sleep(2000);
                Assert.Equal(frames, session.Device.Frames);
                Assert.False(session.Monitor.HasExited, "the live monitor window closed");
            }
        }

        private static int ItemY(int item)
        {
            return 112 + 22 * item;
        }

        /// <summary>Right-clicks the image and clicks the menu item (and the submenu's item, from 0).</summary>
        private static void ClickMenu(int item, int subItem = -1)
        {
            Xdo("mousemove 100 100 click 3");
            Thread.Sleep(1000);
            Xdo("mousemove 150 " + ItemY(item) + " click 1");
            Thread.Sleep(1000);
            if (subItem >= 0)
            {
                Xdo("mousemove 450 " + (ItemY(item) + 2 + 22 * subItem));
                Thread.Sleep(300);
                Xdo("click 1");
                Thread.Sleep(1000);
            }
        }

        /// <summary>The menu's still-picture save; the save dialog is given a file name and accepted.</summary>
        private static Bitmap SaveStill(LiveMonitorSession session)
        {
            string file = Path.Combine(Path.GetTempPath(), "still-" + Guid.NewGuid().ToString("N") + ".jpg");
            ClickMenu(MenuStillPicture);
            Thread.Sleep(2000);
            // The keyboard goes to the dialog, whose file name box has the focus; then its Save button (at its bottom right).
            Xdo("search --onlyvisible --name \"^Save As$\" windowfocus");
            Xdo("key ctrl+a");
            Xdo("type --delay 20 " + file);
            string[] geometry = Xdo("search --onlyvisible --name \"^Save As$\" getwindowgeometry --shell").Split('\n');
            Func<string, int> value = key => int.Parse(geometry.First(l => l.StartsWith(key + "=")).Substring(key.Length + 1));
            // A first click may only close the file name box's completion list (the path typed matches files).
            for (int i = 0; i < 3 && !File.Exists(file); i++)
            {
                Xdo("mousemove " + (value("X") + value("WIDTH") - 42) + " " + (value("Y") + value("HEIGHT") - 47) + " click 1");
                AsdbServiceHost.WaitFor(() => File.Exists(file), 3);
            }
            Assert.True(AsdbServiceHost.WaitFor(() => File.Exists(file) && new FileInfo(file).Length > 0, 10), "the still picture was not saved");
            Thread.Sleep(500);
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        private static int BrightPixels(Bitmap image)
        {
            return Enumerable.Range(0, image.Width * image.Height).Count(i => image.GetPixel(i % image.Width, i / image.Width).GetBrightness() > 0.7f);
        }
    }
}
