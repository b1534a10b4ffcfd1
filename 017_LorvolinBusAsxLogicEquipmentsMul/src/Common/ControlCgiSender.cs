/*
 * Sends control CGIs through CgiSender and reports the outcome as an error code written back
 * through ref. Every public overload funnels into the args-array PostEquipmentCgiRet. That method
 * skips sending while the health check is NG and maps the HTTP status to 0, 5 or 6. It turns
 * string responses into key/value dictionaries. A WebException becomes 7 or a certificate/HTTPS
 * code through ToErrorCode. A non-OK status still returns the parsed response, so callers must
 * check errorCode.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器制御CGIの送信。結果をエラーコードで返す（0 正常、1～4 証明書・HTTPS、5 以降は下の定数）。
    /// </summary>
    public static class ControlCgiSender
    {
        /// <summary>
        /// Used as the log category for every message from this class.
        /// </summary>
        private const string TRACE_FILE_NAME = "ControlCgiSender";

        /// <summary>正常</summary>
        public const int ERROR_NONE = 0;
        /// <summary>証明書エラー</summary>
        public const int ERROR_CERTIFICATE = 1;
        /// <summary>証明書の期限切れ</summary>
        public const int ERROR_CERTIFICATE_EXPIRED_DATE = 2;
        /// <summary>証明書の名前不一致</summary>
        public const int ERROR_CERTIFICATE_NAME_MISMATCH = 3;
        /// <summary>HTTPS通信エラー</summary>
        public const int ERROR_HTTPS_CONNECTION_REFUSED = 4;
        /// <summary>認証エラー（HTTP 401）</summary>
        public const int ERROR_AUTHENTICATION = 5;
        /// <summary>機器がエラーを応答（HTTP 200 以外）</summary>
        public const int ERROR_HTTP_STATUS = 6;
        /// <summary>機器に接続できない</summary>
        public const int ERROR_CONNECTION = 7;
        /// <summary>ヘルスチェック異常中のため送信しない</summary>
        public const int ERROR_HEALTH_CHECK_NG = 8;

        /// <summary>
        /// 制御CGIを送信する
        /// </summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckResult,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, ref int errorCode)
        {
            // The parsed response is discarded. Only errorCode tells the caller what happened.
            PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort,
                healthCheckResult, cgiName, args, ssl, authentication, ref errorCode);
        }

        /// <summary>
        /// セッションUIDを付けて制御CGIを送信する（UIDは引数の先頭：CGI対応表の Query の {0}）
        /// </summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckResult,
            string cgiName, string uid, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, ref int errorCode)
        {
            // The UID is placed at index 0, ahead of the caller's arguments. Args {"a","b"} become
            // {uid,"a","b"}. A null args array throws at Length.
            var uidArgs = new string[args.Length + 1];
            uidArgs[0] = uid;
            args.CopyTo(uidArgs, 1);
            PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort,
                healthCheckResult, cgiName, uidArgs, ssl, authentication, ref errorCode);
        }

        /// <summary>
        /// パラメータなしの制御CGIを送信し、応答を解析エンジンで解析した結果を返す（送信できない場合null）
        /// </summary>
        public static dynamic PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckResult,
            string cgiName, bool ssl, HttpConnection.AuthenticationType authentication, ref int errorCode)
        {
            // An empty array, not null, is passed, so the CGI is called with no arguments.
            return PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort,
                healthCheckResult, cgiName, new string[0], ssl, authentication, ref errorCode);
        }

        /// <summary>
        /// 制御CGIを送信し、応答を解析エンジンで解析した結果を返す（送信できない場合null）。
        /// 解析エンジンのないCGIは、応答の「キー=値」の行を辞書にして返す。
        /// </summary>
        public static dynamic PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckResult,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, ref int errorCode)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Debug, "ControlCgiSender.PostEquipmentCgiRet() " + cgiName);
            // While the health check is NG, no connection is made and the method returns null with
            // code 8.
            if (healthCheckResult == HealthCheckStatus.NG)
            {
                errorCode = ERROR_HEALTH_CHECK_NG;
                return null;
            }
            var conn = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password, ssl, authentication);
            try
            {
                HttpStatusCode statusCode;
                object result = CgiSender.Instance.CallCgi(conn, cgiName, out statusCode, args);
                // 200 maps to 0 and 401 maps to 5. Any other status maps to 6, even though the
                // response is still returned below.
                errorCode = statusCode == HttpStatusCode.OK ? ERROR_NONE
                    : statusCode == HttpStatusCode.Unauthorized ? ERROR_AUTHENTICATION : ERROR_HTTP_STATUS;
                string text = result as string;
                // Non-string results are returned unchanged. Only a string response is converted
                // to a dictionary.
                return text == null ? result : ToDictionary(text);
            }
            catch (WebException ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "ControlCgiSender.PostEquipmentCgiRet() " + cgiName + " " + ex.Message);
                errorCode = ToErrorCode(ex);
                return null;
            }
        }

        /// <summary>
        /// Splits on CR and LF, ignoring blank lines. Only the first '=' separates, so
        /// "mode=1\r\nname=a=b" gives mode→"1" and name→"a=b". Lines with no '=', or starting with
        /// '=', are skipped. A repeated key keeps its last value.
        /// </summary>
        private static Dictionary<string, string> ToDictionary(string text)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
            return values;
        }

        /// <summary>
        /// 送信例外の証明書エラーフラグ（errcode：1, 2, 4, 16）をエラーコードにする
        /// </summary>
        private static int ToErrorCode(WebException ex)
        {
            // A WebException without an "errcode" entry is treated as a failure to reach the
            // device.
            if (!ex.Data.Contains("errcode"))
            {
                return ERROR_CONNECTION;
            }
            // The entry is unboxed as int, so the value must be stored as an int. Any code other
            // than the three certificate codes maps to the HTTPS error.
            switch ((int)ex.Data["errcode"])
            {
                case CgiSender.ERRCODE_CERTIFICATE: return ERROR_CERTIFICATE;
                case CgiSender.ERRCODE_EXPIRED_DATE: return ERROR_CERTIFICATE_EXPIRED_DATE;
                case CgiSender.ERRCODE_NAME_MISMATCH: return ERROR_CERTIFICATE_NAME_MISMATCH;
                default: return ERROR_HTTPS_CONNECTION_REFUSED;
            }
        }
    }
}
