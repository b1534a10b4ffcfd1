/*
 * Turns the text reply of the mic's logon CGI into a LogOnInfo holding the UID, the outcome and
 * the audio delivery settings. LogOnCgiRetAnalyzer.Analyze starts from a LogOnInfo whose Result is
 * NG and reads the reply as key=value lines. It fills only the fields whose keys appear and parse.
 * The two enums give the outcomes and delivery modes that MicComponent later branches on.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// ログイン結果を表す列挙体
    /// </summary>
    /// <remarks></remarks>
    public enum LogOnResult : int {
        /// <summary>
        /// Zero value of the enum; a new LogOnInfo starts at NG instead, and Analyze never produces
        /// this value.
        /// </summary>
        NoOperation = 0,
        /// <summary>
        /// OK
        /// </summary>
        /// <remarks></remarks>
        Ok,
        /// <summary>
        /// ログイン可能人数オーバー
        /// </summary>
        /// <remarks></remarks>
        UserExcess,
        /// <summary>
        /// ログイン可能ユーザー数を超えるUIDがその他のUIDに上書きされた
        /// </summary>
        /// <remarks></remarks>
        UserAttestationError,
        /// <summary>
        /// Timeout
        /// </summary>
        /// <remarks></remarks>
        Timeout,
        /// <summary>
        /// NG
        /// </summary>
        /// <remarks></remarks>
        NG,
        /// <summary>
        /// 認証エラー(AXM-4393対策)
        /// </summary>
        /// <remarks></remarks>
        AuthenticationErr,
        /// <summary>
        /// 証明書エラー
        /// </summary>
        /// <remarks></remarks>
        CertificateErr,
        /// <summary>
        /// 証明書エラー（有効期限切れ）
        /// </summary>
        /// <remarks></remarks>
        CertificateErrExpiredDate,
        /// <summary>
        /// 証明書エラー（名前不一致）
        /// </summary>
        /// <remarks></remarks>
        CertificateErrNameMismatch,
        /// <summary>
        /// HTTPS要求の拒否
        /// </summary>
        /// <remarks></remarks>
        HttpsConnectionRefused
    }

    /// <summary>
    /// 配信モードを表す列挙体
    /// </summary>
    /// <remarks></remarks>
    public enum Delivery : int {
        /// <summary>
        /// Value left in LogOnInfo.Delivery when the reply has no parseable Delivery line; it
        /// matches no case of MicComponent's delivery switch, so no audio port is set for it.
        /// </summary>
        NoOperation = 0,
        /// <summary>
        /// マルチキャスト送信
        /// </summary>
        /// <remarks></remarks>
        Multicast = 1,
        /// <summary>
        /// 自動ユニキャスト送信
        /// </summary>
        /// <remarks></remarks>
        AutoUnicast = 2,
        /// <summary>
        /// 手動ユニキャスト送信
        /// </summary>
        /// <remarks></remarks>
        ManualUnicast = 3
    }
    /// <summary>
    /// マイク接続時の情報（ログオンCGIの応答）
    /// </summary>
    public class LogOnInfo
    {
        /// <summary>ユーザID</summary>
        public string Uid { get; set; } = string.Empty;

        /// <summary>ログオン結果</summary>
        public LogOnResult Result { get; set; } = LogOnResult.NG;

        /// <summary>配信モード</summary>
        public Delivery Delivery { get; set; }

        /// <summary>マルチキャストアドレス</summary>
        public string MulticastAddress { get; set; } = string.Empty;

        /// <summary>マルチキャストポート番号</summary>
        public int MulticastPort { get; set; }

        /// <summary>ユニキャスト受信ポート番号</summary>
        public int InPort { get; set; }

        /// <summary>音声ビットレート（kbps）</summary>
        public int Bitrate { get; set; }
    }

    /// <summary>
    /// ログオンCGI（NetworkMic_Getuid_Cgi）の応答解析：key=value 行から LogOnInfo を作る
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>応答文を解析する</summary>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Result starts as NG, so the early return for a bad status or empty body, and any
            // reply with neither a UID nor Result=UserExcess, reports NG.
            LogOnInfo info = new LogOnInfo();
            // An authentication failure is reported before status or body are looked at, and
            // nothing is parsed.
            if (authenticationErr)
            {
                info.Result = LogOnResult.AuthenticationErr;
                return info;
            }
            if (statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return info;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Splitting on both CR and LF with empty entries removed handles CRLF and LF line
            // endings alike.
            foreach (string line in cgi.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                // eq > 0 skips lines with no '=' and lines that start with it; keys and values are
                // trimmed, and a repeated key keeps its last value. Example: the line 'UID = ab12'
                // stores ab12 under UID.
                if (eq > 0) values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            string value;
            // A non-empty UID means success and takes precedence, so Result=UserExcess is only
            // checked when no UID came back.
            if (values.TryGetValue("UID", out value) && value.Length > 0)
            {
                info.Uid = value;
                info.Result = LogOnResult.Ok;
            }
            else if (values.TryGetValue("Result", out value) && value == "UserExcess")
            {
                info.Result = LogOnResult.UserExcess;
            }
            int number;
            // The number is cast as is: Delivery=2 gives AutoUnicast, while a number with no
            // declared member is stored unchanged.
            if (values.TryGetValue("Delivery", out value) && int.TryParse(value, out number)) info.Delivery = (Delivery)number;
            if (values.TryGetValue("MulticastAddress", out value)) info.MulticastAddress = value;
            // Ports and bitrate that are missing or not integers stay 0; they are read whatever
            // the Result, so a failed logon can still carry them.
            if (values.TryGetValue("MulticastPort", out value) && int.TryParse(value, out number)) info.MulticastPort = number;
            if (values.TryGetValue("InPort", out value) && int.TryParse(value, out number)) info.InPort = number;
            if (values.TryGetValue("Bitrate", out value) && int.TryParse(value, out number)) info.Bitrate = number;
            return info;
        }
    }
}
