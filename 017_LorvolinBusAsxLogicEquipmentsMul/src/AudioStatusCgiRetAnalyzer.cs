/*
 * Turns the text body of the audio status CGI reply into a CameraAudioInfo. Analyze starts from a
 * Result of NG and parses only when the HTTP status is OK and the body is non-empty. ClearHtmlTag
 * strips script blocks and then every other tag. SplitString turns the remaining key=value lines
 * into a dictionary, from which Analyze reads aEnable, aOutUID and aOutStatus. The presence of
 * aEnable alone decides success, and aOutStatus is looked at only when aOutUID is also present. No
 * state is kept between calls, so one instance can analyze any number of replies.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 音声設定状態取得CGI返答解析クラス
    /// </summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 音声設定状態取得CGI返答解析
        /// </summary>
        /// <param name="cgi">受信CGI</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラー発生フラグ</param>
        /// <returns>音声情報</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "AudioStatusCgiRetAnalyzer.Analyze()");

            CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
            // Preset to NG so that a non-OK status, an empty body or a body without aEnable all
            // come back as a failure with the other fields untouched.
            cameraAudioInfo.Result = CameraAudioResult.NG;

            if (statusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(cgi))
            {
                //CGIにタグが含まれる場合は、タグを取り除く
                Dictionary<string, string> dicCgi = this.SplitString(ClearHtmlTag(cgi));

                // An aEnable value outside the listed cases, such as "2", leaves AudioMode
                // unchanged but still marks the result OK below.
                if (dicCgi.ContainsKey("aEnable"))
                {
                    //音声入出力設定を取得する
                    
                    #region バッファスタック対策
                    switch (dicCgi["aEnable"])
                    {
                        case "0":
                            cameraAudioInfo.AudioMode = AudioMode.No;
                            break;
                        // Both the numeric "1" and the word "in" map to input only, and "0" is the
                        // only form that means no audio.
                        case "1":
                        case "in":
                            cameraAudioInfo.AudioMode = AudioMode.In;
                            break;

                        case "out":
                            cameraAudioInfo.AudioMode = AudioMode.Out;
                            break;

                        case "inout":
                            cameraAudioInfo.AudioMode = AudioMode.In_Out;
                            break;

                        case "inout_full":
                            cameraAudioInfo.AudioMode = AudioMode.Full;
                            break;
                    }
                    #endregion バッファスタック対策

                    cameraAudioInfo.Result = CameraAudioResult.OK;

                    // The output user ID and status are optional, and leaving them out does not
                    // undo the OK result already set.
                    if (dicCgi.ContainsKey("aOutUID"))
                    {
                        //ユーザIDを取得する
                        #region バッファスタック対策
                        cameraAudioInfo.OutUid = dicCgi["aOutUID"];
                        #endregion バッファスタック対策

                        if (dicCgi.ContainsKey("aOutStatus"))
                        {
                            //音声出力ステータス
                            #region バッファスタック対策
                            switch (dicCgi["aOutStatus"])
                            {
                                case "on":
                                    cameraAudioInfo.OutStatus = OutStatus.On;
                                    break;

                                case "off":
                                    cameraAudioInfo.OutStatus = OutStatus.Off;
                                    break;

                            }
                            #endregion バッファスタック対策
                        }
                    }
                }
            }

            return cameraAudioInfo;
        }

        #endregion

        /// <summary>
        /// タグを取る
        /// </summary>
        /// <param name="html">受信CGI</param>
        /// <returns>文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks go first, with their contents, because the later generic
            // pass would remove only the tags and leave script text mixed into the key=value
            // lines; for example "<script>a=1</script>aEnable=in" becomes "aEnable=in". Singleline
            // lets a block span line breaks, and the lazy match stops at the first closing
            // "script>".
            Regex rg = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            string str;

            str = rg.Replace(html, "");
            // Any remaining tag, for example "<br>", is dropped while its surrounding text stays,
            // so "aEnable=in<br>" yields "aEnable=in".
            rg = new Regex("<.*?>", RegexOptions.Singleline);
            str = rg.Replace(str, "");

            return str;
        }

        /// <summary>
        /// 文字列を解析する
        /// </summary>
        /// <param name="cgiRetStr">受信CGI</param>
        /// <returns>結果</returns>
        private Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string[] strLine = new string[] { "\n", "\r\n" };
            string[] strItem = new string[] { "=" };
            //XX=YYの形式で戻す
            foreach (string str in cgiRetStr.Split(strLine, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting on every '=' with empty parts removed means "aOutUID=" or "=x" give
                // one part and are skipped, and "k=a=b" keeps only "a" as the value.
                string[] temp = str.Split(strItem, StringSplitOptions.RemoveEmptyEntries);

                if (temp.Length >= 2)
                {
                    // Keys and values are trimmed, so " aEnable = in " becomes aEnable and in; a
                    // key that appears twice makes Dictionary.Add throw ArgumentException, which
                    // Analyze does not catch.
                    dic.Add(temp[0].Trim(), temp[1].Trim());
                }
            }

            return dic;
        }
    }
}
