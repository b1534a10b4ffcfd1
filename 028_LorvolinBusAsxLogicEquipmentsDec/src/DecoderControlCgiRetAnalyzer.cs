/*
 * Turns the text reply of a decoder control CGI into a DecoderControlData. Analyze strips HTML,
 * splits the reply into key=value pairs, and decides the outcome. A 200 status with an empty body,
 * or with no pairs, means success. Any pairs mean failure: their keys are reduced to area digits
 * and reported in ErrorNumberList. Every other status means failure without a list.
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
    /// 解析エンジン
    /// </summary>
    public class DecoderControlCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 解析エンジン
        /// </summary>
        /// <param name="cgi">HTTPで受け取ったCGIの結果</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーが起こっている場合true</param>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlCgiRetAnalyzer.Analyze()");

            DecoderControlData decoderControlData = new DecoderControlData();

            // Failure is the default. Only the paths below that see 200 with no parameters change
            // it to OK.
            decoderControlData.Result = DecoderControlResult.CGI_RESULT_ERROR;

            // Any status other than 200 OK leaves the error result with no error list.
            if (HttpStatusCode.OK
                == statusCode)
            {// HTTP Status OK

                if (!string.IsNullOrEmpty(cgi))
                {
                    // HTML Tag削除
                    cgi = ClearHtmlTag(cgi);

                    // パラメータ毎に分割する
                    Dictionary<string, string> cgiRetMap = SplitString(cgi);
                    // A body that yields no usable key=value line, such as plain text or only
                    // tags, counts as success.
                    if (0 == cgiRetMap.Count)
                    {// パラメータなしの場合
                        decoderControlData.Result = DecoderControlResult.CGI_RESULT_OK;
                        return decoderControlData;
                    }
                    else
                    {
                        // If any parameter came back, the result stays CGI_RESULT_ERROR. The list
                        // gathers each distinct area digit found in the keys. For example, keys
                        // PORT1, POS1 and VCODEC3 give [1, 3]. A key with no recognised digit adds
                        // 0.
                        List<int> errorNumberList = new List<int>();

                        foreach (string key in cgiRetMap.Keys)
                        {
                            // エラー発生しているエリア番号を取得
                            int errorAreaNumber = GetAreaNumber(key);

                            if (!errorNumberList.Contains(errorAreaNumber))
                            {
                                errorNumberList.Add(errorAreaNumber);
                            }
                        }

                        decoderControlData.ErrorNumberList = errorNumberList;
                    }
                }
                else
                {// CGIの結果がない場合
                    // An empty body after 200 OK is treated as success.
                    decoderControlData.Result = DecoderControlResult.CGI_RESULT_OK;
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
            // Script and noscript blocks are removed before other tags, so their inner text is
            // dropped. Stripping tags first would leave that text behind. Singleline lets a block
            // or tag span line breaks, and the lazy match stops at the first closing part.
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

            // The separators include CR and LF on their own. A CRLF therefore leaves an empty
            // piece between them, which RemoveEmptyEntries discards.
            string[] splitReturnCode = { "\r", "\n", "\r\n" };
            string[] split = { "=" };
            string[] tmpString = cgiRetStr.Split(splitReturnCode, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in tmpString)
            {
                // Empty pieces are dropped. So "A==B" gives key A and value B, and in "A=B=C" only
                // B is kept. A line with no value, such as "A=", gives one piece and is skipped.
                string[] splitBuf = str.Split(split, StringSplitOptions.RemoveEmptyEntries);
                if (2 <= splitBuf.Length)
                {
                    // Keys and values are trimmed. The first occurrence of a key wins, and later
                    // duplicates are only logged.
                    if (!result.ContainsKey(splitBuf[0].Trim()))
                    {// 重複パラメータ判定
                        result.Add(splitBuf[0].Trim(), splitBuf[1].Trim());
                    }
                    else
                    {
                        // 重複パラメータの場合ログを記録
                        APLog.Print("Decoder", APLog.LogLevel.DEBUG, "DecoderControlCgiRetAnalyzer.SplitString() 重複パラメータ：" + splitBuf[0].Trim());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// パラメータ名よりエリア番号を取得する
        /// </summary>
        /// <param name="cgiRetStr">パラメータ名</param>
        /// <returns>エリア番号（1～6）</returns>
        private static int GetAreaNumber(string cgiRetStr)
        {
            // パラメータ名のプレフィックスを指定して、パラメータ名を分割する
            string[] splitReturnCode = { "PORT", "POS", "VCODEC", "RESOLUTION", "FRATE", "CATEGORY", "USR", "PASSWD", "TITLE" };
            // Splitting on the known prefixes leaves the trailing part as the second piece, for
            // example "xPORT3" gives ["x","3"]. A name that starts with a prefix leaves an empty
            // first piece, so "PORT3" gives ["","3"].
            string[] tmpString = cgiRetStr.Split(splitReturnCode, StringSplitOptions.None);

            // A name that contains none of the prefixes does not split, so the result is 0.
            if (2 <= tmpString.Length)
            {
                // 分割したパラメータ名から数値のみを取得する
                string areaNo = tmpString[1].Trim();
                if (1 <= areaNo.Length)
                {
                    // Only the first character after the prefix is used, so "PORT12" yields 1. A
                    // non-digit there gives 0. Any single digit 0 to 9 can be returned, and 0 also
                    // means no number was found.
                    areaNo = areaNo.Substring(0, 1);

                    int num;
                    if (int.TryParse(areaNo, out num))
                    {
                        // 取得した数値を返却する
                        return num;
                    }
                }
            }

            return 0;
        }
    }
}
