/*
 * Turns the plain-text body of an HD300 CGI response into a TextCgiRet, or null when nothing can
 * be used. The body is read first as a play-mode reply, by the digit after "PLAY_MODE=". Otherwise
 * it is read as a caption reply: the value after "TEXT=", up to the last CRLF, is unescaped and
 * its line breaks are normalised.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using TextCgiRet = Lorvolin.Bus.Asx.Logic.Equipments.Asr500.TextCgiRet;
    using System;
    using System.Net;
    using System.Text;

    public class TextCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// CGIの解析を行う。
        /// </summary>
        /// <param name="cgi">CGIの返り値</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">true:正常にログイン出来た/false:ログインに失敗した</param>
        /// <returns>CGI戻り値</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "TextCgiRetAnalyzerHd300.Analyze(string cgi, HttpStatusCode statusCode)");
            TextCgiRet ret;
            string cgiString;
            // Only an OK status with a non-empty body is parsed; anything else ends in the null
            // return at the bottom.
            if (statusCode == HttpStatusCode.OK && string.IsNullOrEmpty(cgi) == false)
            {
                // ---なぜか、先頭ハイフンが2つ付く。--
                // "--HD300PlayInfoGet_Cgi\r\nPLAY_MODE=0\r\n"
                int index = cgi.IndexOf("PLAY_MODE=");
                if (index != -1)
                {
                    int playMode;
                    // Exactly one character after the key is parsed, so the play mode is a single
                    // digit. If that character is not a digit, the code falls through and tries
                    // the TEXT= form.
                    if (int.TryParse(cgi.Substring(index + "PLAY_MODE=".Length, 1), out playMode))
                    {
                        ret = new TextCgiRet();
                        ret.PlayMode = playMode;
                        return ret;
                    }
                }

                //---なぜか、先頭ハイフンが2つ付く。--
                //"--HD300GetText_Cgi\r\nTEXT=　　　　　　　　　　　　　　　　　　　　\r\n"
                index = cgi.IndexOf("TEXT=");
                if (index != -1)
                {
                    ret = new TextCgiRet();

                    //CGIから字幕を抜き出す
                    //改行コードがあるとその部分で改行する。２０文字目の改行は取り除く
                    cgiString = null;
                    var texts = new StringBuilder();
                    // The last CRLF marks the end of the value. If it does not lie after "TEXT=",
                    // the returned object has no Text set.
                    var endIndex = cgi.LastIndexOf("\r\n");
                    if (endIndex - (index + ("TEXT=".Length)) > 0)
                    {
                        cgiString = cgi.Substring(index + ("TEXT=".Length), endIndex - (index + ("TEXT=".Length)));

                        // Escaped sequences in the body become real characters here, so the loop
                        // below sees real CRLFs.
                        cgiString = cgiString.Replace("\\r\\n", "\r\n");
                        cgiString = cgiString.Replace("\\\"", "\"");
                        cgiString = cgiString.Replace("\\\\", "\\");
                        // Each CRLF is consumed in order. A break found exactly at index 20 of the
                        // remaining string is dropped, and any other break is kept. For example,
                        // "ABCDEFGHIJKLMNOPQRST\r\nUV" yields "ABCDEFGHIJKLMNOPQRSTUV", but
                        // "ABC\r\nDE" stays "ABC\r\nDE".
                        while (cgiString.IndexOf("\r\n") != -1)
                        {
                            var lfIndex = cgiString.IndexOf("\r\n");
                            if (lfIndex == 20)
                            {
                                texts.Append(cgiString.Substring(0, lfIndex));
                            }
                            else
                            {
                                texts.Append(cgiString.Substring(0, lfIndex + 2));
                            }
                            cgiString = cgiString.Remove(0, lfIndex + 2);
                        }

                        // Characters after the final CRLF have no terminator, so they are appended
                        // separately.
                        if (string.IsNullOrEmpty(cgiString) == false)
                        {
                            texts.Append(cgiString);
                        }

                        ret.Text = texts.ToString();
                    }
                    return ret;
                }
                
            }

            // Also reached when neither key is present in an OK body.
            return null;
        }
    }
}
