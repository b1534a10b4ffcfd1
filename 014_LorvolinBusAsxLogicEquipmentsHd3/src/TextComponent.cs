/*
 * Reads and writes the caption text of an HD300 recorder through CGI calls, for the frame
 * currently shown in a video ActiveX control. Both public methods check that the control belongs
 * to the wrapped recorder, and act only when the recorder's health check is not Unenable and it
 * has a Uid. They build the CGI timestamp from the control's frame date and frame number with
 * GetCgiTimef. Reading first asks the recorder for its play mode and fetches text only in one
 * mode. Writing sends the URL-encoded text without a mode check.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using TextCgiRet = Lorvolin.Bus.Asx.Logic.Equipments.Asr500.TextCgiRet;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using AxHDVIDEOLib;
    using System.Web;
    using System.Net;

    public class TextComponent : IText, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// Set once by the constructor. It supplies the host, proxy, SSL and Uid used for every CGI
        /// call, and the EquipmentId that each passed control must match.
        /// </summary>
        private ExistingRecorder _equipment;

        private const int REC_MODE_PAUSE = 5;                  // REC_MODE_PAUSE：(4:録画中 5:録画一時停止)

        public TextComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast requires an ExistingRecorder. Any other IEquipment throws
            // InvalidCastException here, not later.
            this._equipment = (ExistingRecorder)equipment;
        }

        public TextRet GetText(IVideoActiveX activeX, out string text)
        {
            APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "TextComponentHd300.GetText(IVideoActiveX activeX, out string text)");

            text = null;
            // Starts as CgiErr, so every path that does not reach a success or mode result reports
            // CgiErr. That includes an Unenable health state, an empty Uid, a null CGI result, a
            // missing timestamp or a WebException.
            TextRet ret = TextRet.CgiErr;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (this._equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            // When the recorder is disabled or has no Uid, no request is made and text stays null.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Unenable)
            {
                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    try
                    {
                        var httpConnection = new HttpConnection(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.ProxySetting,
                            this._equipment.SslFlag);
                        //現在再生モード取得
                        // --HD300PlayInfoGet_Cgi.cgi?uid=0500080061&wrappingFlag=false&--
                        TextCgiRet cgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(
                            httpConnection,
                            "HD300PlayInfoGet_Cgi",
                            this._equipment.Uid,
                            CgiSender.GetRandomValue);

                        if (cgiRet != null)
                        {
                            // 再生モードチェック
                            if (cgiRet.PlayMode == REC_MODE_PAUSE)
                            {
                                //字幕取得CGIを呼ぶ
                                var cgiTime = GetCgiTimef(activeX);

                                // cgiTimeの取得に失敗した時は、6月24日3時を示す値が来るため「null」または「空」でない時だけcgi発行する。
                                if (!string.IsNullOrEmpty(cgiTime))
                                {
                                    // ---なぜか、先頭ハイフンが2つ付く。--
                                    // --HD300GetText_Cgi.cgi?uid=0000080057&channo=1&recordNo=0300080057000000008&cgitime=1410221700&wrappingFlag=false&--
                                    cgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(
                                        httpConnection,
                                        "HD300GetText_Cgi",
                                        this._equipment.Uid,
                                        ((HDVideo)activeX.AxHost).ChannelNo.ToString(),
                                        ((AxHDVideo)activeX.AxHost).RecordNo,
                                        cgiTime,
                                        CgiSender.GetRandomValue);

                                    // Text receives whatever Text the result carries. This can be
                                    // null if the reply held "TEXT=" but no content before its
                                    // last CRLF.
                                    if (cgiRet != null)
                                    {
                                        text = cgiRet.Text;
                                        ret = TextRet.Success;
                                    }
                                }
                            }
                            else
                            {
                                ret = TextRet.NotPlayBackMode;
                            }
                        }
                    }
                    catch (WebException e)
                    {
                        // Network failures are logged and swallowed, so callers see CgiErr instead
                        // of an exception.
                        APLog.Print("Hd300", APLog.LogLevel.Warn, e.Message);
                    }
                }
            }
            return ret;
        }

        public TextRet SetText(IVideoActiveX activeX, string text)
        {
            APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "TextComponentHd300.SetText(IVideoActiveX activeX, string text)");

            // An empty or null text is sent as an empty value, not omitted.
            var installText = string.Empty;
            TextRet ret = TextRet.CgiErr;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (this._equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if (this._equipment.HealthCheckResult != HealthCheckStatus.Unenable)
            {
                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        // URL-encoding keeps spaces, ampersands and non-ASCII characters from
                        // breaking the query string that carries the value.
                        installText = HttpUtility.UrlEncode(text);
                    }

                    try
                    {
                        //字幕設定CGIを呼ぶ
                        var cgiTime = GetCgiTimef(activeX);

                        // cgiTimeの取得に失敗した時は、6月24日3時を示す値が来るため「null」または「空」でない時だけcgi発行する。
                        if (!string.IsNullOrEmpty(cgiTime))
                        {
                            // ---なぜか、先頭ハイフンが2つ付く。--
                            // --HD300SetText_Cgi.cgi?uid=0000080057&channo=1&recordNo=0300080057000000008&cgitime=1410221700&value=test&wrappingFlag=false&--
                            var httpConnection = new HttpConnection(
                                this._equipment.HostName,
                                this._equipment.HttpPort,
                                this._equipment.ProxyName,
                                this._equipment.ProxyPort,
                                this._equipment.ProxySetting,
                                this._equipment.SslFlag);
                            // The result of the set call is not inspected. Success means only that
                            // the request completed without a WebException.
                            CgiSender.Instance.CallCgi(
                                httpConnection,
                                "HD300SetText_Cgi",
                                this._equipment.Uid,
                                ((HDVideo)activeX.AxHost).ChannelNo.ToString(),
                                ((AxHDVideo)activeX.AxHost).RecordNo,
                                cgiTime,
                                installText,
                                CgiSender.GetRandomValue);
                            // Reached only after a non-empty timestamp. If GetCgiTimef fails, no
                            // request is made and the result stays CgiErr.
                            ret = TextRet.Success;
                        }
                    }
                    catch (WebException e)
                    {
                        APLog.Print("Hd300", APLog.LogLevel.Warn, e.Message);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds the CGI timestamp as yyMMddHHmmss from the local frame date, followed by the
        /// frame number. For example, 2014-10-22 17:00:00 with frame 3 gives "20141022170000",
        /// which trims to "141022170000" and then becomes "14102217000003". It returns null when
        /// the frame date is null or an ArgumentException occurs. Other exceptions, such as a
        /// failed cast of AxHost, propagate to the caller.
        /// </summary>
        private static string GetCgiTimef(IVideoActiveX activeX)
        {
            string ret = null;
            try
            {
                var hd300 = (HDVideo)activeX.AxHost;

                AsDateTime recordTime = hd300.FrameDate;
                int framNo = ((AxHDVideo)hd300).FrameNo;

                if (recordTime != null)
                {
                    ret = String.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", recordTime.LocalTime.Year, recordTime.LocalTime.Month, recordTime.LocalTime.Day, recordTime.LocalTime.Hour, recordTime.LocalTime.Minute, recordTime.LocalTime.Second);
                    // Dropping the first two characters cuts the four-digit year down to two
                    // digits.
                    ret = ret.Remove(0, 2);
                    // The "00" format pads to at least two digits. A frame number of 100 or more
                    // adds three or more characters, which lengthens the timestamp.
                    ret += framNo.ToString("00", null); // フレーム番号を足す
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, ex.Message);
                // The catch resets the result to null so that both callers skip their CGI request.
                ret = null;
            }

            return ret;
        }
    }
}
