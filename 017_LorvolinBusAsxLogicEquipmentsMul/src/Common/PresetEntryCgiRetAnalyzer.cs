/*
 * Turns a preset-registration CGI reply into PresetEntryInfoCommon with OK or Error.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録CGIの応答解析：機器が正常に応答し NG を返さなければ OK
    /// </summary>
    public class PresetEntryCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>応答文を解析し PresetEntryInfoCommon を返す</summary>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // A null body counts as no NG. Matching is plain substring, so a body such as
            // "SETTING" also yields Error.
            bool ok = statusCode == HttpStatusCode.OK && !authenticationErr && (cgi == null || !cgi.Contains("NG"));
            return new PresetEntryInfoCommon { Result = ok ? PresetEntryResult.OK : PresetEntryResult.Error };
        }
    }
}
