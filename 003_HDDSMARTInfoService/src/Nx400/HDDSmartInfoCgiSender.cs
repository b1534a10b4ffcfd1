/*
 * Talks to a recorder over CGI in two steps: AcquireRecorderCSID gets a session ID, which the
 * caller then passes as the only argument to the SMART-info and recording-info requests. Every
 * request goes through Send, which posts the named CGI with Basic authentication and turns the
 * library's error code into an HDDSmartResult. The parsed response comes back as an object that
 * each Acquire method casts to the type it expects. The two analyzer classes build those types
 * from CSV text and return null for anything they cannot parse; a request that otherwise succeeded
 * then reports DataErr.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security;
using HDDSMARTInfoService;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nx400
{
    /// <summary>
    /// NX レコーダ（Ver3.1 以降）の HDD SMART 情報 CGI の送信（CGI 対応表 aplxml\CgiList.xml の HDDSmart_*）。
    /// アカウント認証で得たセッション（CSID）を付けて、SMART 情報（CSV）と録画期間情報（CSV）を取得する。
    /// </summary>
    public static class HDDSmartInfoCgiSender
    {
        /// <summary>アカウント認証確認 API（応答 CSID=…）</summary>
        public const string ACCOUNT_CGI = "HDDSmart_Account_Cgi";
        /// <summary>HDD SMART 情報取得（CSV：HDD,ID,Item,Value）</summary>
        public const string SMART_INFO_CGI = "HDDSmart_Info_Cgi";
        /// <summary>録画期間情報取得（CSV：Disk,Size,Remaining,RecordingStart,RecordingEnd,ActualStart,ActualEnd）</summary>
        public const string RECORDING_INFO_CGI = "HDDSmart_RecordingInfo_Cgi";

        /// <summary>
        /// アカウント認証確認 API：セッション ID（CSID）を取得する
        /// </summary>
        /// <param name="certificateError">証明書エラー（0:なし、1～4）</param>
        public static HDDSmartResult AcquireRecorderCSID(string ipAddress, int port, string userId, SecureString password, bool proxySetting,
            string proxyAddress, int proxyPort, bool ssl, out string csid, out int certificateError)
        {
            // csid is assigned only on success, so every failure path leaves it empty.
            csid = string.Empty;
            var values = Send(ipAddress, port, userId, password, proxySetting, proxyAddress, proxyPort, ssl, ACCOUNT_CGI, new string[0], out HDDSmartResult result, out certificateError) as Dictionary<string, string>;
            if (result != HDDSmartResult.Ok)
            {
                return result;
            }
            string value;
            // The response must be a string dictionary holding a non-empty CSID entry. Anything
            // else, including a response of another type, gives DataErr even though the request
            // itself succeeded.
            if (values == null || !values.TryGetValue("CSID", out value) || value.Length == 0)
            {
                return HDDSmartResult.DataErr;
            }
            csid = value;
            return HDDSmartResult.Ok;
        }

        /// <summary>
        /// HDD SMART 情報（HDD 番号毎の項目一覧）を取得する
        /// </summary>
        public static HDDSmartResult AcquireHDDSmartInfoCSV(string ipAddress, int port, string userId, SecureString password, bool proxySetting,
            string proxyAddress, int proxyPort, bool ssl, string csid, out Dictionary<int, List<HDDSmartInfoCGIData>> hddSmartInfoCgiDataDic)
        {
            // The certificate detail from Send is discarded here; only the mapped result reaches
            // the caller.
            hddSmartInfoCgiDataDic = Send(ipAddress, port, userId, password, proxySetting, proxyAddress, proxyPort, ssl, SMART_INFO_CGI, new[] { csid }, out HDDSmartResult result, out int certificateError) as Dictionary<int, List<HDDSmartInfoCGIData>>;
            // A successful request whose body could not be parsed (null) becomes DataErr; a
            // transport or HTTP error is returned unchanged.
            return result == HDDSmartResult.Ok && hddSmartInfoCgiDataDic == null ? HDDSmartResult.DataErr : result;
        }

        /// <summary>
        /// 録画期間情報（ディスク毎）を取得する
        /// </summary>
        public static HDDSmartResult AcquireHDDSmartInfoRecordingInfo(string ipAddress, int port, string userId, SecureString password, bool proxySetting,
            string proxyAddress, int proxyPort, bool ssl, string csid, out List<HDDRecordingInfoData> hddRecordingInfoDataList)
        {
            hddRecordingInfoDataList = Send(ipAddress, port, userId, password, proxySetting, proxyAddress, proxyPort, ssl, RECORDING_INFO_CGI, new[] { csid }, out HDDSmartResult result, out int certificateError) as List<HDDRecordingInfoData>;
            // Same rule as the SMART request: an Ok result with a null list becomes DataErr.
            return result == HDDSmartResult.Ok && hddRecordingInfoDataList == null ? HDDSmartResult.DataErr : result;
        }

        private static object Send(string ipAddress, int port, string userId, SecureString password, bool proxySetting, string proxyAddress, int proxyPort,
            bool ssl, string cgiName, string[] args, out HDDSmartResult result, out int certificateError)
        {
            int errorCode = ControlCgiSender.ERROR_NONE;
            object ret = ControlCgiSender.PostEquipmentCgiRet(ipAddress, port, userId, password, proxySetting, proxyAddress, proxyPort,
                HealthCheckStatus.Normal, cgiName, args, ssl, HttpConnection.AuthenticationType.Basic, ref errorCode);
            // certificateError carries the raw code only when it lies in the library's
            // certificate/HTTPS range; otherwise it is 0.
            certificateError = errorCode >= ControlCgiSender.ERROR_CERTIFICATE && errorCode <= ControlCgiSender.ERROR_HTTPS_CONNECTION_REFUSED ? errorCode : 0;
            switch (errorCode)
            {
                case ControlCgiSender.ERROR_NONE: result = HDDSmartResult.Ok; break;
                case ControlCgiSender.ERROR_AUTHENTICATION: result = HDDSmartResult.AuthenticationErr; break;
                case ControlCgiSender.ERROR_HTTP_STATUS: result = HDDSmartResult.HttpErr; break;
                case ControlCgiSender.ERROR_CONNECTION: result = HDDSmartResult.ConnectionErr; break;
                // Every other code, including those in the certificate range, maps to
                // CertificateErr.
                default: result = HDDSmartResult.CertificateErr; break;
            }
            return ret;
        }

        /// <summary>CSV の行（空行を除く、見出し行を除く）の列</summary>
        internal static IEnumerable<string[]> CsvRows(string text)
        {
            // Splitting on both '\r' and '\n' and removing empty entries handles CRLF and LF
            // bodies alike and drops blank lines. Starting the loop at 1 skips the header, so a
            // header plus two data lines yields two rows.
            string[] lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < lines.Length; i++)
            {
                // Columns are split on every comma with no quote handling, so a comma inside a
                // value shifts all later columns.
                yield return lines[i].Split(',');
            }
        }
    }

    /// <summary>
    /// HDD SMART 情報の1項目（ID と値は "0x…" の16進、値は "0x0000001A(26)" の形）
    /// </summary>
    [Serializable]
    public class HDDSmartInfoCGIData
    {
        /// <summary>SMART ID（Item、Model、RAID Error Count の行は空）</summary>
        public string ID { get; set; }
        /// <summary>項目名</summary>
        public string ItemName { get; set; }
        /// <summary>値</summary>
        public string ItemValue { get; set; }
    }

    /// <summary>
    /// 録画期間情報（ディスク1台分）
    /// </summary>
    [Serializable]
    public class HDDRecordingInfoData
    {
        /// <summary>
        /// First CSV column, kept as text.
        /// </summary>
        public string DiskName { get; set; }
        /// <summary>容量（GB）</summary>
        public int DiskSize { get; set; }
        /// <summary>残容量（GB）</summary>
        public int RemainingCapacity { get; set; }
        /// <summary>
        /// The four times come from columns 3 to 6 in this order. ParseExact without an offset
        /// leaves their Kind as Unspecified.
        /// </summary>
        public DateTime RecordingStartTime { get; set; }
        public DateTime RecordingEndTime { get; set; }
        public DateTime ActualRecordingStartTime { get; set; }
        public DateTime ActualRecordingEndTime { get; set; }
    }

    /// <summary>
    /// HDDSmart_Info_Cgi の応答解析：CSV（HDD,ID,Item,Value）を HDD 番号毎の項目一覧にする（解析できない場合 null）
    /// </summary>
    public class HDDSmartInfoCsvAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            if (statusCode != HttpStatusCode.OK)
            {
                return null;
            }
            var result = new Dictionary<int, List<HDDSmartInfoCGIData>>();
            foreach (string[] row in HDDSmartInfoCgiSender.CsvRows(cgi))
            {
                int hdd;
                // One short row or one non-numeric HDD number rejects the whole response. Columns
                // after the fourth are ignored.
                if (row.Length < 4 || !int.TryParse(row[0], out hdd))
                {
                    return null;
                }
                // Groups rows by HDD number and keeps response order within each group: rows for
                // HDD 1, 1 and 2 give key 1 with two items and key 2 with one. A header-only body
                // yields an empty dictionary, which counts as success.
                if (!result.ContainsKey(hdd))
                {
                    result[hdd] = new List<HDDSmartInfoCGIData>();
                }
                result[hdd].Add(new HDDSmartInfoCGIData { ID = row[1], ItemName = row[2], ItemValue = row[3] });
            }
            return result;
        }
    }

    /// <summary>
    /// HDDSmart_RecordingInfo_Cgi の応答解析：CSV をディスク毎の録画期間情報にする（時刻 yyyy/MM/dd HH:mm:ss、解析できない場合 null）
    /// </summary>
    public class HDDRecordingInfoCsvAnalyzer : ICgiRetAnalyzer
    {
        private const string TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            if (statusCode != HttpStatusCode.OK)
            {
                return null;
            }
            var result = new List<HDDRecordingInfoData>();
            try
            {
                // The row layout is fixed by position: name, size, remaining capacity, then four
                // times. The times use a 24-hour clock, and the invariant culture fixes '/' as the
                // date separator.
                foreach (string[] row in HDDSmartInfoCgiSender.CsvRows(cgi))
                {
                    result.Add(new HDDRecordingInfoData
                    {
                        DiskName = row[0],
                        DiskSize = int.Parse(row[1]),
                        RemainingCapacity = int.Parse(row[2]),
                        RecordingStartTime = DateTime.ParseExact(row[3], TIME_FORMAT, CultureInfo.InvariantCulture),
                        RecordingEndTime = DateTime.ParseExact(row[4], TIME_FORMAT, CultureInfo.InvariantCulture),
                        ActualRecordingStartTime = DateTime.ParseExact(row[5], TIME_FORMAT, CultureInfo.InvariantCulture),
                        ActualRecordingEndTime = DateTime.ParseExact(row[6], TIME_FORMAT, CultureInfo.InvariantCulture),
                    });
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                // A row with fewer than seven columns, a size that is not an integer, or a time
                // that does not match TIME_FORMAT discards the whole list, including rows already
                // parsed.
                return null;
            }
            // A header-only body returns an empty list, which the sender treats as success.
            return result;
        }
    }
}
