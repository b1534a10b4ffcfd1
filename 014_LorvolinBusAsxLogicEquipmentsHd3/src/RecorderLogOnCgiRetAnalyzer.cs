/*
 * Turns HD300 log-on CGI replies into a RecorderLogOnInfoData. An OK body is searched for three
 * markers in turn: an encryption key (authentication needed), a UID (log-on done), or an error
 * code that is mapped to a LogOnResult. A non-OK status becomes FailLineDisconnect. An OK reply
 * with none of the markers, or with an empty body, keeps the default FailUnknown.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 
{
    using System;
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>マスクCGI戻り解析器</summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer {
        /// <summary>HD300エラー情報「過負荷」</summary>
        private const string EXCESS_ERR      = "\"01\"";
        /// <summary>HD300エラー情報「ユーザー重複」</summary>
        private const string USER_ERR        = "\"02\"";
        /// <summary>HD300エラー情報「ネットワーク能力不足」</summary>
        private const string NWIMPOSSIBLE_ERR = "\"03\"";
        /// <summary>HD300エラー情報「ホスト重複」</summary>
        private const string HOST_ERR        = "\"04\"";
        /// <summary>HD300エラー情報「システム障害」</summary>
        private const string SYSTEM_ERR      = "\"99\"";
        /// <summary>
        /// StrFind treats a value equal to this text as not found.
        /// </summary>
        private const string OTHER_ERR       = "-1";

        /// <summary>CGIレスポンスを解析する</summary>
        /// <param name="cgi">レスポンスCGIデータ</param>
        /// <param name="statusCode">HTTP応答結果</param>
        /// <param name="authenticationErr">認証エラー発生の有無</param>
        /// <returns>RecorderLogOnInfoData</returns>
        /// <remarks>呼び出し先でCgiRetDataに格納して解析する</remarks>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiRetAnalyzer.Analyze()");

            RecorderLogOnInfoData data = new RecorderLogOnInfoData();
            string infoStr = string.Empty;

            if (HttpStatusCode.OK == statusCode) {
                if (!(string.IsNullOrEmpty(cgi))) {
                    // The markers are tried in this order and only the first match is used, so a
                    // reply that carries both a key and a UID is read as needing authentication.
                    if (StrFind("strKey = \"", "\"", cgi, ref infoStr)) {
                        //Keyを見つけた時点で認証フラグをON
                        data.AttestationFlg = true;
                        data.KeyCode = infoStr;
                    }
                    else if (StrFind("UID=", "&", cgi, ref infoStr)) {
                        //認証を行わない場合FW認証要求成功時点でUIDが取得できる
                        data.RecUID = infoStr;
                        data.LoginResult = LogOnResult.LoginSucceed;
                    }
                    else if (StrFind("AS60_ERR=", ";", cgi, ref infoStr)) {
                        // The code keeps its quotes, e.g. AS60_ERR="02"; yields "02" with its
                        // quotes, which matches USER_ERR.
                        data.LoginResult = SetLoginResultErr(infoStr);
                    }
                }
            }
            else {
                //HTTPサーバで取得できなかった
                data.LoginResult = LogOnResult.FailLineDisconnect;
            }
            return data;
        }

        /// <summary>HD300のCGI戻り値から必要な情報を分離する</summary>
        /// <param name="KeyWord">見つけたい文字</param>
        /// <param name="KeyWordEnd">取得したい文字列までの終端文字</param>
        /// <param name="cgiRetStr">HD300のCGI戻り値</param>
        /// <param name="info">取得したい文字列</param>
        /// <returns>True：取得成功 False：取得失敗</returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, ref string info) {
            // Takes the text between the first KeyWord and the next KeyWordEnd after it, e.g. UID=
            // and & on a=1&UID=ab12&b=2 give ab12. An empty value, a missing end marker, an empty
            // KeyWord or the value -1 all return false.
            string CgiRetBuff = cgiRetStr;
            info = string.Empty;

            int wordlen = KeyWord.Length;
            int find = CgiRetBuff.IndexOf(KeyWord);

            if (-1 < find && 0 < wordlen) {
                CgiRetBuff = CgiRetBuff.Substring(find + wordlen);
                int findEndWord = CgiRetBuff.IndexOf(KeyWordEnd);
                if (0 < findEndWord && -1 != findEndWord) {
                    info = CgiRetBuff.Substring(0, findEndWord);
                    if (!(OTHER_ERR.Equals(info))) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>エラーコードを機器LOGONの処理結果に変換する</summary>
        /// <param name="ErrCode">HD300エラーコード</param>
        /// <returns>LogOnResult：LogOn処理結果</returns>
        private static LogOnResult SetLoginResultErr(string ErrCode) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogOnCgiRetAnalyzer.SetLoginResultErr()");

            // Codes not listed here, including codes without quotes, become FailUnknown.
            switch (ErrCode) {
                case EXCESS_ERR:
                    return LogOnResult.FailExcess;
                case USER_ERR:
                    return LogOnResult.FailDoubleUser;

                case NWIMPOSSIBLE_ERR:
                    return LogOnResult.FailNwImpossible;

                case HOST_ERR:
                    return LogOnResult.FailDoubleHost;
                
                case SYSTEM_ERR:
                    return LogOnResult.FailSystemProblem;

                default:
                    return LogOnResult.FailUnknown;
            }
        }
    }
}
