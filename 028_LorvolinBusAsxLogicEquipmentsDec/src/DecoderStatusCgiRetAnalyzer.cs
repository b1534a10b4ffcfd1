/*
 * Turns the text reply of the decoder status CGI into a DecoderControlData holding the screen
 * count and up to six per-area items. Analyze strips HTML and builds a key-to-value map with this
 * file's own SplitString. Unlike the control analyzer, that map keeps keys with no value as null
 * and leaves values untrimmed. The result becomes CGI_RESULT_OK only when a 200 reply contains a
 * non-empty dScreen value. Each area is added only if all of its keys are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// ステータス取得用解析エンジン
    /// </summary>
    public class DecoderStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// ステータスCGI解析エンジン
        /// </summary>
        /// <param name="cgi">HTTPで受け取ったCGIの結果</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーが起こっている場合true</param>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderStatusCgiRetAnalyzer.Analyze()");

            DecoderControlData decoderControlData = new DecoderControlData();

            // Failure is the default. Only a parsed dScreen turns it into OK.
            decoderControlData.Result = DecoderControlResult.CGI_RESULT_ERROR;

            // Any status other than 200 OK returns the error result without parsing.
            if (HttpStatusCode.OK
                == statusCode)
            {// HTTP Status OK

                // An empty body is a failure here, unlike in the control analyzer, because a
                // status reply must carry data.
                if (!string.IsNullOrEmpty(cgi))
                {
                    // HTML Tag削除
                    cgi = ClearHtmlTag(cgi);

                    // パラメータ毎に分割する
                    Dictionary<string, string> cgiRetMap = SplitString(cgi);

                    // A body with no parsable line leaves the error result.
                    if (0 < cgiRetMap.Count)
                    {
                        // ステータス用CGIのパラメータを生成
                        string param1 = null;
                        string param2 = null;
                        string param3 = null;
                        string param4 = null;
                        string param5 = null;
                        string param6 = null;

                        // 画面分割数
                        param1 = "dScreen";
                        // dScreen is required. If the key is missing, or its value is null or
                        // empty, no area is read and the result stays an error.
                        if (cgiRetMap.ContainsKey(param1))
                        {
                            param2 = cgiRetMap[param1];
                            // The line after this check calls int.Parse. A non-numeric dScreen
                            // such as "four" throws FormatException out of Analyze instead of
                            // returning an error result.
                            if (!string.IsNullOrEmpty(param2))
                            {
                                // 分割数
                                decoderControlData.Screen = int.Parse(param2);

                                // エリア毎のクライアント映像再生情報
                                for (int i = 1; i <= 6; i++)
                                {
                                    // タイトル
                                    param1 = "dTitle" + i.ToString();
                                    // An area is added only when dTitle, dSequence, dModeltype,
                                    // all four dIPaddress keys and dStatus for that number are all
                                    // present. If any is missing, the area is skipped silently and
                                    // the loop moves on to the next.
                                    if (cgiRetMap.ContainsKey(param1))
                                    {
                                        // Values may be null when the reply had a key without a
                                        // value. They are passed on untrimmed.
                                        param2 = cgiRetMap[param1];

                                        // シーケンス
                                        param1 = "dSequence" + i.ToString();
                                        if (cgiRetMap.ContainsKey(param1))
                                        {
                                            param3 = cgiRetMap[param1];

                                            // 機種
                                            param1 = "dModeltype" + i.ToString();
                                            if (cgiRetMap.ContainsKey(param1))
                                            {
                                                param4 = cgiRetMap[param1];

                                                // IPアドレス
                                                param1 = "dIPaddress" + i.ToString() + "1";
                                                // The address is rebuilt from four keys: dIPaddress
                                                // followed by the area number and the octet position
                                                // 1 to 4. For area 2, dIPaddress21 through
                                                // dIPaddress24 with values a, b, c, d give
                                                // "a.b.c.d".
                                                if (cgiRetMap.ContainsKey(param1))
                                                {
                                                    param5 = cgiRetMap[param1];
                                                    param1 = "dIPaddress" + i.ToString() + "2";
                                                    if (cgiRetMap.ContainsKey(param1))
                                                    {
                                                        // A null octet value joins as an empty string, so
                                                        // missing parts still leave their dots.
                                                        param5 = param5 + "." + cgiRetMap[param1];
                                                        param1 = "dIPaddress" + i.ToString() + "3";
                                                        if (cgiRetMap.ContainsKey(param1))
                                                        {
                                                            param5 = param5 + "." + cgiRetMap[param1];
                                                            param1 = "dIPaddress" + i.ToString() + "4";
                                                            if (cgiRetMap.ContainsKey(param1))
                                                            {
                                                                param5 = param5 + "." + cgiRetMap[param1];

                                                                // When all four octets are empty or null, only the
                                                                // dots remain. That case is stored as a null address
                                                                // rather than "...".
                                                                if ("..." == param5)
                                                                {
                                                                    param5 = null;
                                                                }

                                                                // ステータス
                                                                param1 = "dStatus" + i.ToString();
                                                                if (cgiRetMap.ContainsKey(param1))
                                                                {
                                                                    param6 = cgiRetMap[param1];

                                                                    // 取得した情報から、装置結果情報を生成
                                                                    DecoderControlAreaItem decoderControlAreaItem = new DecoderControlAreaItem(param2, param3, param4, param5, param6);

                                                                    // Areas are keyed 1 to 6 here, while the control
                                                                    // methods take areas 0 to 5.
                                                                    decoderControlData.AddAreaInfo(i, decoderControlAreaItem);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // OK is set once dScreen parses, even if no area met all its
                                // conditions and none was added.
                                decoderControlData.Result = DecoderControlResult.CGI_RESULT_OK;
                            }
                        }
                    }
                }
            }

            return decoderControlData;
        }
        
        /// <summary>
        /// HTML Tagを消去する
        /// </summary>
        /// <param name="html">HTML文字列</param>
        /// <returns>HTML Tagを消去した文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed before other tags, so their contents do not
            // survive as text. Singleline lets matches cross line breaks.
            Regex rgScript = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex rgTag = new Regex("<.*?>", RegexOptions.Singleline);

            String tmp;
            tmp = rgScript.Replace(html, "");
            tmp = rgTag.Replace(tmp, "");

            return tmp;
        }

        /// <summary>
        /// CGIの結果をパラメータ毎に分割する
        /// </summary>
        /// <param name="cgiRetStr">CGIの結果</param>
        /// <returns>パラメータ毎のMap（パラメータ名、パラメータの値）</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            string[] splitReturnCode = { "\r", "\n", "\r\n" };
            string[] split = { "=" };
            // Because CR and LF also split on their own, a CRLF leaves an empty piece, which
            // RemoveEmptyEntries drops.
            string[] tmpString = cgiRetStr.Split(splitReturnCode, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in tmpString)
            {
                // Empty pieces are dropped. So "KEY=" or "KEY" yields one piece, "=" yields none,
                // and in "A=B=C" only B is kept as the value.
                string[] splitBuf = str.Split(split, StringSplitOptions.RemoveEmptyEntries);

                // A line made only of "=" characters gives no pieces and is ignored.
                if (0 < splitBuf.Length)
                {
                    if (!result.ContainsKey(splitBuf[0].Trim()))
                    {// 重複パラメータ判定
                        // Only the key is trimmed. The value keeps any surrounding spaces, unlike
                        // the control analyzer.
                        if (2 <= splitBuf.Length)
                        {
                            result.Add(splitBuf[0].Trim(), splitBuf[1]);
                        }
                        else if (1 == splitBuf.Length)
                        {
                            // A key without a value is stored as null. That lets the status parser
                            // tell present-but-empty keys apart from missing ones.
                            result.Add(splitBuf[0].Trim(), null);
                        }
                    }
                    else
                    {
                        // 重複パラメータの場合ログを記録
                        APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderStatusCgiRetAnalyzer.SplitString() 重複パラメータ:" + splitBuf[0].Trim());
                    }
                }
            }

            return result;
        }

    }
}
