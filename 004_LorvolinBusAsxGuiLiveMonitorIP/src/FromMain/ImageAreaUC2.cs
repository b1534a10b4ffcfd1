/*
 * Drives playback, recording, overlay text, update speed and camera zoom/focus for the video areas
 * this control shows. Each operation queries a named command for an equipment ID, continues only
 * when the query reports CommandStatus.Successful, casts the command to IPlay, IRecord, IText,
 * ICameraZoom or ICameraFocus, and calls it. Multi-area operations loop over the entries from
 * GetVideoCtrList, each carrying an equipment ID, an area number and a list of IVideoActiveX;
 * single-area operations index _area and skip areas whose cameraID is 0. The positioning methods
 * write _playState, and the jump routing reads it. When _shareMemMutex is set, play calls use
 * overloads that also pass _shareMemName, the area number and the mutex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APCLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.DisplayControl;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.CommonLib;
using Lorvolin.Bus.Asx.Common.Video;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC2 : UserControl
    {
        #region GoToLast

        /// <summary>
        ///　最新への移動処理
        /// </summary>
        public void GoToLast()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToLast() Start");
            // StopAllImage runs while _playState still reads Stop, because the next step
            // overwrites it; after that, the state is Play even if it was PlaySD before.
            if (_playState == PlayStateType.Stop)
            {
                StopAllImage(NetworkErrorStatus.UserCommand);
            }
            _playState = PlayStateType.Play;
            // ExecutivePlayCommand does not read _playState, but later jumps do, so after GoToLast
            // a Jump or BackJump always uses the Normal search.
            ExecutivePlayCommand(PlayCommand.GoToLast);
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToLast() End");
        }

        #endregion GoToLast

        #region GoToPlay

        /// <summary>
        ///　時刻指定画像表示処理
        /// </summary>
        /// <param name="gotoTime">指定日時</param>
        /// <param name="sdSearchStatus">通常再生、SD再生の選択</param>
        public void GoToPlay(AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlay() Start");
            // As in GoToLast, a stopped control first clears its images with the UserCommand
            // reason before the new state is set.
            if (_playState == PlayStateType.Stop)
            {
                StopAllImage(NetworkErrorStatus.UserCommand);
            }
            // Any value other than Normal selects PlaySD, which ExecutivePlayCommandJump later
            // turns into SdSearchStatus.Sd.
            if (sdSearchStatus == SdSearchStatus.Normal)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                QueryCommandParameter par = new QueryCommandParameter();
                par.EquipmentId = vctr.EquipmentId;
                CommandInfo cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, par);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    IPlay pcmd = (IPlay)cmd.Command;
                    // Without shared memory, gotoTime.LocalTime is converted per equipment by
                    // EquipmentManager.ToAsDateTime, so two equipments can receive different
                    // AsDateTime values for the same moment; with shared memory, gotoTime is
                    // passed unchanged together with the name, area number and mutex.
                    if (_shareMemMutex == null)
                    {
                        pcmd.GoToDate(vctr.iVideoActiveX.ToArray(), EquipmentManager.ToAsDateTime(vctr.EquipmentId, gotoTime.LocalTime), sdSearchStatus, _imageCount, 0, 0);
                    }
                    else
                    {
                        pcmd.GoToDate(vctr.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex, 0, 0, false);
                    }
                    pcmd = null;
                }
                par = null;
                cmd = null;
            }
            videoInfoList.Clear();
            videoInfoList = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlay() End");
        }


        /// <summary>
        /// Differs from GoToPlay in three ways: a stopped control is not cleared first, gotoTime is
        /// passed without per-equipment conversion, and the non-shared-memory overload is always
        /// used, even when _shareMemMutex is set.
        /// </summary>
        public void GoToPlayForSearch(AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlayForSearch() Start");
            // The state changes before any command is queried, so it stays Play or PlaySD even
            // when no equipment answers successfully.
            if (sdSearchStatus == SdSearchStatus.Normal)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                QueryCommandParameter par = new QueryCommandParameter();
                par.EquipmentId = vctr.EquipmentId;
                CommandInfo cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, par);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    IPlay pcmd = (IPlay)cmd.Command;
                    // The command is not nulled here as in GoToPlay; the local only goes out of
                    // scope at the end of the iteration.
                    pcmd.GoToDate(vctr.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, _imageCount, 0, 0);
                }
                par = null;
                cmd = null;
            }
            videoInfoList.Clear();
            videoInfoList = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlayForSearch() End");
        }

        /// <summary>
        ///　時刻指定画像表示処理
        /// </summary>
        /// <param name="gotoTime">指定日時</param>
        /// <param name="iVideoActiveX">カメラ(録画装置CH)インスタンスリスト</param>
        /// <param name="sdSearchStatus">通常再生、SD再生の選択</param>
        public void GoToPlay(IVideoActiveX[] iVideoActiveX, AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlay() Start");
            // Same stop-then-set sequence as the list-based overload, so both leave _playState in
            // the same state for the same sdSearchStatus.
            if (_playState == PlayStateType.Stop)
            {
                StopAllImage(NetworkErrorStatus.UserCommand);
            }
            if (sdSearchStatus == SdSearchStatus.Normal)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            QueryCommandParameter par = new QueryCommandParameter();
            // Only the first element's EquipmentId selects the play command and the time
            // conversion, and the whole array goes to that one command; an empty array throws
            // IndexOutOfRangeException here, after _playState has already been changed.
            par.EquipmentId = iVideoActiveX[0].EquipmentId;
            CommandInfo cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, par);

            if (cmd.CommandStatus == CommandStatus.Successful)
            {
                IPlay pcmd = (IPlay)cmd.Command;
                // This overload always takes the non-shared-memory path, whatever _shareMemMutex
                // holds.
                pcmd.GoToDate(iVideoActiveX, EquipmentManager.ToAsDateTime(iVideoActiveX[0].EquipmentId, gotoTime.LocalTime), sdSearchStatus, _imageCount, 0, 0);
            }

            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GoToPlay() End");
        }
        #endregion GoToPlay

        #region 再生系


        /// <summary>
        /// Routes Jump or BackJump with the given interval to every entry, choosing the search
        /// status from _playState rather than from a parameter. Play uses SdSearchStatus.Normal and
        /// picks the shared-memory overload when a mutex exists. PlaySD uses SdSearchStatus.Sd and
        /// always the plain overload. Other states, and any playCommand other than Jump or
        /// BackJump, still query each command but send nothing.
        /// </summary>
        private void ExecutivePlayCommandJump(PlayCommand playCommand, TimeSpan interval)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "ExecutivePlayCommandJump() Start");

            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                QueryCommandParameter par = new QueryCommandParameter();
                par.EquipmentId = vctr.EquipmentId;
                CommandInfo cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, par);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    IPlay pcmd = (IPlay)cmd.Command;

                    // For example, after GoToPlay with SdSearchStatus.Sd the state is PlaySD, so a
                    // Jump reaches the PlaySD branch and is sent with Sd and no shared-memory
                    // arguments.
                    switch (_playState)
                    {
                        case PlayStateType.Play:
                            if (playCommand.Equals(PlayCommand.Jump))
                            {
                                if (_shareMemMutex == null)
                                {
                                    pcmd.Jump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Normal, _imageCount, 0, 0);
                                }
                                else
                                {
                                    // In the shared-memory overloads of Jump and BackJump,
                                    // _imageCount comes after the mutex, not after the search
                                    // status as in the plain form.
                                    pcmd.Jump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Normal, _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount, 0, 0, false);
                                }
                            }
                            else if (playCommand.Equals(PlayCommand.BackJump))
                            {
                                if (_shareMemMutex == null)
                                {
                                    pcmd.BackJump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Normal, _imageCount, 0, 0);
                                }
                                else
                                {
                                    pcmd.BackJump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Normal, _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount, 0, 0, false);
                                }
                            }
                            break;
                        case PlayStateType.PlaySD:
                            if (playCommand.Equals(PlayCommand.Jump))
                            {
                                pcmd.Jump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Sd, _imageCount, 0, 0);
                            }
                            else if (playCommand.Equals(PlayCommand.BackJump))
                            {
                                pcmd.BackJump(vctr.iVideoActiveX.ToArray(), interval, SdSearchStatus.Sd, _imageCount, 0, 0);
                            }
                            break;
                    }
                    pcmd = null;
                }
                par = null;
                cmd = null;
            }
            videoInfoList.Clear();
            videoInfoList = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "ExecutivePlayCommandJump() End");
        }

        /// <summary>
        /// Sends one PlayCommand to every entry's play command, choosing the shared-memory overload
        /// in each case when _shareMemMutex is set. Jump, BackJump and any other value without a
        /// case fall through the switch and do nothing, so jumps must go through
        /// ExecutivePlayCommandJump. _playState is neither read nor changed here; callers set it
        /// beforehand.
        /// </summary>
        private void ExecutivePlayCommand(PlayCommand playCommand)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "ExecutivePlayCommand() Start");

            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                QueryCommandParameter par = new QueryCommandParameter();
                par.EquipmentId = vctr.EquipmentId;
                CommandInfo cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, par);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    IPlay pcmd = (IPlay)cmd.Command;
                    // The position of _imageCount differs between shared-memory overloads: it
                    // stays second for BackFastPlay, BackSkip, FastPlay, GoToLast, Pause, Skip and
                    // StartPlay, but moves to the end for BackFramePlay, BackPlay, FramePlay and
                    // StopPlay.
                    switch (playCommand)
                    {
                        case PlayCommand.BackFastPlay:
                            if (_shareMemMutex == null)
                            {
                                pcmd.BackFastPlay(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.BackFastPlay(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex);
                            }
                            break;
                        case PlayCommand.BackFramePlay:
                            if (_shareMemMutex == null)
                            {
                                pcmd.BackFramePlay(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.BackFramePlay(vctr.iVideoActiveX.ToArray(), _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount);
                            }
                            break;
                        case PlayCommand.BackPlay:
                            if (_shareMemMutex == null)
                            {
                                pcmd.BackPlay(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.BackPlay(vctr.iVideoActiveX.ToArray(), _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount);
                            }
                            break;
                        case PlayCommand.BackSkip:
                            if (_shareMemMutex == null)
                            {
                                pcmd.BackSkip(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.BackSkip(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex);
                            }
                            break;
                        case PlayCommand.FastPlay:
                            if (_shareMemMutex == null)
                            {
                                pcmd.FastPlay(vctr.iVideoActiveX.ToArray(), _imageCount, 0, 0);
                            }
                            else
                            {
                                pcmd.FastPlay(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex, 0, 0);
                            }
                            break;
                        case PlayCommand.FramePlay:
                            if (_shareMemMutex == null)
                            {
                                pcmd.FramePlay(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.FramePlay(vctr.iVideoActiveX.ToArray(), _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount);
                            }
                            break;
                        case PlayCommand.GoToLast:
                            if (_shareMemMutex == null)
                            {
                                pcmd.GoToLast(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.GoToLast(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex);
                            }
                            break;
                        case PlayCommand.Pause:
                            if (_shareMemMutex == null)
                            {
                                pcmd.Pause(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.Pause(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex);
                            }
                            break;
                        case PlayCommand.Skip:
                            if (_shareMemMutex == null)
                            {
                                pcmd.Skip(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                pcmd.Skip(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex);
                            }
                            break;
                        case PlayCommand.StartPlay:
                            // RnoteOverLIVEIP is called inside the loop, so it runs once for each
                            // entry whose play command query succeeded, and before the start
                            // request for that entry.
                            APLog.RnoteOverLIVEIP();
                            if (_shareMemMutex == null)
                            {
                                pcmd.StartPlay(vctr.iVideoActiveX.ToArray(), _imageCount);
                            }
                            else
                            {
                                // The shared-memory StartPlay takes three extra trailing arguments
                                // (0, 0, false), which the plain overload does not.
                                pcmd.StartPlay(vctr.iVideoActiveX.ToArray(), _imageCount, _shareMemName, vctr.AreaNo, _shareMemMutex, 0, 0, false);
                            }
                            break;
                        case PlayCommand.StopPlay:
                            APLog.RnoteOverLIVEIP();
                            if (_shareMemMutex == null)
                            {
                                // The stop reason is always UserCommand, the same value GoToLast
                                // and GoToPlay pass to StopAllImage.
                                pcmd.StopPlay(vctr.iVideoActiveX.ToArray(), NetworkErrorStatus.UserCommand, _imageCount);
                            }
                            else
                            {
                                pcmd.StopPlay(vctr.iVideoActiveX.ToArray(), NetworkErrorStatus.UserCommand, _shareMemName, vctr.AreaNo, _shareMemMutex, _imageCount);
                            }
                            break;
                    }
                    pcmd = null;
                }
                par = null;
                cmd = null;
            }
            videoInfoList.Clear();
            videoInfoList = null;
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "ExecutivePlayCommand() End");
        }

        #endregion 再生系

        #region 更新間隔遅くする/早くする

        /// <summary>
        /// Acts on one area only, looked up by index in _area, so areaNo must be a valid index. A
        /// cameraID of 0 means no camera is assigned and nothing is sent. Unlike playback, the
        /// command is queried through EquipmentManager with the area's equipmentID and no parameter
        /// object.
        /// </summary>
        public void SpeedupUpdateInterval(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "SpeedupUpdateInterval() Start area=" + areaNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((IPlay)cmd.Command).StepUp();
                }
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "SpeedupUpdateInterval() End area=" + areaNo);
        }

        public void SpeedDownUpdateInterval(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "SpeedDownUpdateInterval() Start area=" + areaNo);
            // Same guard and lookup as SpeedupUpdateInterval; only the final call differs.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((IPlay)cmd.Command).StepDown();
                }
            }
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "SpeedDownUpdateInterval() End area=" + areaNo);
        }

        #endregion 更新間隔遅くする/早くする

        /// <summary>
        /// 選択画像指定
        /// </summary>
        /// <param name="inputText">取得文字列</param>
        public Lorvolin.Bus.Asx.Logic.Equipments.TextRet GetSelectAreaCameraText(out string inputText)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "GetSelectAreaCameraText()");
            // The out value is set to empty first, so it is assigned on every path, including the
            // early returns.
            inputText = "";
            // Text is read only while playing (Play or PlaySD); in any other state the method
            // returns TextRet.OK with empty text and queries nothing.
            if (_playState == PlayStateType.Play || _playState == PlayStateType.PlaySD)
            {
                IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                // If _selectPositon has no control, or its control has EquipmentId 0, the result
                // is also TextRet.OK with empty text, just like the not-playing case.
                if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
                {
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT, null);

                    if (cmd.CommandStatus == CommandStatus.Successful)
                    {
                        // Only this path returns the text command's own result, and inputText is
                        // filled by reference from GetText.
                        return ((IText)cmd.Command).GetText(iVideoActiveX, ref inputText);
                    }
                }
            }
            return TextRet.OK;
        }

        /// <summary>
        /// 選択画像文字列設定
        /// </summary>
        /// <param name="inputText">設定文字列</param>
        public void SetSelectAreaCameraText(string inputText)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "SetSelectAreaCameraText()");
            // Unlike GetSelectAreaCameraText, _playState is not checked here, so the text is sent
            // whenever the selected area has a control with a nonzero EquipmentId.
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((IText)cmd.Command).SetText(iVideoActiveX, inputText);
                }
            }
        }

        #region 録画開始/停止

        /// <summary>
        /// Sends RecordStart to every entry with a nonzero EquipmentId. It does not read or change
        /// _playState and does not check the shared-memory mutex.
        /// </summary>
        public void RecordingStart()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "RecordingStart()");
            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                // An EquipmentId of 0 marks an entry with no equipment, and it is skipped before
                // any query.
                if (vctr.EquipmentId != 0)
                {
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(vctr.EquipmentId, COMMANDNAME_RECORD, null);

                    if (cmd.CommandStatus == CommandStatus.Successful)
                    {
                        ((IRecord)cmd.Command).RecordStart();
                    }
                    cmd = null;
                }
            }
            videoInfoList.Clear();
            videoInfoList = null;
        }

        /// <summary>
        /// Mirrors RecordingStart, with the same skipping rule, and calls RecordStop instead.
        /// </summary>
        public void RecordingStop()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "RecordingStop()");
            // 分割数分ループ
            List<VideoCtrs> videoInfoList = GetVideoCtrList();
            foreach (VideoCtrs vctr in videoInfoList)
            {
                if (vctr.EquipmentId != 0)
                {
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(vctr.EquipmentId, COMMANDNAME_RECORD, null);

                    if (cmd.CommandStatus == CommandStatus.Successful)
                    {
                        ((IRecord)cmd.Command).RecordStop();
                    }
                    cmd = null;
                }
            }
            videoInfoList.Clear();
            videoInfoList = null;
        }

        #endregion 録画開始/停止

        /// <summary>
        /// 指定位置操作（Zoom）：－側
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraZoomMinus(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraZoomMinus() area=" + areaNo);
            // Guarded by cameraID but queried by equipmentID; the zoom itself is addressed by
            // cameraCH, with fourPtzNo passed through unchanged.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraZoom)cmd.Command).Wide(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Zoom）：＋側
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraZoomPlus(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraZoomPlus() area=" + areaNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraZoom)cmd.Command).Tele(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Zoom）：終了
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraZoomEnd() area=" + areaNo);
            // End receives only the camera channel, not fourPtzNo, unlike Wide, Tele and Reset.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraZoom)cmd.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Zoom）：リセット
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraZoomReset(int areaNo, int fourPtzNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraZoomReset() area=" + areaNo);
            // Reset uses the same guard and lookup as the other zoom operations and, like Wide and
            // Tele, passes fourPtzNo.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraZoom)cmd.Command).Reset(_area[areaNo].imageInfo.cameraCH, fourPtzNo);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Focus）：Auto
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraFocusAuto() area=" + areaNo);
            // The focus operations take only the area number; Auto, Near and Far each receive just
            // the area's cameraCH.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraFocus)cmd.Command).Auto(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Focus）：Near
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraFocusNear() area=" + areaNo);
            // Same guard and lookup as OperatesCameraFocusAuto; only the focus call differs.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraFocus)cmd.Command).Near(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 指定位置操作（Focus）：Far
        /// </summary>
        /// <param name="areaNo">指定画像</param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DebugNormal, "OperatesCameraFocusFar() area=" + areaNo);
            // Same pattern again: a cameraID of 0 sends nothing, and a failed query is ignored.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (cmd.CommandStatus == CommandStatus.Successful)
                {
                    ((ICameraFocus)cmd.Command).Far(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
    }
}
