/*
 * Turns the body of a logon CGI response into a LogOnInfo. It starts from the NG defaults and
 * overwrites fields from recognised key=value lines.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// ログオン（UID取得）CGIの応答解析：「キー=値」の行（UID、Result、ImageCapture、Resolution）からログオン情報を作る
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 応答を解析する（認証エラーは UserAttestationError、HTTPエラーは NG）
        /// </summary>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            var info = new LogOnInfo();
            if (authenticationErr)
            {
                info.Result = LogOnResult.UserAttestationError;
                return info;
            }
            if (statusCode != HttpStatusCode.OK)
            {
                // Any status other than OK returns the defaults: result NG, empty UID and
                // resolution -1.
                return info;
            }
            // Both CR and LF split lines, and blank lines are dropped. A null body yields no
            // lines.
            foreach (string line in (cgi ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = line.IndexOf('=');
                // Lines without '=', or starting with '=', are skipped. Unknown keys fall through
                // the switch, and a later line with the same key replaces the earlier value.
                if (separator <= 0) continue;
                string value = line.Substring(separator + 1).Trim();
                switch (line.Substring(0, separator).Trim())
                {
                    case "UID":
                        info.Uid = value;
                        break;
                    case "Result":
                        // Only the exact texts listed map to specific results: "Result=UserExcess"
                        // gives UserExcess, but "Result=ok" gives NG. With no Result line, the
                        // result stays NG even when a UID was read.
                        info.Result = value == "OK" ? LogOnResult.Ok
                            : value == "StreamTypeMismatch" ? LogOnResult.StreamTypeMismatchError
                            : value == "UserExcess" ? LogOnResult.UserExcess : LogOnResult.NG;
                        break;
                    case "ImageCapture":
                        info.ImageCaptureMode = value == "crop" ? ImageCapture.ModeCrop : ImageCapture.None;
                        break;
                    case "Resolution":
                        int resolution;
                        // A non-numeric value is ignored, leaving Resolution at -1 or at an
                        // earlier parsed value.
                        if (int.TryParse(value, out resolution)) info.Resolution = resolution;
                        break;
                }
            }
            return info;
        }
    }
}
