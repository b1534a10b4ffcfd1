/*
 * Fetches recorder log lists over HTTP and turns the comma-separated CGI reply into RecorderLog
 * items. A subclass sets Equipment, logs on with ExecuteRecorderLogOn, calls ExecuteControl once
 * per log kind, then logs off with ExecuteRecorderLogOff. ExecuteControl builds the connection and
 * sends the CGI named by the id. It hands the reply text to LogTextConvert, which picks a
 * four-field or six-field record layout from the stored command name. Network log entries turn
 * numeric protocol and message codes into text through two static tables, loaded from an XML file
 * and shared by every instance.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 {
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Net;
    using System.Security;
    using System.Xml;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    //مスクログ取得コンポーネント
    public abstract class LogAcquisitionBase {
        /// <summary>
        /// Set through the Equipment property; every method here dereferences it, so it must be set
        /// before any of them runs.
        /// </summary>
        private ExistingRecorder _equipment;                      //機器管理クラス
        /// <summary>
        /// Set by ExecuteControl before LogTextConvert runs; LogTextConvert compares it with
        /// "LogList_Nw_Cgi" to choose the record layout.
        /// </summary>
        private string _logType;                                  //CGIコマンド名

        /// <summary>
        /// Message text that takes the sixth field of a network record as a suffix, e.g. a sixth
        /// field "3" turns it into LINK_ERR_3.
        /// </summary>
        private const string LOG_ADDMESSAGE = "LINK_ERR_";
        /// <summary>
        /// Looked up in the application XML folder when a network log is parsed while both code
        /// tables are empty.
        /// </summary>
        private const string XML_FILE_NAME = "LogNoList.xml";

        private const int HD300_TIME_ZONE = 0;           //地域指定0:日本
        /// <summary>
        /// Static, so it is kept for the process and shared by all instances; position n holds the
        /// text for protocol code n. SetXMLProtLog replaces the whole collection rather than adding
        /// to it.
        /// </summary>
        private static Collection<string> _cProt = new Collection<string>(); //プロトコルテーブル
        private static Collection<string> _cLog = new Collection<string>();  //ログテーブル

        /// <summary>ログオン処理</summary>
        protected int ExecuteRecorderLogOn() {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOn()");

            // Any result other than LoginSucceed becomes -1 and success becomes 0; the subclass
            // passes this straight out as its begin result.
            LogOnResult retVal = _equipment.RecorderLogOn(LogOnCondition.None);
            if (!LogOnResult.LoginSucceed.Equals(retVal)) {
                //ログオンに失敗した場合にログオフは行わない
                APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase UID取得エラー：" + retVal);
                return -1;
            }
            return 0;
        }

        /// <summary>ログオフ処理</summary>
        protected void ExecuteRecorderLogOff() {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOff()");
            // Always reports NetworkErrorStatus.Succeed, whatever happened during the log fetches.
            _equipment.RecorderLogOff(NetworkErrorStatus.Succeed);
        }

        /// <summary>ログ取得処理</summary>
        protected int ExecuteControl(string id, out Collection<RecorderLog> logList) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteControl()");

            // Assigned before anything can fail, so callers receive a non-null list that is empty
            // on every error return except a parse error part-way through the data.
            logList = new Collection<RecorderLog>();

            try {
                // Stored before any early return so that LogTextConvert and the error logs see the
                // current command.
                _logType = id;

                //HTTP通信を行う情報を取得
                HttpConnection httpCon;
                string uId = _equipment.Uid;

                // An empty UID ends the call with -1 before any request is sent.
                if (string.IsNullOrEmpty(uId)) {
                    return -1;
                }

                // With a proxy the connection goes through it; otherwise the direct constructor
                // also carries the equipment's authentication setting.
                if (_equipment.ProxySetting) {
                    httpCon = new HttpConnection(_equipment.HostName,
                                                        _equipment.HttpPort,
                                                        _equipment.ProxyName,
                                                        _equipment.ProxyPort,
                                                        _equipment.ProxySetting,
                                                        _equipment.SslFlag);
                } else {
                    httpCon = new HttpConnection(_equipment.HostName,
                                                        _equipment.HttpPort,
                                                        _equipment.SslFlag,
                                                        _equipment.Authentication);
                }

                //HD300のCGIを送信する
                object cgiObj = CgiSender.Instance.CallCgi(httpCon, id, uId, CgiSender.GetRandomValue);

                // A null reply and the text "NG" are both treated as a send failure, -1001; "NG"
                // is what RecorderLogCgiRetAnalyzer returns for a non-OK status.
                if (cgiObj != null) {
                    if ("NG".Equals(cgiObj.ToString())) {
                        APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                        return -1001;
                    }
                }
                else {
                    APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                    return -1001;
                }

                // Result codes from here are 0 for parsed data, 1 for no log data and -2 for
                // malformed data.
                return LogTextConvert(cgiObj.ToString(), out logList);
            }
            catch (WebException ex) {
                // Only WebException is caught; an exception from loading the XML code tables
                // passes on to the caller.
                APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + "異常発生\r\n" + ex);
                return -1001;
            }
        }

        /// <summary>Cgi取得値からログ列を抽出し、ログリストを作成する</summary>
        private int LogTextConvert(string cgiString, out Collection<RecorderLog> list) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.LogTextConvert()");

            list = new Collection<RecorderLog>();
            try {
                //"\r\n"と'"'を取り除く
                cgiString = cgiString.TrimEnd(new char[] { '\r', '\n' });
                int index = cgiString.IndexOf("\"");
                // If no quote is found, or the quote is the very first character, the else branch
                // returns 1, the no-data code.
                if (0<index) {
                    cgiString = cgiString.Substring(index);
                    cgiString = cgiString.Replace("\"", "");

                    // Fields are taken by position; a trailing partial record throws
                    // IndexOutOfRangeException and returns -2, after the complete records before
                    // it have already been added to the list.
                    string[] lineData = cgiString.Split(',');

                    if(!"LogList_Nw_Cgi".Equals(_logType)) {
                        // The step is 4 (i+=3 then i++): each record is number, date, summer-time
                        // flag and message text, and its protocol is left empty.
                        for (int i = 0; i < lineData.Length;i+=3,i++) {
                            RecorderLog item = new RecorderLog();
                            // int.Parse with a null provider uses the current culture; a
                            // non-numeric field gives FormatException and -2, while a value
                            // outside the int range raises an OverflowException that is not caught
                            // here.
                            item.LogNo = int.Parse(lineData[i], null);
                            // The date text is parsed with the invariant culture, and the flag
                            // field goes through SummerTimeFlagTransform.
                            item.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(lineData[i + 1], CultureInfo.InvariantCulture), HD300_TIME_ZONE, SummerTimeFlagTransform(lineData[i + 2]));
                            item.LogProtocol = "";
                            item.LogContent = lineData[i + 3];
                            list.Add(item);
                        }
                    }
                    else if("LogList_Nw_Cgi".Equals(_logType)) {
                        string protId = null;
                        string logId = null;

                        // The tables are loaded only while both are empty, so an XML file without
                        // an HD300 entry is read again on every network log parse.
                        if(_cProt.Count==0 && _cLog.Count==0) {
                            SetXMLProtLog(ConstantManager.GetApplicationXmlPath() + "\\" + XML_FILE_NAME);
                        }

                        // The step is 6: number, date, flag, protocol code, message code, and an
                        // extra field used only for LINK_ERR_ messages.
                        for (int i = 0; i < lineData.Length; i += 5, i++) {
                            RecorderLog item = new RecorderLog();
                            item.LogNo = int.Parse(lineData[i], null);
                            item.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(lineData[i + 1], CultureInfo.InvariantCulture), HD300_TIME_ZONE, SummerTimeFlagTransform(lineData[i + 2]));

                            // A code past the end of the table shows "--"; e.g. with three
                            // protocols loaded, code 5 gives "--" and code 2 gives the third
                            // entry.
                            if (int.Parse(lineData[i + 3],null) > (_cProt.Count-1)) {
                                protId = "--";
                            }
                            else {
                                protId = _cProt[int.Parse(lineData[i + 3],null)];
                            }
                            item.LogProtocol = protId;

                            if (int.Parse(lineData[i + 4],null) > (_cLog.Count-1)) {
                                logId = "--";
                            }
                            else {
                                logId = _cLog[int.Parse(lineData[i + 4],null)];
                            }

                            // Only the exact LINK_ERR_ entry gets the sixth field appended; other
                            // messages leave it unused.
                            if (logId.Equals(LOG_ADDMESSAGE)) {
                                logId += lineData[i + 5];
                            }

                            item.LogContent = logId;

                            list.Add(item);
                        }
                    }
                }
                else {
                    return 1; //Logデータ0件
                }

                return 0;
            }
            catch (FormatException ex) {
                APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + ex);
                return -2;  //データ不正
            }
            catch(IndexOutOfRangeException ex) {
                APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + ex);
                return -2;  //データ不正
            }
        }

        /// <summary>
        /// Fills the static code tables from the equipment element whose name attribute is HD300.
        /// With several such elements the last one wins, and with none the tables stay as they
        /// were. A missing file is logged and rethrown.
        /// </summary>
        private static void SetXMLProtLog(string file) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.setXMLProtLog(" + file + ")");

            try {
                XmlDocument xmlFile = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities that the file
                // references.
                xmlFile.XmlResolver = null;

                xmlFile.Load(file);

                XmlDocument clone = (XmlDocument)xmlFile.Clone();

                XmlNodeList nodeList = clone.GetElementsByTagName("equipment");

                for (int i = 0; i < nodeList.Count; i++) {
                    XmlElement element = (XmlElement)nodeList.Item(i);

                    string elementName = element.GetAttribute("name");

                    if ("HD300".Equals(elementName)) {
                        // These casts hold because GetXMLValue always returns a
                        // Collection<string>.
                        _cProt = (Collection<string>)GetXMLValue(element.GetElementsByTagName("ProtID"));
                        _cLog = (Collection<string>)GetXMLValue(element.GetElementsByTagName("LogID"));
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex) {
                APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + ex);
                throw;
            }
        }

        //指定されたキーからXMLの指定タグの要素情報を表すオブジェクトを返すメソッド
        private static object GetXMLValue(XmlNodeList elemKey) {
            // Collects the value attribute of each element in document order, so an element's
            // position is its numeric code; an element without the attribute adds an empty string.
            int index = 0;
            Collection<string> collValue = new Collection<string>();

            for (index = 0; index < elemKey.Count; index++) {
                string value = ((XmlElement)elemKey.Item(index)).GetAttribute("value");
                collValue.Add(value);
            }

            return collValue;
        }


        /// <summary>
        /// Only "1" means summer time; "0", an empty string or any other text gives false.
        /// </summary>
        private static bool SummerTimeFlagTransform(string flg) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "LogAcquisitionBase.SummerTimeFlagTransform(" + flg + ")");

            bool ret = false;

            if ("0".Equals(flg)) {
                ret = false;
            }
            else if ("1".Equals(flg)) {
                ret = true;
            }
            return ret;
        }

        /// <summary>接続対象機器</summary>
        protected IEquipment Equipment {
            get {
                return _equipment;
            }
            set {
                // The cast throws InvalidCastException for an IEquipment that is not an
                // ExistingRecorder.
                _equipment = (ExistingRecorder)value;
            }
        }
    }
}
