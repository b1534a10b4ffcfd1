/*
 * Carries out the HD300 log-on and log-off exchanges. AcquireRecorderUId first sends a start CGI.
 * If the reply asks for authentication, it sends the user name and password encoded with the
 * returned key. Once log-on succeeds it stores the UID and sends a frame-count and timestamp CGI.
 * ReleaseRecorderUId sends the logout CGI for a UID. Both connect without SSL and log their
 * elapsed milliseconds; a WebException becomes a result code or a log entry, while other
 * exceptions pass to the caller.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 {
    using System;
    using System.Net;
    using System.Security;
    using System.Text;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>XXXCGI送信クラス</summary>
    public static class RecorderLogOnCgiSender {
        /// <summary>
        /// Fixed block length for crypt: the input is copied into 32 zero-padded bytes, and the
        /// output is always 64 hex characters.
        /// </summary>
        private const int CRYPTSIZ = 32;

        //// <summary>機器UIDと取得結果を取得する</summary>
        //// <param name="hostName">機器IPアドレス</param>
        //// <param name="httpPort">ポート番号</param>
        //// <param name="userName">ユーザID</param>
        //// <param name="recorderPass">パスワード</param>
        //// <param name="proxySetting">PROXYの有無</param>
        //// <param name="proxyName">PROXYのIPアドレス</param>
        //// <param name="proxyPort">PROXYのポート番号</param>
        //// <param name="maxCameraCount">生成するイメージ枠数（MAX_CHANNEL_NUM）</param>
        //// <param name="recorderUId">機器UID</param>
        //// <remarks>CGIの戻り値を使用して機器UIDを取得する</remarks>
        public static LogOnResult AcquireRecorderUId(string hostName,
                                                            int httpPort,
                                                            string userName,
                                                            SecureString recorderPass,
                                                            bool proxySetting,
                                                            string proxyName,
                                                            int proxyPort,
                                                            int maxCameraCount,
                                                            ref string recorderUId) {
            //TimetickCountは24.9日後に0に戻る隠し仕様がある
            int timeMeasurement = System.Environment.TickCount;
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");

            //戻り値（ユーザ認証の有無、暗号化するキー、機器UID
            RecorderLogOnInfoData retAnalyzerData = new RecorderLogOnInfoData();
            // Cleared first so the caller sees an empty UID unless log-on succeeds; the UID is
            // assigned before the frame-count check, so an invalid maxCameraCount throws with the
            // UID already set.
            recorderUId = string.Empty;

            try {
                //HTTP通信を行うための情報を取得
                HttpConnection httpCon = new HttpConnection(hostName,
                                                            httpPort,
                                                            proxyName,
                                                            proxyPort,
                                                            proxySetting,
                                                            false);

                //HD300のCGIを送信する（ユーザ認証有無、暗号化するキー）
                retAnalyzerData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(httpCon, "HD300_Start_Cgi", CgiSender.GetRandomValue);

                //ユーザ認証情報を取得した場合は、ユーザ認証処理を行う
                if(retAnalyzerData != null) {
                    // Without a key request, the start reply itself carries the UID and the
                    // result, so the login CGI is skipped.
                    if (retAnalyzerData.AttestationFlg == true) {
                        //HD300のCGIを送信する（ユーザ認証）
                        retAnalyzerData = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(httpCon,
                                                            "HD300_Login_Cgi",
                                                            crypt(retAnalyzerData.KeyCode, userName),
                                                            crypt(retAnalyzerData.KeyCode, recorderPass),
                                                            retAnalyzerData.KeyCode,
                                                            CgiSender.GetRandomValue);
                    }

                    //認証成功で機器UIDを取得した場合は、イメージ枠数を指定する
                    if (retAnalyzerData != null && retAnalyzerData.LoginResult == LogOnResult.LoginSucceed) {
                        recorderUId = retAnalyzerData.RecUID;

                        string framesize;
                        //生成するイメージ枠数（MAX_CHANNEL_NUM）
                        switch (maxCameraCount) {
                        case 9:
                            framesize = "90";
                            break;
                        case 16:
                            framesize = "160";
                            break;
                        default:
                            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() 例外処理Start");
                            throw new ArgumentException("HD300最大カメラ登録数が9CHと16CHではない値が渡されました。");
                        }

                        //年月日時分秒 + "00"
                        DateTime datetime = DateTime.Now;
                        // Local time as yyMMddHHmmss followed by "00": the four-digit year loses
                        // its first two digits and Hour runs from 0 to 23, giving 14 characters.
                        string framein = datetime.Year.ToString("00", null).Remove(0, 2) +
                                         datetime.Month.ToString("00", null) +
                                         datetime.Day.ToString("00", null) +
                                         datetime.Hour.ToString("00", null) +
                                         datetime.Minute.ToString("00", null) +
                                         datetime.Second.ToString("00", null) + "00";

                        //HD300のCGIを送信する（イメージ枠数）
                        CgiSender.Instance.CallCgi(httpCon,
                                                    "HD300_Screen_Cgi",
                                                    framesize, retAnalyzerData.RecUID, framein, CgiSender.GetRandomValue);

                    }
                }
            }
            catch(WebException ex) {
                // The elapsed time comes from the TickCount difference; the send failure becomes
                // FailTCPConnect instead of an exception.
                timeMeasurement = System.Environment.TickCount - timeMeasurement;
                APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300 " + ex.Message);
                APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300 ★TimeOut AcquireRecorderUId Time=" + timeMeasurement);
                return LogOnResult.FailTCPConnect;
            }

            timeMeasurement = System.Environment.TickCount - timeMeasurement;
            APLog.Print("Hd300",  APLog.LogLevel.Trace, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + timeMeasurement);

            if (retAnalyzerData == null) {
                return LogOnResult.FailTCPConnect;
            }

            // Either LoginSucceed or the failure the analyzer reported, which is FailUnknown by
            // default.
            return retAnalyzerData.LoginResult;
        }

        //// <summary>CGIの戻り値を使用して機器UIDを解放する</summary>
        //// <param name="hostName">機器IPアドレス</param>
        //// <param name="httpPort">ポート番号</param>
        //// <param name="proxySetting">PROXYの有無</param>
        //// <param name="proxyName">PROXYのIPアドレス</param>
        //// <param name="proxyPort">PROXYのポート番号</param>
        //// <param name="recorderUId">機器UID</param>
        /// <remarks>CGIの戻り値を使用して機器UIDを解放する</remarks>
        public static void ReleaseRecorderUId(string hostName,
                                            int httpPort,
                                            bool proxySetting,
                                            string proxyName,
                                            int proxyPort,
                                            string recorderUId) {
            //TimetickCountは24.9日後に0に戻る隠し仕様がある
            int timeMeasurement = System.Environment.TickCount;
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");

            try {
                // A WebException here is logged and swallowed, so log-off never reports a failure
                // to the caller.
                HttpConnection httpCon = new HttpConnection(hostName,
                                                            httpPort,
                                                            proxyName,
                                                            proxyPort,
                                                            proxySetting,
                                                            false);

                //IIS側をもちいてHDEに通知するCgi
                CgiSender.Instance.CallCgi(httpCon, "HD300_Logout_Cgi", recorderUId, CgiSender.GetRandomValue);

            }
            catch(WebException ex) {
                //TCPｺﾈｸｼｮﾝまで行かなかった場合など
                timeMeasurement = System.Environment.TickCount - timeMeasurement;
                APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300 " + ex.Message);
                APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300 ★TimeOut ReleaseRecorderUId Time=" + timeMeasurement);
            }

            timeMeasurement = System.Environment.TickCount - timeMeasurement;
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + timeMeasurement);
        }

        /// <summary>
        /// Encodes codeWord as a 64-character lowercase hex string. Each of the 32 zero-padded
        /// bytes is first XORed with the previous output byte, then passed through b = (b ^ c) - c
        /// for every key character c in order, wrapping modulo 256. With key "B" (0x42) and word
        /// "A", byte 0 is 0x41 ^ 0x42 = 0x03, and subtracting 0x42 wraps to 0xC1. Byte 1 is 0 ^
        /// 0xC1 ^ 0x42 = 0x83, minus 0x42 gives 0x41, so the text starts c141.
        /// </summary>
        private static string crypt(string codeKey, string codeWord) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiSender.crypt()");
            byte[] bin = new byte[CRYPTSIZ];
            byte[] buff = new byte[CRYPTSIZ];
            // ASCII encoding turns non-ASCII characters into '?'; a word longer than 32 bytes
            // makes Array.Copy throw ArgumentException.
            byte[] cg = UTF8Encoding.ASCII.GetBytes(codeWord);
            Array.Copy(cg, buff, cg.Length);
            cg.Initialize();
            StringBuilder str = new StringBuilder();

            for (int i = 0; i < CRYPTSIZ; i++) {
                byte bWork = buff[i];
                if (0 != i) {
                    bWork ^= bin[i - 1];
                }
                for (int k = 0; k < codeKey.Length; k++) {
                    // Each key character is encoded on its own, so a character outside ASCII
                    // contributes the '?' byte, 0x3F.
                    cg = UTF8Encoding.ASCII.GetBytes(codeKey.Substring(k, 1));
                    byte cT = cg[0];
                    bWork = (byte)((bWork ^ cT) - cT);
                }
                bin[i] = bWork;
                str.Append(string.Format(null, "{0:x2}", bin[i]));
            }

            return str.ToString();
        }

        private static string crypt(string codeKey, SecureString secureCodeWord) {
            // Converts the SecureString to a plain string and reuses the string overload.
            string codeWord = SecureStringConverter.Decode(secureCodeWord);

            return crypt(codeKey, codeWord);
        }

    }
}
