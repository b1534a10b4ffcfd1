/*
 * Two stream-setting CGIs share one send-and-check routine. Each public sender builds its own
 * HttpConnection from the caller's settings and formats its arguments as strings.
 * CameraStreamCgi.Send then calls the CGI and turns the result into a bool. A 200 response gives
 * true. Any other status, or a logged WebException, gives false.
 */
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのストリームのマルチキャスト自動送信を開始するCGIの送信
    /// </summary>
    public static class CameraAutoStartCgiSender
    {
        /// <summary>CGI名</summary>
        public const string CGI_NAME = "Camera_AutoStart_Cgi";

        /// <summary>自動送信を設定する（機器が正常に応答した場合 true）</summary>
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            bool ssl, HttpConnection.AuthenticationType authentication)
        {
            // The auto-start arguments are the lower-cased image format name, the numeric stream
            // type and the random value, in that order.
            return CameraStreamCgi.Send(new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication),
                CGI_NAME, imageFormat.ToString().ToLowerInvariant(), ((int)streamType).ToString(), CgiSender.GetRandomValue);
        }
    }

    /// <summary>
    /// カメラのストリームのモード（優先度、ビットレート、解像度、画質、フレームレート）を変えるCGIの送信
    /// </summary>
    public static class CameraChangeStreamModeCgiSender
    {
        /// <summary>CGI名</summary>
        public const string CGI_NAME = "Camera_ChangeStreamMode_Cgi";

        /// <summary>ストリームモードを設定する（機器が正常に応答した場合 true）</summary>
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            int priority, int bitrate, int resolution, string quality, int frameRate, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            // The nine arguments keep this order: format, stream, priority, bitrate, resolution,
            // quality, frame rate, then the random value. Every value except quality goes through
            // ToString(), so the number 3000 is sent as "3000".
            return CameraStreamCgi.Send(new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication),
                CGI_NAME, imageFormat.ToString().ToLowerInvariant(), ((int)streamType).ToString(), priority.ToString(), bitrate.ToString(),
                resolution.ToString(), quality, frameRate.ToString(), CgiSender.GetRandomValue);
        }
    }

    /// <summary>
    /// Shared by both senders so that the status check and the exception handling stay identical
    /// for each stream CGI.
    /// </summary>
    internal static class CameraStreamCgi
    {
        /// <summary>
        /// Any status other than OK returns false without logging. Only WebException is caught.
        /// </summary>
        internal static bool Send(HttpConnection conn, string cgiName, params string[] args)
        {
            try
            {
                HttpStatusCode statusCode;
                CgiSender.Instance.CallCgi(conn, cgiName, out statusCode, args);
                return statusCode == HttpStatusCode.OK;
            }
            catch (WebException ex)
            {
                // The CGI name is used as the log category, so failures appear under the CGI that
                // was being sent.
                APLog.Print(cgiName, APLog.LogLevel.Error, "SendCgi() " + ex.Message);
                return false;
            }
        }
    }
}
