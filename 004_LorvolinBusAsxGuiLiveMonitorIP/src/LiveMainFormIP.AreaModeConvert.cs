/*
 * Helpers of the live monitor form that turn UI state into the values the rest of the form uses.
 * Status-bar flags are written into a ClGetStatusNtyData passed by ref, so the caller's copy holds
 * the new alarm, error and recording values once the call returns. Camera status and equipment
 * details come from command objects looked up by name, and a separate path runs when a command is
 * not OK. Window messages reset the thread culture on each message and shut down the image area on
 * close. The remaining methods are pure conversions: layout modes per monitor index, jump-interval
 * indices to TimeSpans, a comma-separated area string to its fields, and screen counts to and from
 * layout codes.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Common;



using Lorvolin.Bus.Asx.Logic.Common;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// このクラスにデザイナによって添付されているすべてのイベント ハンドラのコードを記述しています。
    /// </summary>
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        /// <summary>
        /// 状態バーの部分状態表示を設定する Partial状態（２ビット目）
        /// </summary>
        /// <param name="res">取得した状態</param>
        private void DisplayPartial2StatusBar(ref ClGetStatusNtyData res, bool value)
        {
            // Turns the flag into 0 or 1. The same number is then written to both the alarm and
            // the error state, so the two fields never differ after this call. Because res is
            // passed by ref, the caller's struct or object reference sees the change.
            int tmpValue = 0;
            if (value)
            {
                tmpValue = 1;
            }
            else
            {
                tmpValue = 0;
            }
            // The alarm and error states are always set together from the one flag, e.g. value
            // false gives stateAlarm 0 and stateError 0.
            res.stateAlarm = tmpValue;
            res.stateError = tmpValue;
        }

        /// <summary>
        /// 状態バーの記録状態表示を設定する
        /// </summary>
        /// <param name="res">取得した状態</param>
        /// <param name="value">記録状態</param>
        private void DisplayRecStatusBar(ref ClGetStatusNtyData res, bool value)
        {
            // Turns the recording flag into 1 for true and 0 for false, the integer form the
            // status data uses for its state fields.
            int tmpValue = 0;
            if (value)
            {
                tmpValue = 1;
            }
            else
            {
                tmpValue = 0;
            }
            // Only stateRec is touched here; the alarm and error fields keep whatever they held
            // before.
            res.stateRec = tmpValue;

        }

        /// <summary>
        /// Get独立IPカメラ状態のコマンド
        /// </summary>
        /// <param name="res">取得した状態</param>
        private void QueryCommandGetIndependentCameraStatus(ref ClGetStatusNtyData res, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // クエリ実行
            QueryCommandParameter param = new QueryCommandParameter();
            // The query targets the equipment of the area currently selected in the image area, so
            // a selection must exist before this is called.
            param.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;    // 独立IPカメラEquipID
            // QueryCommand returns a CommandInfo whose status tells whether the camera-status
            // command can run for that equipment; its result is read without a null check.
            CommandInfo info = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, param);  //コマンドを取得

            //コマンド実行
            if (info.CommandStatus == CommandStatus.OK)
            {
                // On success the audio settings from the caller are passed through unchanged
                // together with the command, and GetCameraStatus fills res from them.
                GetCameraStatus(ref res, info, audioLivePlay, soundState, volume, volume2317);
            }
            else
            {
                // When the command cannot be run, res is handed to NonDisplayAudioIcon instead, so
                // no camera status is read on this path.
                NonDisplayAudioIcon(ref res);
            }
        }

        /// <summary>
        /// 指定された機器情報を機器情報取得で調べて返す
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器モデル</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Starts as null so that a QueryCommand call which leaves it unset is treated the same
            // as a failed status check below.
            CommandInfo info = null;

            // This check runs first, before the database is asked for the equipment. It is made
            // without a parameter object, so it does not depend on which equipment is asked for.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO
                                                     , null
                                                     , out info);


            // Both a null result and a non-OK status end in null. Callers must therefore handle
            // null for a failed check as well as for an unknown equipment ID.
            if (info != null && info.CommandStatus == CommandStatus.OK)
            {
                EquipmentModel equipmentModel = null;

                // GetEquipmentInfo signals success with a return value of 0 and fills
                // equipmentModel through ref. Any other return code gives null, even if the model
                // was partly filled.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentModel) == 0)
                {
                    return equipmentModel;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// LiveMainFormIPクラスのWndProcメソッドに対するオーバーライドメソッド
        /// -------------
        /// ウィンドウメッセージを処理して、コントロールの描画をする
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The UI culture is reset from the settings on every message the window gets. Strings
            // loaded while a message is handled therefore follow the configured culture, even if
            // another part of the program changed the thread's culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            switch (m.Msg)
            {
                // WM_CLOSE is handled first and then still falls through to base.WndProc below, so
                // the form closes as usual after the image area has been shut down.
                case (int)WM_CLOSE:
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.WndProc(WM_CLOSE)");
                    // The areas are stopped before the video resources are released; doing this
                    // the other way round would release video objects that are still in use.
                    uiaImageArea.StopAllArea();
                    uiaImageArea.EvVideoDispose();
                    break;
            }

            // Any exception thrown while the base class handles the message is only logged at
            // Trace level. It is not rethrown, so the message loop keeps running and the caller
            // never sees the error.
            try
            {
                base.WndProc(ref m);
            }
            catch (System.Exception err)
            {
                // ここでトレース出力を行い
                APLog.PrintEx("LiveMainForm", APLog.LogLevel.Trace, "Message = " + err.Message);
                // The stack trace is written as a second log line after the message, so the two
                // must be read together in the trace log.
                APLog.PrintEx("LiveMainForm", APLog.LogLevel.Trace, "StackTrace = " + err.StackTrace);
            }
        }

        /// <summary>
        /// AreaModeTypeをライブモニターIP用のモードに置き換える
        /// </summary>
        private ImageAreaUC.AreaModeType AreaModeToAreaModeIP(ImageAreaUC.AreaModeType areaMode)
        {

            // OneMode is the fallback for every monitor index and every mode not listed below.
            ImageAreaUC.AreaModeType retMode = ImageAreaUC.AreaModeType.OneMode;

            // _LiveMonitorIPIdx picks which monitor the layout is converted for. Index 0 keeps
            // most modes; indices 1 to 3 only translate the four large layouts and turn every
            // other mode into OneMode.
            switch (_LiveMonitorIPIdx)
            {
                // Monitor 0 keeps most layouts as they are. The 25, 36, 49 and 64 layouts are
                // reduced: 25 and 36 become NineEtcMode, and 49 and 64 become SixteenMode.
                case 0:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            retMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                        case ImageAreaUC.AreaModeType.TwoAMode:
                            retMode = ImageAreaUC.AreaModeType.TwoAMode;
                            break;
                        case ImageAreaUC.AreaModeType.TwoBMode:
                            retMode = ImageAreaUC.AreaModeType.TwoBMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourMode:
                            retMode = ImageAreaUC.AreaModeType.FourMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            retMode = ImageAreaUC.AreaModeType.FourAMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            retMode = ImageAreaUC.AreaModeType.FourBMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            retMode = ImageAreaUC.AreaModeType.FourCMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            retMode = ImageAreaUC.AreaModeType.FourDMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourEMode:
                            retMode = ImageAreaUC.AreaModeType.FourEMode;
                            break;
                        case ImageAreaUC.AreaModeType.FourMMode:
                            retMode = ImageAreaUC.AreaModeType.FourMMode;
                            break;
                        // FiveMode and FiveAMode both map to FiveMode, so the A variant is not
                        // kept on this monitor.
                        case ImageAreaUC.AreaModeType.FiveMode:
                        case ImageAreaUC.AreaModeType.FiveAMode:
                            retMode = ImageAreaUC.AreaModeType.FiveMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            retMode = ImageAreaUC.AreaModeType.SixAMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            retMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:
                            retMode = ImageAreaUC.AreaModeType.SixCMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixMode:
                            retMode = ImageAreaUC.AreaModeType.SixMode;
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            retMode = ImageAreaUC.AreaModeType.NineMode;
                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            retMode = ImageAreaUC.AreaModeType.ThreeAMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            retMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThreeCMode:
                            retMode = ImageAreaUC.AreaModeType.ThreeCMode;
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:
                            retMode = ImageAreaUC.AreaModeType.SevenMode;
                            break;
                        case ImageAreaUC.AreaModeType.SevenAMode:
                            retMode = ImageAreaUC.AreaModeType.SevenAMode;
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            retMode = ImageAreaUC.AreaModeType.TenMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            retMode = ImageAreaUC.AreaModeType.ThirteenMode;
                            break;
                        // Modes with no case here, such as TwelveAMode or TwelveBMode, fall back
                        // to OneMode on monitor 0.
                        default:
                            retMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }
                    break;
                // Monitor 1 only has cases for the large layouts. For example, FortyNineMode
                // becomes TwelveAMode, and any smaller mode, even FourMode, becomes OneMode.
                case 1:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            retMode = ImageAreaUC.AreaModeType.SixAMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            retMode = ImageAreaUC.AreaModeType.TwelveAMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        default:
                            retMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }
                    break;
                // Monitor 2 matches monitor 1 except that it uses the B variants. For example,
                // TwentyFiveMode gives SixBMode and FortyNineMode gives TwelveBMode.
                case 2:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            retMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            retMode = ImageAreaUC.AreaModeType.TwelveBMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        default:
                            retMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }
                    break;
                // Monitor 3 gives FourAMode for TwentyFiveMode and NineEtcMode for both
                // ThirtySixMode and FortyNineMode; SixtyFourMode still becomes SixteenMode.
                case 3:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            retMode = ImageAreaUC.AreaModeType.FourAMode;
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            retMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            retMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        default:
                            retMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }
                    break;
                // Any monitor index outside 0 to 3 gives OneMode whatever the requested mode.
                default:
                    retMode = ImageAreaUC.AreaModeType.OneMode;
                    break;
            }
            return retMode;
        }

        /// <summary>
        /// 高速再生・静止コマ送り用PLAY共有メモリ作成処理
        /// </summary>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {

            // Each video control in the image area gets its own PLAY command, looked up by that
            // control's equipment ID.
            foreach (VideoCtrs tmpVideoCtrs in uiaImageArea.GetVideoCtrList())
            {
                // A new parameter object is made for each control, so the equipment ID of one
                // control never carries over to the next.
                FW.Common.QueryCommandParameter param = new FW.Common.QueryCommandParameter();
                param.EquipmentId = tmpVideoCtrs.EquipmentId;

                // Controls whose PLAY command status is not OK are skipped without any message,
                // and the loop goes on with the rest.
                CommandInfo info = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);

                //コマンド実行
                if (info.CommandStatus == CommandStatus.OK)
                {
                    // The command object is cast to IPlay without a type check, so the PLAY
                    // command is expected to return an IPlay implementation.
                    IPlay play = (IPlay)info.Command;
                    // playFlags picks the direction: true calls DirectFastPlay, false calls
                    // DirectBackFastPlay. Both use the same step, image count, shared memory name
                    // and mutex.
                    if (playFlags == true)
                    {
                        // 検索 & Dircet FF用の共有メモリを作成
                        play.DirectFastPlay(tmpVideoCtrs.iVideoActiveX.ToArray(), directStep, uiaImageArea.ImageCount, m_memName, tmpVideoCtrs.AreaNo, m_shareMemMutex, 0, 0);

                    }
                    else
                    {
                        // 検索 & Dircet FF用の共有メモリを作成
                        play.DirectBackFastPlay(tmpVideoCtrs.iVideoActiveX.ToArray(), directStep, uiaImageArea.ImageCount, m_memName, tmpVideoCtrs.AreaNo, m_shareMemMutex);
                    }
                }
            }
        }




        /// <summary>
        /// コンボボックスのテキストを時間に変換する
        /// </summary>
        /// <param name="JumpIntervalIndex">選択インデックス</param>
        /// <returns>時間</returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(int JumpIntervalIndex)
        {
            // Maps a combo box index to a jump interval. The index order must match the order of
            // the items in the combo box.
            TimeSpan retVal;

            // For example, index 2 gives five minutes and index 5 gives TimeSpan(0, 60, 0), which
            // the TimeSpan constructor stores as one hour.
            switch (JumpIntervalIndex)
            {
                case 0:
                    retVal = new TimeSpan(0, 0, 30);
                    break;
                case 1:
                    retVal = new TimeSpan(0, 1, 0);
                    break;
                case 2:
                    retVal = new TimeSpan(0, 5, 0);
                    break;
                case 3:
                    retVal = new TimeSpan(0, 10, 0);
                    break;
                case 4:
                    retVal = new TimeSpan(0, 30, 0);
                    break;
                case 5:
                    retVal = new TimeSpan(0, 60, 0);
                    break;
                // Any index outside 0 to 5, including -1 when nothing is selected, gives a zero
                // TimeSpan, so a jump with it does not move the position.
                default:
                    retVal = new TimeSpan(0, 0, 0);
                    break;
            }

            return retVal;
        }
        


        /// <summary>
        /// エリア情報の文字列を９つにばらして、それぞれ表示
        /// </summary>
        private void deployAreaParam(string orgParam, ref int width, ref int height, ref int X, ref int Y
            , ref int equipmentID, ref int cameraID, ref int getTarget
            , ref string type, ref string message)
        {
            // The string is read left to right. start is the first character of the current field
            // and end is the comma that closes it.
            int start = 0;
            int end = 0;

            // The expected layout is width,height,X,Y,equipmentID,cameraID,getTarget,type,message.
            // For example, "640,480,10,20,5,2,1,A,Hi" gives width 640, Y 20 and message "Hi". A
            // null orgParam throws here.
            end = orgParam.IndexOf(",", start);
            if (end != -1)
            {
                // int.Parse throws on empty or non-numeric text (for example ",,") and on values
                // outside the int range; nothing in this method catches that.
                width = int.Parse(orgParam.Substring(start, end - start));
                // Skipping past the comma makes the next IndexOf search start at the following
                // field.
                start = end + 1;

                end = orgParam.IndexOf(",", start);
                if (end != -1)
                {
                    height = int.Parse(orgParam.Substring(start, end - start));
                    start = end + 1;

                    end = orgParam.IndexOf(",", start);
                    if (end != -1)
                    {
                        X = int.Parse(orgParam.Substring(start, end - start));
                        start = end + 1;

                        end = orgParam.IndexOf(",", start);
                        if (end != -1)
                        {
                            Y = int.Parse(orgParam.Substring(start, end - start));
                            start = end + 1;

                            end = orgParam.IndexOf(",", start);
                            if (end != -1)
                            {
                                equipmentID = int.Parse(orgParam.Substring(start, end - start));
                                start = end + 1;

                                end = orgParam.IndexOf(",", start);
                                if (end != -1)
                                {
                                    cameraID = int.Parse(orgParam.Substring(start, end - start));
                                    start = end + 1;

                                    end = orgParam.IndexOf(",", start);
                                    if (end != -1)
                                    {
                                        getTarget = int.Parse(orgParam.Substring(start, end - start));
                                        start = end + 1;

                                        end = orgParam.IndexOf(",", start);
                                        if (end != -1)
                                        {
                                            type = orgParam.Substring(start, end - start);
                                            start = end + 1;

                                            // The message is everything after the eighth comma, so
                                            // it may contain commas of its own. "…,A,a,b" gives
                                            // message "a,b".
                                            message = orgParam.Substring(start);

                                        }   // もととれない場合は何かが起こっているので特に何もしない。
                                    }       // もととれない場合は何かが起こっているので特に何もしない。
                                }           // もととれない場合は何かが起こっているので特に何もしない。
                            }               // もととれない場合は何かが起こっているので特に何もしない。
                        }
                    }
                }
            }
        }


        #region EBWatson例外エラー回避対応 2016/12/14
        /// <summary>
        /// 画面数ごとのカウントを割り当てる
        /// </summary>
        private int GetScreenCount(int screenCount)
        {
            // Turns a layout code back into its plain screen count; the other GetScreenCount
            // overload builds these codes from a count and a mode.
            int tempScreenCount = screenCount;
            switch (screenCount)
            {
                // The codes are grouped by their first digit, and that digit is the count. For
                // example, 202 gives 2 and 403 gives 4.
                case 201:
                case 202:
                    {
                        tempScreenCount = 2;
                        break;
                    }
                case 301:
                case 302:
                case 303:
                    {
                        tempScreenCount = 3;
                        break;
                    }
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                case 406:
                    {
                        tempScreenCount = 4;
                        break;
                    }
                case 601:
                case 603:
                    {
                        tempScreenCount = 6;
                        break;
                    }
                case 701:
                    {
                        tempScreenCount = 7;
                        break;
                    }
                // 999 is the code for the NineEtcMode layout and gives a count of 9.
                case 999:
                    {
                        tempScreenCount = 9;
                        break;
                    }
                // Any value not listed, such as plain counts like 1, 9 or 16, is returned
                // unchanged, so calling this on a count that is already plain does nothing.
                default:
                    {
                        break;
                    }
            }
            return tempScreenCount;
        }

        /// <summary>
        /// 画面数とモードタイプを照らし合わせて既存のモードIDを返す
        /// </summary>
        private int GetScreenCount(int screenCount, ImageAreaUC.AreaModeType areaMode)
        {
            // Builds the layout code from a screen count and a mode, e.g. (4, FourCMode) gives
            // 403, which the other overload turns back into 4.
            if (screenCount == 2)
            {
                if (areaMode == ImageAreaUC.AreaModeType.TwoAMode)
                {
                    screenCount = 201;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.TwoBMode)
                {
                    screenCount = 202;
                }
            }
            else if (screenCount == 3)
            {
                // Only the three lettered three-screen modes get a code; any other mode leaves the
                // count at 3.
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    screenCount = 301;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.ThreeBMode)
                {
                    screenCount = 302;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.ThreeCMode)
                {
                    screenCount = 303;
                }
            }
            else if (screenCount == 4)
            {
                // FourMode keeps the plain count 4 as its code, so it needs no case in the
                // one-argument overload.
                if (areaMode == ImageAreaUC.AreaModeType.FourMode)
                {
                    screenCount = 4;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourAMode)
                {
                    screenCount = 401;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourBMode)
                {
                    screenCount = 402;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourCMode)
                {
                    screenCount = 403;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourDMode)
                {
                    screenCount = 404;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourEMode)
                {
                    screenCount = 405;
                }
                else if (areaMode == ImageAreaUC.AreaModeType.FourMMode)
                {
                    screenCount = 406;
                }
            }
            else if (screenCount == 6)
            {
                // These checks are separate ifs rather than else-ifs. Since areaMode holds one
                // value, at most one of them matches, and SixMode leaves the count at 6.
                if (areaMode == ImageAreaUC.AreaModeType.SixAMode)
                {
                    screenCount = 601;
                }
                if (areaMode == ImageAreaUC.AreaModeType.SixBMode)
                {
                    screenCount = 602;
                }
                if (areaMode == ImageAreaUC.AreaModeType.SixCMode)
                {
                    screenCount = 603;
                }
                if (areaMode == ImageAreaUC.AreaModeType.SixMode)
                {
                    screenCount = 6;
                }
            }
            else if (screenCount == 7)
            {
                // Only SevenAMode gets a code; SevenMode and any other mode leave the count at 7.
                if (areaMode == ImageAreaUC.AreaModeType.SevenAMode)
                {
                    screenCount = 701;
                }
            }
            else if (screenCount == 9)
            {
                // NineMode keeps 9 and NineEtcMode becomes 999; these are the two nine-screen
                // modes handled.
                if (areaMode == ImageAreaUC.AreaModeType.NineMode)
                {
                    screenCount = 9;
                }
                if (areaMode == ImageAreaUC.AreaModeType.NineEtcMode)
                {
                    screenCount = 999;
                }
            }

            // Counts with no branch above, such as 1 or 16, and modes that do not match their
            // count's branch are returned as they came in.
            return screenCount;
        }
        #endregion
    }
}
