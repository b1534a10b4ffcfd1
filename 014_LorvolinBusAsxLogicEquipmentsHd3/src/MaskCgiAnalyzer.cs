/*
 * Reduces an HTTP reply to a boxed bool that is true only for status 200 OK, decided by the status
 * alone.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 {
    using System.Net;
    using Lorvolin.Bus.Asx.FW.CgiLib;

    public class MaskCgiAnalyzer : ICgiRetAnalyzer {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
            if (statusCode == HttpStatusCode.OK) {
                return true;
            }
            return false;
        }
    }
}
