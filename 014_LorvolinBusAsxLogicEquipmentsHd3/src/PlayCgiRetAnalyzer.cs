/*
 * Builds a PlayCgiRet from a play CGI response: on an OK status with a non-empty body, it reads
 * the digit after PLAY_MODE= and sets CgiRet when PlayMode is not -1.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using System;
    using System.Net;

    public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.Info, "HD300PlayCgiRet.Analyze()");
            PlayCgiRet ret = new PlayCgiRet();
            if ((statusCode == HttpStatusCode.OK) && !string.IsNullOrEmpty(cgi))
            {
                try
                {
                    int index = cgi.IndexOf("PLAY_MODE=");
                    if (index != -1)
                    {
                        // Offset 10 skips PLAY_MODE=; only one character is read, so PLAY_MODE=12
                        // gives 1, and a non-digit or end of text throws.
                        ret.PlayMode = int.Parse(cgi.Substring(index + 10, 1), null);
                    }
                    if (ret.PlayMode != -1)
                    {
                        ret.CgiRet = true;
                    }
                }
                catch (Exception exception)
                {
                    // Parse failures are only logged, and ret is still returned.
                    APLog.Print("Hd300", APLog.LogLevel.Err, "HD300PlayCgiRet.Analyze() ★Exception ex=" + exception.Message);
                }
            }
            return ret;
        }
    }
}
