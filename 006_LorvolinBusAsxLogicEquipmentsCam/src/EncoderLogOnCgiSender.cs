/*
 * Logs on to a 4K/2K camera encoder over HTTP by sending a get-UID CGI, and returns the resulting
 * LogOnInfo. SendCgi opens one HttpConnection. For JPEG it sends a single request and then
 * overwrites the reported resolution with a value from ChangeJpegResolution. For H.264 and H.265
 * it builds an ordered table that maps codec strings to stream type numbers 2 to 5, using the
 * split-count rules and CreateStreamTypeDic, and hands the table to CallCgi. CallCgi sends one CGI
 * per entry and writes each tried stream type back into the encoder channel info; it stops at the
 * first answer that is not a stream type mismatch. Before returning, SendCgi checks a successful
 * result against the four-stream setting, and it converts web failures into a LogOnResult instead
 * of throwing.
 */
using System.Collections.Generic;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// 4K/2Kカメラに対するログオン用CGI送信クラス
    /// </summary>
    public static class EncoderLogOnCgiSender
    {
        #region  コーデック記録指定

        ///<summary>コーデック H264 モード１</summary>
        private const string VCODEC_H264_1 = @"h264";
        ///<summary>コーデック H264 モード２</summary>
        private const string VCODEC_H264_2 = @"h264_2";
        ///<summary>コーデック H264 モード３</summary>
        private const string VCODEC_H264_3 = @"h264_3";
        ///<summary>コーデック H264 モード４</summary>
        private const string VCODEC_H264_4 = @"h264_4";

        ///<summary>コーデック H265 モード１</summary>
        private const string VCODEC_H265_1 = @"h265";
        ///<summary>コーデック H265 モード２</summary>
        private const string VCODEC_H265_2 = @"h265_2";
        ///<summary>コーデック H265 モード３</summary>
        private const string VCODEC_H265_3 = @"h265_3";
        ///<summary>コーデック H265 モード４</summary>
        private const string VCODEC_H265_4 = @"h265_4";

        ///<summary>コーデック JPEG</summary>
        private const string VCODEC_JPEG = @"jpeg";

        #endregion

        /// <summary>CGI名 MPEGまたはJPEG</summary>
        private const string CGI_NAME_MPEG_OR_JPEG = @"Camera4K2KMpegJpeg_Getuid_Cgi";

        /// <summary>CGI名 MPEGまたはH264</summary>
        private const string CGI_NAME_MPEG_OR_H264 = @"Camera4K2KMpegH264_Getuid_Cgi";

        /// <summary>リトライCGI名</summary>
        private const string RETRY_CGI_NAME = @"_Retry";

        /// <summary>
        /// リトライ状態を表す列挙型
        /// </summary>
        public enum RetryState :int
        {
            /// <summary>リトライの最中</summary>
            DuringRetry,
            /// <summary>リトライ不要</summary>
            NotRetry
        }

        #region SendCgi          

        /// <summary>
        /// ログオンCGIを送信し、ログオン処理を行います。
        /// </summary>
        /// <param name="retry">リトライの最中かどうか</param>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="cameraImageFormat">画像フォーマット</param>
        /// <param name="cameraResolution">解像度</param>
        /// <param name="streamType">StreamType</param>
        /// <param name="encoderChannel">EncoderChannel</param>
        /// <param name="proxyName">プロキシ名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="proxySetting">プロキシ設定有無</param>
        /// <param name="fourStreamMode">4ストリームモードか否か</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="dispCatalogName">表示器機種名</param>
        /// <param name="version">バージョン</param>
        /// <param name="encoderInfo">エンコーダーチャンネル情報</param>
        /// <param name="layout">レイアウト</param>
        /// <param name="ssl">SSL設定の有無</param>
        /// <param name="quoridorType">4/3と16:9の表示回転状態</param>
        /// <param name="authentication">認証方法</param>
        /// <param name="activexStreamType">PSDKで指定されたストリーム</param>
        /// <returns>ログオン情報</returns>
        public static LogOnInfo SendCgi(
            EncoderLogOnCgiSender.RetryState retry,
            string hostName,
            int httpPort,
            string userName,
            SecureString password,
            int cameraImageFormat,
            ResolutionType cameraResolution,
            int streamType,
            int encoderChannel,
            string proxyName,
            int proxyPort,
            bool proxySetting,
            int fourStreamMode,
            int screenNumber,
            string dispCatalogName,
            string version,
            EncoderChInfo encoderInfo,
            AreaLayoutType layout,
            bool ssl,
            AreaQuoridorType quoridorType,
            HttpConnection.AuthenticationType authentication, int activexStreamType)
        {
            // Writes a debug trace on entry under the Camera4K2K log category, so every logon
            // attempt is visible in the application log whatever its outcome.
            APLog.Print(@"Camera4K2K", APLog.LogLevel.Debug, @"EncoderLogOnCgiSender.SendCgi()");

            // Created before any request so the WebException handler below always has an object to
            // put a Result on. Each CGI answer replaces this object: directly in the JPEG branch,
            // and through the ref parameter of CallCgi for H.264 and H.265.
            LogOnInfo loginfo = new LogOnInfo();

            // Used only by the JPEG branch. The H.264 and H.265 branches build their CGI name
            // inside CallCgi for each attempt.
            string sendCgiName = string.Empty; // 送信するCGI名

            string ch = string.Empty; //4ストリームモード時に使用

            // The channel selector is added only when four-stream mode is on (value 1) and
            // BaseStreamType is exactly 2, because BaseStreamType - 1 == 1 holds for no other
            // value. In every other case ch stays empty and the codec string is sent alone.
            if (fourStreamMode == 1 && encoderInfo.BaseStreamType - 1 == 1)
            {
                // For example, encoderChannel 3 gives "&ch=3", so the H.264 parameter becomes
                // "h264&ch=3" and the JPEG one becomes "jpeg&ch=3".
                ch += "&ch=" + encoderChannel.ToString();
            }

            // Only WebException is caught below. An ArgumentException thrown for an unknown
            // format, split count or stream type therefore leaves SendCgi without returning a
            // LogOnInfo and reaches the caller.
            try
            {
                // Http接続設定値を取得し、HTTP接続初期化を行う
                var conn = new HttpConnection(
                    hostName,
                    httpPort,
                    proxyName,
                    proxyPort,
                    proxySetting,
                    userName,
                    password,
                    ssl,
                    authentication);

                // Format 1 selects JPEG, 3 selects H.264 and 5 selects H.265. Every other value is
                // rejected by the default case.
                switch (cameraImageFormat)
                {
                    // JPEG needs no stream type negotiation. One request is sent to the MPEG/JPEG
                    // get-UID CGI, or to its retry variant, with "jpeg" plus the channel selector
                    // as the parameter.
                    case 1: // JPEG
                        #region JPEG

                        // 送信するCGIを取得
                        sendCgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);

                        // CGIを送信し、ログオン処理を行う
                        loginfo = (LogOnInfo)CgiSender.Instance.CallCgi(conn, sendCgiName,
                            VCODEC_JPEG + ch,
                            CgiSender.GetRandomValue);

                        // ログオン処理の結果がOKの場合、送信解像度を変更する 
                        if (LogOnResult.Ok == loginfo.Result)
                        {
                            // The resolution is rewritten only after a successful logon, so a
                            // failed LogOnInfo keeps whatever the CGI layer returned.
                            // ImageCaptureMode passed here comes from the camera's answer, not
                            // from the caller's arguments.
                            loginfo.Resolution = ChangeJpegResolution(cameraResolution, screenNumber, loginfo.ImageCaptureMode, dispCatalogName, version, layout, quoridorType);
                        }
                        #endregion
                        break;
                    // H.264 builds a table from codec value to stream type: h264 is 2, h264_2 is
                    // 3, h264_3 is 4 and h264_4 is 5. Candidates are added in the order CallCgi
                    // should try them, highest stream type first, so the lowest type, 2, is always
                    // the last fallback.
                    case 3: // H264
                    {
                        #region H264
                        // Keys are codec parameter strings and values are the stream type numbers
                        // that CallCgi records in encoderInfo.StreamType.
                        Dictionary<string, int> dicH264 = new Dictionary<string, int>();

                        // BaseStreamTypeが１の場合は、分割数により分岐する
                        // それ以外の場合は、BaseStreamType の値から分岐する

                        if (1 == encoderInfo.BaseStreamType)
                        {
                            // Candidates depend on the split count, on the 4:3/16:9 rotation
                            // setting and on the layout. Any rotation value other than Enable is
                            // handled like Disable by the shared default label.
                            switch (screenNumber)
                            {
                                case 1:
                                case 2: //2分割時は、1分割時と同一の処理
                                    {
                                        // A single candidate: only stream type 2 is tried, so a
                                        // mismatch here ends negotiation with
                                        // StreamTypeMismatchError.
                                        dicH264.Add(VCODEC_H264_1, 2);
                                        break;
                                    }
                                // Three-way split. With rotation enabled, or with layout A, only
                                // stream type 2 is offered; any other layout tries 4, then 3, then
                                // 2.
                                case 3:
                                    {
                                        switch (quoridorType)
                                        {
                                            case AreaQuoridorType.Enable:
                                            {
                                               dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                            case AreaQuoridorType.Disable:
                                            default:
                                            {
                                                if (AreaLayoutType.A == layout)
                                                {
                                                    dicH264.Add(VCODEC_H264_1, 2);
                                                }
                                                else
                                                {
                                                    dicH264.Add(VCODEC_H264_3, 4);
                                                    dicH264.Add(VCODEC_H264_2, 3);
                                                    dicH264.Add(VCODEC_H264_1, 2);
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                // Four-way split tries stream type 3 first and falls back to 2.
                                case 4:
                                    {
                                        dicH264.Add(VCODEC_H264_2, 3);
                                        dicH264.Add(VCODEC_H264_1, 2);
                                        break;
                                    }
                                // 9, 12, 16 and 25 splits try 4, 3 and 2 in that order.
                                case 9:
                                case 12:
                                case 16:
                                case 25:
                                    {
                                        dicH264.Add(VCODEC_H264_3, 4);
                                        dicH264.Add(VCODEC_H264_2, 3);
                                        dicH264.Add(VCODEC_H264_1, 2);
                                        break;
                                    }
                                // 36, 49 and 64 splits start at stream type 4 when the display
                                // model passes the standard-chassis check and at 5 otherwise, then
                                // fall back to 3 and 2.
                                case 36:
                                case 49:
                                case 64:
                                    {
                                        // カメラ4K/2K標準筐体の場合
                                        if (Camera4kStdCommon.IsCamera4kStdCommon(dispCatalogName))
                                        {
                                            dicH264.Add(VCODEC_H264_3, 4);
                                        }
                                        //カメラ4K/2K標準筐体以外
                                        else
                                        {
                                            dicH264.Add(VCODEC_H264_4, 5);
                                        }
                                        dicH264.Add(VCODEC_H264_2, 3);
                                        dicH264.Add(VCODEC_H264_1, 2);
                                        break;
                                    }
                                // Five-way split: rotation enabled offers only 2; otherwise the
                                // order is 4, 3, 2.
                                case 5:
                                    {
                                        switch (quoridorType)
                                        {
                                            case AreaQuoridorType.Enable:
                                            {
                                                dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                            case AreaQuoridorType.Disable:
                                            default:
                                            {
                                                dicH264.Add(VCODEC_H264_3, 4);
                                                dicH264.Add(VCODEC_H264_2, 3);
                                                dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                // Six-way split: rotation enabled offers 3 then 2; otherwise the
                                // order is 4, 3, 2.
                                case 6:
                                    {
                                        switch (quoridorType)
                                        {
                                            case AreaQuoridorType.Enable:
                                            {
                                                dicH264.Add(VCODEC_H264_2, 3);
                                                dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                            case AreaQuoridorType.Disable:
                                            default:
                                            {
                                                dicH264.Add(VCODEC_H264_3, 4);
                                                dicH264.Add(VCODEC_H264_2, 3);
                                                dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                // Seven-way split: rotation enabled offers only 2. Otherwise
                                // layout A tries 3 then 2, and any other layout tries 4, 3, 2.
                                case 7:
                                    {
                                        switch (quoridorType)
                                        {
                                            case AreaQuoridorType.Enable:
                                            {
                                                dicH264.Add(VCODEC_H264_1, 2);
                                                break;
                                            }
                                            case AreaQuoridorType.Disable:
                                            default:
                                            {
                                                if (layout == AreaLayoutType.A)
                                                {
                                                    dicH264.Add(VCODEC_H264_2, 3);
                                                    dicH264.Add(VCODEC_H264_1, 2);
                                                }
                                                else
                                                {
                                                    dicH264.Add(VCODEC_H264_3, 4);
                                                    dicH264.Add(VCODEC_H264_2, 3);
                                                    dicH264.Add(VCODEC_H264_1, 2);
                                                }
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                // 10 and 13 splits ignore rotation: layout A tries 3 then 2, and
                                // other layouts try 4, 3, 2.
                                case 10:
                                case 13:
                                    {
                                        if (layout == AreaLayoutType.A)
                                        {
                                            dicH264.Add(VCODEC_H264_2, 3);
                                            dicH264.Add(VCODEC_H264_1, 2);
                                        }
                                        else
                                        {
                                            dicH264.Add(VCODEC_H264_3, 4);
                                            dicH264.Add(VCODEC_H264_2, 3);
                                            dicH264.Add(VCODEC_H264_1, 2);
                                        }
                                        break;
                                    }
                                // Split counts not listed, such as 8 or 11, are rejected here
                                // before any request is sent.
                                default:
                                    {
                                        throw new System.ArgumentException(@"screenNumber");
                                    }
                            }

                            // With AI privacy guard on (1 or more), each candidate's stream type
                            // is converted by ConvertToStreamTypeUsedInMosaic. The privacy-guard
                            // channel flag (nonzero or not) is passed along, and the result is
                            // rebuilt into a one-entry table by CreateStreamTypeDic.
                            if (1 <= encoderInfo.AIPrivacyGuard)
                            {
                                // AIPrivacyGuardが有効の時はストリームタイプを変更する
                                // 変換後のストリームタイプが重複する場合があるため、重複を除く

                                Dictionary<string, int> newDicH264 = new Dictionary<string, int>();

                                // Candidates are merged in their original order, and a codec value
                                // already present is skipped. When two candidates convert to the
                                // same stream type, the earlier one keeps its place. For example,
                                // if 3 and 2 both converted to 2, the table would hold the single
                                // entry h264 → 2. A converted value outside 2 to 5 makes
                                // CreateStreamTypeDic throw ArgumentException.
                                foreach (KeyValuePair<string, int> key in dicH264)
                                {
                                    foreach (
                                        KeyValuePair<string, int> innerKey in
                                            CreateStreamTypeDic(CompressType.H264,
                                                (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)key.Value,
                                                    encoderInfo.AIPrivacyGuardCH != 0)))
                                    {
                                        if (!newDicH264.ContainsKey(innerKey.Key))
                                        {
                                            newDicH264.Add(innerKey.Key, innerKey.Value);
                                        }
                                    }
                                }
                                // The merged table replaces the split-count table, so the later
                                // steps only see converted stream types.
                                dicH264 = newDicH264;
                            }
                        }
                        else
                        {
                            // For BaseStreamType 2 to 5 the base type itself is the only
                            // candidate, whatever the split count, rotation or layout.
                            switch (encoderInfo.BaseStreamType)
                            {
                                case 2:
                                    {
                                        dicH264.Add(VCODEC_H264_1, 2);
                                        break;
                                    }
                                case 3:
                                    {
                                        dicH264.Add(VCODEC_H264_2, 3);
                                        break;
                                    }
                                case 4:
                                    {
                                        dicH264.Add(VCODEC_H264_3, 4);
                                        break;
                                    }
                                case 5:
                                    {
                                        dicH264.Add(VCODEC_H264_4, 5);
                                        break;
                                    }
                                default:
                                    {
                                        // BaseStreamType 0, negative values or values above 5 are
                                        // rejected before any request is sent.
                                        throw new System.ArgumentException(@"streamType");
                                    }
                            }

                            // With privacy guard on, the single candidate is replaced by the
                            // converted stream type. CreateStreamTypeDic again limits the result
                            // to 2 to 5.
                            if (1 <= encoderInfo.AIPrivacyGuard)
                            {
                                dicH264 = CreateStreamTypeDic(CompressType.H264,
                                    (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)encoderInfo.BaseStreamType,
                                        encoderInfo.AIPrivacyGuardCH != 0));
                            }
                        }

                        // A nonzero activexStreamType overrides every table built above. Exactly
                        // that stream type is tried once, with no fallback and no attempt with the
                        // stored StreamType, and a value outside 2 to 5 throws.
                        if (activexStreamType != 0)
                        {
                            dicH264 = CreateStreamTypeDic(CompressType.H264, activexStreamType);

                            //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                            CallCgi(conn, dicH264, ch, retry, ref loginfo, ref encoderInfo);
                        }
                        else
                        {
                            // Stays empty when the stored stream type is not tried. Either an
                            // empty table or a mismatch answer for the stored type sends the full
                            // candidate table next, which may try the same codec value a second
                            // time. Any other answer from the stored type, success or error, ends
                            // negotiation.
                            var dicH264OrgStreamType = new Dictionary<string, int>();

                            // The stream type remembered in encoderInfo is tried first. This
                            // happens only when one has been recorded (nonzero) and BaseStreamType
                            // is not 1, the split-driven case.
                            if (0 != encoderInfo.StreamType && 1 != encoderInfo.BaseStreamType)
                            {
                                // The remembered type goes through the same privacy-guard
                                // conversion as the candidate table, so both attempts use the same
                                // kind of stream type number.
                                if (1 <= encoderInfo.AIPrivacyGuard)
                                {
                                    dicH264OrgStreamType = CreateStreamTypeDic(CompressType.H264,
                                        (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)encoderInfo.StreamType,
                                            encoderInfo.AIPrivacyGuardCH != 0));
                                }
                                else
                                {
                                    dicH264OrgStreamType = CreateStreamTypeDic(CompressType.H264,
                                        encoderInfo.StreamType);
                                }

                                // Sends the remembered stream type. CallCgi stores the camera's
                                // answer in loginfo and the tried type in encoderInfo.StreamType,
                                // which the fallback test below then reads through loginfo.Result.
                                if (0 < dicH264OrgStreamType.Count)
                                {
                                    //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                                    //試行が必要な順に格納されたチェック表をもとに試行を行う
                                    CallCgi(conn, dicH264OrgStreamType, ch, retry, ref loginfo, ref encoderInfo);
                                }
                            }

                            //ストリームタイプ不一致、または元のストリームタイプで試行していない場合はチェック表をもとに試行する
                            if (LogOnResult.StreamTypeMismatchError == loginfo.Result ||
                                0 == dicH264OrgStreamType.Count)
                            {
                                //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                                //試行が必要な順に格納されたチェック表をもとに試行を行う
                                CallCgi(conn, dicH264, ch, retry, ref loginfo, ref encoderInfo);
                            }
                        }

                        #endregion
                        break;
                    }
                    // H.265 applies the same rules as H.264, with h265, h265_2, h265_3 and h265_4
                    // standing for stream types 2, 3, 4 and 5. Requests go to the same MPEG/H.264
                    // get-UID CGI name through CallCgi.
                    case 5: // H265
                    {
                        #region H265
                        // Keys are H.265 codec parameter strings; values are the stream type
                        // numbers that CallCgi records.
                        Dictionary<string, int> dicH265 = new Dictionary<string, int>();

                        // BaseStreamTypeが１の場合は、分割数により分岐する
                        // それ以外の場合は、BaseStreamType の値から分岐する

                        if (1 == encoderInfo.BaseStreamType)
                        {
                            // Same split-count table as the H.264 branch. Counts not listed throw
                            // ArgumentException.
                            switch (screenNumber)
                            {
                                case 1:
                                case 2: //2分割時は、1分割時と同一の処理
                                {
                                    dicH265.Add(VCODEC_H265_1, 2);
                                    break;
                                }
                                // Three-way split: only 2 with rotation enabled or layout A;
                                // otherwise 4, 3, 2.
                                case 3:
                                {
                                    switch (quoridorType)
                                    {
                                        case AreaQuoridorType.Enable:
                                        {
                                           dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                        case AreaQuoridorType.Disable:
                                        default:
                                        {
                                            if (AreaLayoutType.A == layout)
                                            {
                                                dicH265.Add(VCODEC_H265_1, 2);
                                            }
                                            else
                                            {
                                                dicH265.Add(VCODEC_H265_3, 4);
                                                dicH265.Add(VCODEC_H265_2, 3);
                                                dicH265.Add(VCODEC_H265_1, 2);
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                }
                                // Four-way split tries 3 and then 2.
                                case 4:
                                {
                                    dicH265.Add(VCODEC_H265_2, 3);
                                    dicH265.Add(VCODEC_H265_1, 2);
                                    break;
                                }
                                case 9:
                                case 12:
                                case 16:
                                case 25:
                                {
                                    dicH265.Add(VCODEC_H265_3, 4);
                                    dicH265.Add(VCODEC_H265_2, 3);
                                    dicH265.Add(VCODEC_H265_1, 2);
                                    break;
                                }
                                // 36, 49 and 64 splits start at 4 for standard-chassis display
                                // models and at 5 otherwise, then fall back to 3 and 2.
                                case 36:
                                case 49:
                                case 64:
                                {
                                    // カメラ4K/2K標準筐体の場合
                                    if (Camera4kStdCommon.IsCamera4kStdCommon(dispCatalogName))
                                    {
                                        dicH265.Add(VCODEC_H265_3, 4);
                                    }
                                    //カメラ4K/2K標準筐体以外
                                    else
                                    {
                                        dicH265.Add(VCODEC_H265_4, 5);
                                    }
                                    dicH265.Add(VCODEC_H265_2, 3);
                                    dicH265.Add(VCODEC_H265_1, 2);
                                    break;
                                }
                                case 5:
                                {
                                    switch (quoridorType)
                                    {
                                        case AreaQuoridorType.Enable:
                                        {
                                            dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                        case AreaQuoridorType.Disable:
                                        default:
                                        {
                                            dicH265.Add(VCODEC_H265_3, 4);
                                            dicH265.Add(VCODEC_H265_2, 3);
                                            dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                    }
                                    break;
                                }
                                case 6:
                                {
                                    switch (quoridorType)
                                    {
                                        case AreaQuoridorType.Enable:
                                        {
                                            dicH265.Add(VCODEC_H265_2, 3);
                                            dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                        case AreaQuoridorType.Disable:
                                        default:
                                        {
                                            dicH265.Add(VCODEC_H265_3, 4);
                                            dicH265.Add(VCODEC_H265_2, 3);
                                            dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                    }
                                    break;
                                }
                                // Seven-way split: only 2 with rotation enabled; otherwise layout
                                // A gives 3, 2 and other layouts give 4, 3, 2.
                                case 7:
                                {
                                    switch (quoridorType)
                                    {
                                        case AreaQuoridorType.Enable:
                                        {
                                           dicH265.Add(VCODEC_H265_1, 2);
                                            break;
                                        }
                                        case AreaQuoridorType.Disable:
                                        default:
                                        {
                                            if (layout == AreaLayoutType.A)
                                            {
                                                dicH265.Add(VCODEC_H265_2, 3);
                                                dicH265.Add(VCODEC_H265_1, 2);
                                            }
                                            else
                                            {
                                                dicH265.Add(VCODEC_H265_3, 4);
                                                dicH265.Add(VCODEC_H265_2, 3);
                                                dicH265.Add(VCODEC_H265_1, 2);
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                }
                                // 10 and 13 splits: layout A gives 3, 2; other layouts give 4, 3,
                                // 2.
                                case 10:
                                case 13:
                                {
                                    if (AreaLayoutType.A == layout)
                                    {
                                        dicH265.Add(VCODEC_H265_2, 3);
                                        dicH265.Add(VCODEC_H265_1, 2);
                                    }
                                    else
                                    {
                                        dicH265.Add(VCODEC_H265_3, 4);
                                        dicH265.Add(VCODEC_H265_2, 3);
                                        dicH265.Add(VCODEC_H265_1, 2);
                                    }
                                    break;
                                }
                                default:
                                {
                                    throw new System.ArgumentException(@"screenNumber");
                                }
                            }
                            
                            // Privacy-guard conversion with duplicate removal, identical to the
                            // H.264 branch but producing H.265 codec values.
                            if (1 <= encoderInfo.AIPrivacyGuard)
                            {
                                // AIPrivacyGuardが有効の時はストリームタイプを変更する
                                // 変換後のストリームタイプが重複する場合があるため、重複を除く

                                Dictionary<string, int> newDicH265 = new Dictionary<string, int>();

                                foreach (KeyValuePair<string, int> key in dicH265)
                                {
                                    foreach (KeyValuePair<string, int> innerKey in CreateStreamTypeDic(CompressType.H265, (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)key.Value, encoderInfo.AIPrivacyGuardCH != 0)))
                                    {
                                        if (!newDicH265.ContainsKey(innerKey.Key))
                                        {
                                            newDicH265.Add(innerKey.Key, innerKey.Value);
                                        }
                                    }
                                }
                                dicH265 = newDicH265;
                            }
                        }
                        else
                        {
                            // BaseStreamType 2 to 5 selects one H.265 candidate; other values
                            // throw.
                            switch (encoderInfo.BaseStreamType)
                            {
                                case 2:
                                {
                                    dicH265.Add(VCODEC_H265_1, 2);
                                    break;
                                }
                                case 3:
                                {
                                    dicH265.Add(VCODEC_H265_2, 3);
                                    break;
                                }
                                case 4:
                                {
                                    dicH265.Add(VCODEC_H265_3, 4);
                                    break;
                                }
                                case 5:
                                {
                                    dicH265.Add(VCODEC_H265_4, 5);
                                    break;
                                }
                                default:
                                {
                                    throw new System.ArgumentException(@"streamType");
                                }
                            }
                            
                            // The privacy-guard conversion of the single base candidate, limited
                            // to 2 to 5 as before.
                            if (1 <= encoderInfo.AIPrivacyGuard)
                            {
                                dicH265 = CreateStreamTypeDic(CompressType.H265, (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)encoderInfo.BaseStreamType, encoderInfo.AIPrivacyGuardCH != 0));
                            }
                        }

                        // A nonzero activexStreamType again forces a single attempt with exactly
                        // that stream type and no fallback.
                        if (activexStreamType != 0)
                        {
                            dicH265 = CreateStreamTypeDic(CompressType.H265, activexStreamType);

                            //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                            CallCgi(conn, dicH265, ch, retry, ref loginfo, ref encoderInfo);
                        }
                        else
                        {
                            // Stays empty unless the remembered stream type is tried. An empty
                            // table or a mismatch answer sends the full H.265 table next, as in
                            // the H.264 branch.
                            var dicH265OrgStreamType = new Dictionary<string, int>();

                            // Only a recorded (nonzero) stream type outside the split-driven case
                            // (BaseStreamType 1) is tried first.
                            if (0 != encoderInfo.StreamType && 1 != encoderInfo.BaseStreamType)
                            {
                                if (1 <= encoderInfo.AIPrivacyGuard)
                                {
                                    dicH265OrgStreamType = CreateStreamTypeDic(CompressType.H265, (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)encoderInfo.StreamType, encoderInfo.AIPrivacyGuardCH != 0));
                                }
                                else
                                {
                                    dicH265OrgStreamType = CreateStreamTypeDic(CompressType.H265, encoderInfo.StreamType);
                                }

                                if (0 < dicH265OrgStreamType.Count)
                                {
                                    //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                                    //試行が必要な順に格納されたチェック表をもとに試行を行う
                                    CallCgi(conn, dicH265OrgStreamType, ch, retry, ref loginfo, ref encoderInfo);
                                }
                            }
                            
                            //ストリームタイプ不一致、または元のストリームタイプで試行していない場合はチェック表をもとに試行する
                            if (LogOnResult.StreamTypeMismatchError == loginfo.Result || 0 == dicH265OrgStreamType.Count)
                            {
                                //送信するCGIを取得しCGIを送信し、ログオン処理を行う
                                //試行が必要な順に格納されたチェック表をもとに試行を行う
                                CallCgi(conn, dicH265, ch, retry, ref loginfo, ref encoderInfo);
                            }
                        }

                        #endregion
                        break;
                    }
                    // Formats other than 1, 3 and 5 reach here.
                    default:
                        throw new System.ArgumentException(@"cameraImageFormat");
                }

                // A successful logon is checked against the four-stream setting. Crop capture mode
                // is accepted only with fourStreamMode 1, and any other capture mode only when
                // fourStreamMode is not 1. A mismatch turns Ok into FourStreamModeError and leaves
                // the rest of the returned information in place.
                if (LogOnResult.Ok == loginfo.Result)
                {
                    // ImageCaptureMode is the value reported in the camera's answer.
                    if (ImageCapture.ModeCrop == loginfo.ImageCaptureMode)
                    {
                        // Cropモードかつ、4ストリーム設定が無効の場合、カメラモードエラーをセット
                        if (1 != fourStreamMode)
                        {
                            loginfo.Result = LogOnResult.FourStreamModeError;
                        }
                    }
                    else
                    {
                        // 4ストリーム設定が有効の場合、カメラモードエラーをセット
                        if (1 == fourStreamMode)
                        {
                            loginfo.Result = LogOnResult.FourStreamModeError;
                        }
                    }
                }
                // Any result other than Ok from the CGI layer is returned unchanged.
                return loginfo;
            }
            catch (System.Net.WebException ex)
            {
                // Connection failures become a LogOnResult instead of an exception. loginfo may
                // still hold the fields of an earlier attempt in the same call, because CallCgi
                // assigns it after each answer; only Result is overwritten here.
                APLog.Print(@"Camera4K2K", APLog.LogLevel.Debug, @"EncoderLogOnCgiSender.SendCgi() ★WebException ex=" + ex.Message);
                // The HTTP layer may attach an error code to the exception's Data under "errcode".
                // Without one, the failure is reported as a timeout.
                if (ex?.Data.Contains(@"errcode") == true)
                {
                    int errcode = (int)ex.Data[@"errcode"];
                    // Codes 1, 2 and 4 map to the certificate results and 0x10 to the HTTPS
                    // refusal result. Any other code is treated like a missing code and becomes
                    // Timeout.
                    switch (errcode)
                    {
                        case 1:
                            loginfo.Result = LogOnResult.CertificateErr;
                            break;
                        case 2:
                            loginfo.Result = LogOnResult.CertificateErrExpiredDate;
                            break;
                        case 4:
                            loginfo.Result = LogOnResult.CertificateErrNameMismatch;
                            break;
                        case 0x10:
                            loginfo.Result = LogOnResult.HttpsConnectionRefused;
                            break;
                        default:
                            loginfo.Result = LogOnResult.Timeout;
                            break;
                    }
                }
                else
                {
                    loginfo.Result = LogOnResult.Timeout;
                }

                // Returned from the handler so the caller always gets a LogOnInfo for network
                // failures.
                return loginfo;
            }
        }

        /// <summary>
        /// リトライ中のログオンか否かを判定し、CGI名を返却する関数
        /// </summary>
        /// <param name="cgiName">CGI名</param>
        /// <param name="retry">リトライ状態</param>
        /// <returns>CGI名</returns>
        private static string CheckRetry(string cgiName, RetryState retry)
        {
            // Returns the name unchanged unless the logon is a retry. For example, DuringRetry
            // turns Camera4K2KMpegH264_Getuid_Cgi into Camera4K2KMpegH264_Getuid_Cgi_Retry, while
            // NotRetry returns it as given.
            string functionName = cgiName;

            if (retry.Equals(RetryState.DuringRetry))
            {
                functionName += RETRY_CGI_NAME;
            }

            return functionName;
        }
        #endregion

        /// <summary>
        /// 4K/2Kカメラに対して、JPEGカメラのログオン情報の解像度をエンコーダ設定解像度に変更する
        /// </summary>
        /// <param name="cameraResolution">解像度</param>
        /// <param name="screenNumber">分割数</param>
        /// <param name="imageCaptureMode">Crop画像モードかどうか</param>
        /// <param name="dispCatalogName">カメラの型式</param>
        /// <param name="version">バージョン</param>
        /// <param name="layout">レイアウト</param>
        /// <param name="quoridorType">4:3,16:9表示回転設定の状態</param>
        /// <returns>解像度を表す値</returns>
        private static int ChangeJpegResolution(
            ResolutionType cameraResolution,
            int screenNumber,
            ImageCapture imageCaptureMode,
            string dispCatalogName,
            string version,
            AreaLayoutType layout,
            AreaQuoridorType quoridorType)
        {
            // Maps the encoder resolution setting to the single value stored in
            // LogOnInfo.Resolution. Only QVGA_4_3 also depends on split count, layout and
            // rotation; every other setting maps to a fixed number.
            int resultResolution;

            // 解像度ごとに、送信解像度を定義
            switch (cameraResolution)
            {
                case ResolutionType.QVGA_4_3:
                {
                    // For QVGA_4_3 the large grids of 9, 16, 25, 36, 49 and 64 always get 320.
                    switch (screenNumber)
                    {
                        case 9:
                        case 16:
                        case 25:
                        case 36:
                        case 49:
                        case 64:
                        {
                            resultResolution = 320;
                            break;
                        }
                        default:
                        {
                            // Splits of 1 to 4 get 640; 6 and the remaining counts depend on
                            // layout and rotation.
                            switch (screenNumber)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    resultResolution = 640;
                                    break;
                                // Six-way split drops to 320 only when there is no layout and
                                // rotation is disabled; any other combination keeps 640.
                                case 6:
                                {
                                    if ((AreaLayoutType.None == layout) &&
                                        (AreaQuoridorType.Disable == quoridorType))
                                    {
                                        resultResolution = 320;
                                    }
                                    else
                                    {
                                        resultResolution = 640;
                                    }
                                    break;
                                }
                                // Remaining split counts, such as 5, 7, 10, 12 or 13, get 640 only
                                // with layout A and 320 with any other layout. For example, a
                                // 7-way split with layout None gives 320.
                                default:
                                {
                                    if (AreaLayoutType.None != layout &&
                                        AreaLayoutType.A == layout)
                                    {
                                        resultResolution = 640;
                                    }
                                    else
                                    {                                        
                                        resultResolution = 320;
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                // The remaining cases depend only on the resolution setting. QXGA and QWXGA
                // settings give 2048, HD and quad VGA give 1280, SVGA gives 800, and the listed
                // VGA and Full HD settings give 640.
                case ResolutionType.QXGA_4_3:
                case ResolutionType.QWXGA_16_9_1:
                case ResolutionType.QWXGA_16_9_2:
                {
                    resultResolution = 2048;
                    break;
                }
                case ResolutionType.QuadVGA_4_3:
                case ResolutionType.HD_16_9_1:
                case ResolutionType.HD_16_9_2:
                case ResolutionType.HD_16_9_3:
                case ResolutionType.HD_16_9_1_2K:
                case ResolutionType.HD_16_9_2_2K:
                case ResolutionType.HD_16_9_3_2K:
                {
                    resultResolution = 1280;
                    break;
                }
                case ResolutionType.SVGA_4_3:
                {
                    resultResolution = 800;
                    break;
                }
                case ResolutionType.VGA_4_3:
                case ResolutionType.VGA_16_9_1:
                case ResolutionType.VGA_16_9_2:
                case ResolutionType.FullHD_16_9_2:
                case ResolutionType.FullHD_16_9_3:
                case ResolutionType.FullHD_16_9_4:
                case ResolutionType.VGA_16_10:
                case ResolutionType.FullHD_16_9_2K:
                case ResolutionType.FullHD_16_9_1_2K:
                case ResolutionType.FullHD_16_9_3_2K:
                case ResolutionType.FullHD_16_9_4_2K:
                case ResolutionType.FullHD_16_10_2K:
                case ResolutionType.FullHD_16_9_5_2K:
                case ResolutionType.FullHD_16_9_6_2K:
                {
                    resultResolution = 640;
                    break;
                }
                // The listed QVGA and 2K VGA variants give 320. QXGA_16_9 gives 1920, WUXGA_16_10
                // gives 1600, the WQXGA settings give 2560, Half_4K_16_9 gives 3840 and
                // DCI_4K_17_9 gives 4000.
                case ResolutionType.QVGA_4_3_2K:
                case ResolutionType.QVGA_16_9:
                case ResolutionType.QVGA_16_9_2K:
                case ResolutionType.VGA_16_9_1_2K:
                case ResolutionType.VGA_16_9_2_2K:
                case ResolutionType.VGA_16_9_3_2K:
                case ResolutionType.QVGA_16_10:
                {
                    resultResolution = 320;
                    break;
                }
                case ResolutionType.QXGA_16_9:
                {
                    resultResolution = 1920;
                    break;
                }
                case ResolutionType.WUXGA_16_10:
                {
                    resultResolution = 1600;
                    break;
                }
                case ResolutionType.WQXGA_16_10:
                case ResolutionType.WQXGA_16_9_1:
                case ResolutionType.WQXGA_16_9_2:
                {
                    resultResolution = 2560;
                    break;
                }
                case ResolutionType.Half_4K_16_9:
                {
                    resultResolution = 3840;
                    break;
                }
                case ResolutionType.DCI_4K_17_9:
                {
                    resultResolution = 4000;
                    break;
                }
                // Resolution settings not listed fall back to 640.
                default:
                {
                    resultResolution = 640;
                    break;
                }
            }

            // Logs the chosen value so the resolution sent back with the logon can be traced.
            APLog.Print(@"Camera4K2K", APLog.LogLevel.Debug, @"Camera4K2K Resolution=" + resultResolution);
            
            return resultResolution;
        }
        
        /// <summary>
        /// チェック表の順にCGIを送信し、ログオン処理を行います。
        /// </summary>
        /// <param name="conn">送信先情報</param>
        /// <param name="dicComb">H264のバリエーションのチェック表をもとに試行する。</param>
        /// <param name="ch">チャンネル指定パラメータ</param>
        /// <param name="retry">リトライ状態</param>
        /// <param name="logOnInfo">ログオン情報</param>
        /// <param name="encoderInfo">エンコーダーチャンネル情報</param>
        private static void CallCgi(HttpConnection conn, Dictionary<string, int> dicComb, string ch, RetryState retry,
            ref LogOnInfo logOnInfo, ref EncoderChInfo encoderInfo)
        {
            // Tries the candidates in the table's enumeration order. The loop ends at the first
            // answer that is not StreamTypeMismatchError, so an Ok or any other error stops
            // negotiation. If every candidate mismatches, logOnInfo ends with the last mismatch
            // answer, and an empty table leaves logOnInfo untouched.
            foreach (var d in dicComb)
            {
                // The retry suffix depends only on retry, so every attempt in one pass uses the
                // same CGI name. The codec value plus the channel selector forms the parameter,
                // and CgiSender.GetRandomValue is passed alongside it.
                var sendCgiName = EncoderLogOnCgiSender.CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                //CGIを送信し、ログオン処理を行う
                logOnInfo = (LogOnInfo) CgiSender.Instance.CallCgi(conn, sendCgiName, d.Key + ch,
                    CgiSender.GetRandomValue);
                // The tried stream type is written back before the result is checked. After the
                // loop, encoderInfo.StreamType holds the last type attempted, whether it succeeded
                // or not, and through the ref parameter SendCgi sees the same value.
                encoderInfo.StreamType = d.Value;

                // Only a mismatch moves on to the next, lower stream type. A WebException from the
                // request leaves the loop immediately and is handled in SendCgi.
                if (LogOnResult.StreamTypeMismatchError != logOnInfo.Result)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 試行が必要な送信CGIをディクショナリとして返します。
        /// </summary>
        /// <param name="compressType">コーデック</param>
        /// <param name="streamType">streamType</param>
        /// <returns>試行する送信CGIのチェック表</returns>
        private static Dictionary<string, int> CreateStreamTypeDic(CompressType compressType, int streamType)
        {
            // Turns one stream type into a one-entry table for the given codec: 2 maps to h264 or
            // h265, 3 to the _2 variant, 4 to _3 and 5 to _4. Any other stream type throws
            // ArgumentException, and a codec other than H.264 or H.265 returns an empty table.
            var dicH26X = new Dictionary<string, int>();

            //H265 のチェック表
            if (CompressType.H265 == compressType)
            {
                if (2 == streamType)
                {
                    dicH26X.Add(VCODEC_H265_1, 2);
                }
                else if (3 == streamType)
                {
                    dicH26X.Add(VCODEC_H265_2, 3);
                }
                else if (4 == streamType)
                {
                    dicH26X.Add(VCODEC_H265_3, 4);
                }
                else if (5 == streamType)
                {
                    dicH26X.Add(VCODEC_H265_4, 5);
                }
                else
                {
                    // Stream types outside 2 to 5 are rejected for H.265, including zero and the
                    // value 1 used as the split-driven base type.
                    throw new System.ArgumentException(@"h265 activexStreamType");
                }
            }
            //H264 のチェック表
            else if (CompressType.H264 == compressType)
            {
                if (2 == streamType)
                {
                    dicH26X.Add(VCODEC_H264_1, 2);
                }
                else if (3 == streamType)
                {
                    dicH26X.Add(VCODEC_H264_2, 3);
                }
                else if (4 == streamType)
                {
                    dicH26X.Add(VCODEC_H264_3, 4);
                }
                else if (5 == streamType)
                {
                    dicH26X.Add(VCODEC_H264_4, 5);
                }
                else
                {
                    // Stream types outside 2 to 5 are rejected for H.264 in the same way.
                    throw new System.ArgumentException(@"h265 activexStreamType");
                }
            }

            // The table holds at most one entry, so callers that merge several of these tables do
            // their own duplicate removal.
            return dicH26X;
        }
    }
}
