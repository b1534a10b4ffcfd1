/*
 * Sends the audio status CGI for one camera through the shared CgiSender and returns the
 * CameraAudioInfo that the reply was turned into. A WebException is converted into a result code
 * instead of propagating. The number stored under "errcode" in the exception's Data picks a
 * certificate or HTTPS refusal result, and anything else becomes Timeout. The CGI arguments are
 * the camera ID and a fresh value from CgiSender.GetRandomValue.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 音声設定状態取得ＣＧＩ送信クラス
    /// </summary>
    static public class AudioStatusCgiSender
    {
        /// <summary>
        ///　音声設定状態取得ＣＧＩ
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="connect">HTTP接続先の情報</param>
        /// <returns>音声情報</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // When CallCgi throws, this object is never replaced, so the catch block sets Result
            // on this freshly constructed instance and returns it.
            CameraAudioInfo cameraInfo = new CameraAudioInfo();
            try
            {
                APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "AudioStatusCgiSender.SendCgi()");

                string cgiName = "MultiSensorCamera_Status_Cgi";

                //音声設定状態取得CGI送信
                cameraInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(
                    connect,
                    cgiName,
                    new string[] { cameraId, CgiSender.GetRandomValue });

                return cameraInfo;
            }
            catch (WebException ex)
            {
                APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.ToString());

                if (ex.Data.Contains("errcode"))
                {
                    // The cast unboxes an int, and the codes are compared for equality, so a
                    // combined value such as 3 falls through to Timeout. Only WebException is
                    // caught; any other exception reaches the caller.
                    int errCode = (int)ex.Data["errcode"];
                    if (errCode == 1)
                    {
                        cameraInfo.Result = CameraAudioResult.CertificateErr;
                    }
                    else if (errCode == 2)
                    {
                        cameraInfo.Result = CameraAudioResult.CertificateErrExpDate;
                    }
                    else if (errCode == 4)
                    {
                        cameraInfo.Result = CameraAudioResult.CertificateErrNameMis;
                    }
                    else if (errCode == 16)
                    {
                        cameraInfo.Result = CameraAudioResult.HttpsConnectionRefused;
                    }
                    else
                    {
                        cameraInfo.Result = CameraAudioResult.Timeout;
                    }
                }
                else
                {
                    cameraInfo.Result = CameraAudioResult.Timeout;
                }
                return cameraInfo;
            }
        }
    }
}
