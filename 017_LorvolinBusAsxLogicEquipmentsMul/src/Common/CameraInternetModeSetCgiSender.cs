/*
 * Opens an HTTP connection with the given host, proxy, credential, SSL and authentication
 * settings, then calls one named CGI to put a stream into internet mode. The outcome is reduced to
 * a bool. An OK status means success. Any other status, or a WebException, which is logged, means
 * failure.
 */
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのストリームをインターネットモード（HTTPでの配信）に設定するCGIの送信
    /// </summary>
    public static class CameraInternetModeSetCgiSender
    {
        /// <summary>CGI名</summary>
        public const string CGI_NAME = "Camera_InternetMode_Set_Cgi";

        /// <summary>
        /// 画像形式・ストリームのインターネットモードを設定する（機器が正常に応答した場合 true）
        /// </summary>
        public static bool SendCgi(string hostName, int httpPort, string userName, SecureString password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting,
            bool ssl, HttpConnection.AuthenticationType authentication)
        {
            var conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication);
            try
            {
                HttpStatusCode statusCode;
                // Arguments are passed in this order: the image format's enum name in lower case,
                // the stream type as its numeric value, then CgiSender.GetRandomValue.
                CgiSender.Instance.CallCgi(conn, CGI_NAME, out statusCode, imageFormat.ToString().ToLowerInvariant(),
                    ((int)streamType).ToString(), CgiSender.GetRandomValue);
                // A call that completes with any status other than 200 returns false without
                // logging.
                return statusCode == HttpStatusCode.OK;
            }
            catch (WebException ex)
            {
                // Only WebException is caught and logged here. Any other exception from CallCgi
                // reaches the caller.
                APLog.Print("CameraInternetModeSetCgiSender", APLog.LogLevel.Error, "SendCgi() " + hostName + " " + ex.Message);
                return false;
            }
        }
    }
}
