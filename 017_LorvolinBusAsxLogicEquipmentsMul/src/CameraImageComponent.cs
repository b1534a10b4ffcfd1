/*
 * Fetches one channel's still image from a multi-sensor camera through a download CGI over a
 * connection the caller supplies, and returns it as a Bitmap. A null connection throws
 * ArgumentNullException, a WebException is logged and turned into a null result, and any other
 * exception reaches the caller.
 */
using System;
using System.Drawing;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;


namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Methon that get image from multi sensor camera
    /// </summary>
    public class CameraImageComponent : ICameraImage, FW.Common.ICommand
    {
        /// <summary>
        /// Gets an image of one channel from the camera.
        /// </summary>
        /// <param name="connection">Connection to the camera</param>
        /// <param name="ch">Channel number</param>
        /// <param name="privacyGuard">Privacy guard flag</param>
        /// <returns></returns>
        public Bitmap GetCameraImage(HttpConnection connection, int ch, bool privacyGuard)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraImageComponent.GetCameraImage()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                // The channel number goes out as given, with no encoder-channel lookup; the result
                // is cast to Bitmap, so a result of another type throws InvalidCastException.
                return (Bitmap)CgiSender.Instance.CallDlCgi(connection
                                                          , "MultiSensorCameraGetImage_Cgi"
                                                          , 1.0f
                                                          , 30000
                                                          , null
                                                          , new string[] { "640", ch.ToString() });
            }
            catch (WebException ex)
            {
                APLog.Print("MultiSensorCamera"
                  , APLog.LogLevel.INFO
                  , "CameraImageComponent.GetCameraImage() ★WebException ex=" + ex.Message);
                // A null return is how callers learn that the download failed over the network.
                return null;
            }
        }
    }
}
