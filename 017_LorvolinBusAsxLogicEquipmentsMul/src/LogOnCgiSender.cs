/*
 * Sends the camera logon CGI that matches the requested image format and stream type and returns
 * the LogOnInfo produced from the reply. SendCgi builds an HttpConnection from its arguments and
 * picks one of three CGI names by format, adding a retry suffix through CheckRetry when asked. It
 * passes that name to CgiSender.CallCgi with three arguments: a codec string chosen by stream
 * type, a random value and the encoder channel. For JPEG it also applies a resolution check to the
 * reply. A WebException becomes a result code in the returned object, while an ArgumentException
 * for an unsupported format or stream type reaches the caller. No state is kept between calls.
 */
using System;
using System.Threading;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 「LogOn」CGI送信クラス
    /// </summary>
    static public class LogOnCgiSender
    {
        /// <summary>
        /// Codec argument values: the switches below pair Multi3, Multi4 and Multi5 with the _2, _3
        /// and _4 forms, and Single1 and Multi2 share the unsuffixed form.
        /// </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        private const string VCODEC_H264_1 = "h264";
        private const string VCODEC_H264_2 = "h264_2";
        private const string VCODEC_MPEG4_3 = "mpeg-4_3";
        private const string VCODEC_MPEG4_4 = "mpeg-4_4";
        private const string VCODEC_H264_3 = "h264_3";
        private const string VCODEC_H264_4 = "h264_4";
        // @Add IPSDBセッションタイム #16222 2020/11/18
        private const string VCODEC_H265_1 = "h265";
        private const string VCODEC_H265_2 = "h265_2";
        private const string VCODEC_H265_3 = "h265_3";
        private const string VCODEC_H265_4 = "h265_4";
        // @End
        private const string VCODEC_JPEG = "jpeg";
        /// <summary>
        /// Same text as VCODEC_MPEG4_1; the MPEG-4 switch sends this constant for Single1 and
        /// Multi2.
        /// </summary>
        private const string VCODEC_MPEG4 = "mpeg-4"; // @Add IPSDBセッションタイム #16222 2020/11/18

        /// <summary>
        /// 画像形式が「MPEG-4」と「JPEG」の「LogOn」CGI名
        /// </summary>
        private const string CGI_NAME_MPEG_OR_JPEG = "MultiSensorCameraMpegJpeg_Getuid_Cgi";
        /// <summary>
        /// 画像形式が「MPEG-4」と「H.264」の「LogOn」CGI名
        /// </summary>
        private const string CGI_NAME_MPEG_OR_H264 = "MultiSensorCameraMpegH264_Getuid_Cgi";
        // @Add IPSDBセッションタイム #16222 2020/11/18
        private const string CGI_NAME_MPEG_OR_H265 = "MultiSensorCameraMpegH265_Getuid_Cgi";
        // @End
        private const string RETRY_CGI_NAME = "_Retry";

        /// <summary>
        /// リトライの状態を表す列挙型を定義します。
        /// </summary>
        public enum RetryState
        {
            /// <summary>リトライ中を表すフラグです。</summary>
            DuringRetry = 0,
            /// <summary>リトライ中では無いことを表すフラグです。</summary>
            NotRetry = 1,
        }

        /// <summary>
        /// カメラログオンCGI送信
        /// </summary>
        /// <param name="retry">リトライの状態を指定します。</param>
        /// <param name="hostName">サーバホスト名</param>
        /// <param name="httpPort">サーバHTTPポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="cameraImageFormat">配信動作種別</param>
        /// <param name="cameraResolution">解像度</param>
        /// <param name="streamType">ストリームタイプ</param>
        /// <param name="proxySetting">プロキシフラグ</param>
        /// <param name="proxyName">プロキシ名</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="audioSetting">音声設定</param>
        /// <param name="ssl">HTTPS フラグ</param>
        /// <param name="authentication">認証方式</param>
        /// <param name="encoderChannel">エンコーダチャンネル番号</param>
        /// <returns>送信結果</returns>
        public static LogOnInfo SendCgi(RetryState retry, string hostName, int httpPort, string userName, SecureString password, CompressType cameraImageFormat, ResolutionType cameraResolution,
                                        StreamType streamType, int encoderChannel, string proxyName, int proxyPort, bool proxySetting, bool audioSetting, bool ssl, global::Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType authentication)
        {
            // Positional callers must follow the signature order: retry, host, port, user,
            // password, format, resolution, stream type, encoder channel, proxy name, proxy port,
            // proxy flag, audio flag, SSL flag and authentication type. Several neighbours share a
            // type, so swapped ints or bools still compile.
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "LogOnCgiSender.AcquireCameraUId()");
            // Starts with Result NG from the LogOnInfo constructor, and this is the object the
            // catch block updates when a call throws before any reply is assigned.
            LogOnInfo cameraInfo = new LogOnInfo();

            string cgiName = string.Empty;
            try
            {
                // A new connection is built on every call from the given proxy, credential, SSL
                // and authentication settings, and nothing is reused between logons.
                HttpConnection connect = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication);

                // JPEG always uses the MPEG/JPEG CGI name and ignores streamType, so any stream
                // type is accepted here; this is also the only branch that reads cameraResolution.
                if (cameraImageFormat == CompressType.Jpeg)
                {
                    //「LogOn」CGI送信(カメラ画像形式がJPEGの場合)

                    cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);

                    // The result is cast to LogOnInfo, so a reply turned into another type throws
                    // InvalidCastException, while a null result is passed through to the caller.
                    cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_JPEG, CgiSender.GetRandomValue, encoderChannel.ToString() });

                    //馬力判定処理(画像サイズ：XGA以下かどうか)
                    if (cameraInfo != null)
                    {
                        // Of the listed capture modes, only Mode13 changes anything: with Mode13
                        // and a requested qxga_image the logon is marked ResolutionError. The
                        // other listed modes, and any mode not listed, keep the reply's result.
                        if (cameraInfo.ImageCaptureMode == ImageCapture.Mode3)
                        {
                        }
                        else if (cameraInfo.ImageCaptureMode == ImageCapture.Mode13)
                        {
                            if (cameraResolution == ResolutionType.qxga_image)
                            {
                                cameraInfo.Result = LogOnResult.ResolutionError;
                            }
                        }
                        else if (cameraInfo.ImageCaptureMode == ImageCapture.Mode2)
                        {
                        }
                        else if (cameraInfo.ImageCaptureMode == ImageCapture.Mode8m_15)
                        {
                        }
                        else if (cameraInfo.ImageCaptureMode == ImageCapture.Mode2M_R16_9)
                        {
                        }
                    }
                }
                else if (cameraImageFormat == CompressType.Mpeg4)
                {
                    // Stream type picks the codec suffix: Single1 and Multi2 both send "mpeg-4",
                    // Multi3 sends "mpeg-4_2", Multi4 sends "mpeg-4_3" and Multi5 sends
                    // "mpeg-4_4". All of them use the MPEG/H.264 CGI name.
                    switch (streamType)
                    {
                        case StreamType.Single1:
                            //「LogOn」CGI送信(カメラ画像形式が[MPEG-4])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_MPEG4, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi2:
                            //「LogOn」CGI送信(カメラ画像形式が[MPEG-4])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_MPEG4, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi3:
                            //「LogOn」CGI送信(カメラ画像形式が[MPEG-4])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_MPEG4_2, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi4:
                            //「LogOn」CGI送信(カメラ画像形式が[MPEG-4])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_MPEG4_3, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi5:
                            //「LogOn」CGI送信(カメラ画像形式が[MPEG-4])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_MPEG4_4, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        default:
                            // This ArgumentException is not a WebException, so it escapes the
                            // catch below and reaches the caller. Its text is "cameraImageFormat"
                            // here as well, where a stream type outside Single1 to Multi5 is the
                            // cause.
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else if (cameraImageFormat == CompressType.H264)
                {
                    // H.264 shares the MPEG-4 CGI name and follows the same stream mapping with
                    // h264 strings; for example, Multi4 sends "h264_3".
                    switch (streamType)
                    {
                        case StreamType.Single1:
                            //「LogOn」CGI送信(カメラ画像形式が[H.264])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H264_1, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi2:
                            //「LogOn」CGI送信(カメラ画像形式が[H.264])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H264_1, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi3:
                            //「LogOn」CGI送信(カメラ画像形式が[H.264])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H264_2, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi4:
                            //「LogOn」CGI送信(カメラ画像形式が[H.264])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H264_3, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        case StreamType.Multi5:
                            //「LogOn」CGI送信(カメラ画像形式が[H.264])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H264_4, CgiSender.GetRandomValue, encoderChannel.ToString() });
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                    // @Add IPSDBセッションタイム #16222 2020/11/18
                }
                else if (cameraImageFormat == CompressType.H265)
                {
                    // H.265 has its own CGI name but the same stream mapping; for example, Multi3
                    // sends "h265_2". The channel text from string.Format("{0}", ...) matches what
                    // ToString gives in the other branches.
                    switch (streamType)
                    {
                        case StreamType.Single1:
                            //「LogOn」CGI送信(カメラ画像形式が[H.265])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H265_1, CgiSender.GetRandomValue, string.Format("{0}", encoderChannel) });
                            break;
                        case StreamType.Multi2:
                            //「LogOn」CGI送信(カメラ画像形式が[H.265])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H265_1, CgiSender.GetRandomValue, string.Format("{0}", encoderChannel) });
                            break;
                        case StreamType.Multi3:
                            //「LogOn」CGI送信(カメラ画像形式が[H.265])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H265_2, CgiSender.GetRandomValue, string.Format("{0}", encoderChannel) });
                            break;
                        case StreamType.Multi4:
                            //「LogOn」CGI送信(カメラ画像形式が[H.265])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H265_3, CgiSender.GetRandomValue, string.Format("{0}", encoderChannel) });
                            break;
                        case StreamType.Multi5:
                            //「LogOn」CGI送信(カメラ画像形式が[H.265])

                            cgiName = CheckRetry(CGI_NAME_MPEG_OR_H265, retry);

                            cameraInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connect, cgiName, new string[] { VCODEC_H265_4, CgiSender.GetRandomValue, string.Format("{0}", encoderChannel) });
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                    // @End
                }
                else
                {
                    // Any other CompressType is rejected before anything is sent.
                    throw new ArgumentException("cameraImageFormat");
                }

                return cameraInfo;
            }
            catch (WebException e)
            {
                APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + e.Message);

                // cameraInfo here is still the object created at entry, because the call that
                // threw never completed its assignment.
                if (cameraInfo != null)
                {
                    if (e.Data.Contains("errcode"))
                    {
                        // The codes 1, 2, 4 and 16 select certificate or HTTPS refusal results and
                        // are compared for equality, so any other code, or no code at all, reports
                        // Timeout.
                        int errCode = (int)e.Data["errcode"];
                        if (errCode == 1)
                        {
                            cameraInfo.Result = LogOnResult.CertificateErr;
                        }
                        else if (errCode == 2)
                        {
                            cameraInfo.Result = LogOnResult.CertificateErrExpiredDate;
                        }
                        else if (errCode == 4)
                        {
                            cameraInfo.Result = LogOnResult.CertificateErrNameMismatch;
                        }
                        else if (errCode == 16)
                        {
                            cameraInfo.Result = LogOnResult.HttpsConnectionRefused;
                        }
                        else
                        {
                            cameraInfo.Result = LogOnResult.Timeout;
                        }
                    }
                    else
                    {
                        cameraInfo.Result = LogOnResult.Timeout;
                    }
                }
                // After a WebException the returned LogOnInfo differs from a freshly cleared one
                // only in Result, so Uid and the other fields keep their defaults.
                return cameraInfo;
            }
        }

        /// <summary>
        /// リトライの状態により指定する文字列を変更します。
        /// </summary>
        /// <param name="cgiName">CGI名</param>
        /// <param name="retry">リトライの状態</param>
        /// <returns>CGI名</returns>
        private static string CheckRetry(string cgiName, RetryState retry)
        {
            string cgiNameStr = cgiName;
            // DuringRetry has the value 0, so a default RetryState counts as a retry. For example,
            // CGI_NAME_MPEG_OR_H264 then becomes "MultiSensorCameraMpegH264_Getuid_Cgi_Retry",
            // while NotRetry returns the name unchanged.
            if (retry.Equals(RetryState.DuringRetry))
            {
                cgiNameStr += RETRY_CGI_NAME;
            }
            return cgiNameStr;
        }
    }
}
