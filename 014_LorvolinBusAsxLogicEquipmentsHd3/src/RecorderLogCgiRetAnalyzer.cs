/*
 * Passes the CGI body through unchanged for a 200 OK reply and returns the text "NG" for any other
 * status; LogAcquisitionBase.ExecuteControl treats "NG" as a send failure.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 {
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;

    public class RecorderLogCgiRetAnalyzer : ICgiRetAnalyzer {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
            string ret = "NG";

            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogCgiRetAnalyzer.Analyze()");
            APLog.Print("Hd300", APLog.LogLevel.Trace, "CGI送信status:" + statusCode);
            if ( HttpStatusCode.OK == statusCode) {

                return cgi;

            }
            return ret;
        }
    }
}
