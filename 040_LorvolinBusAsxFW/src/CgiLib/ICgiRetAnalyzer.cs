using System.Net;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// CGI応答（テキスト）の解析エンジン
    /// </summary>
    public interface ICgiRetAnalyzer
    {
        /// <summary>応答文を解析し、応答オブジェクトを返す</summary>
        object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr);
    }

    /// <summary>
    /// CGI応答（バイナリ：画像等のダウンロード）の解析エンジン
    /// </summary>
    public interface ICgiDlRetAnalyzer
    {
        /// <summary>応答ボディを解析し、応答オブジェクトを返す</summary>
        object Analyze(string cgi, byte[] aryHttpBody, HttpStatusCode statusCode, bool authenticationErr);
    }
}
