/*
 * Runs the playback, recording, on-screen text and zoom-out operations of the image area control
 * against each camera's command objects. Most playback methods check or set _playState. They then
 * take each video control group from GetVideoCtrList and look up that equipment's play command
 * through CommandManager. When the lookup is OK, every ActiveX in the group is prepared (fisheye
 * crop setup, and the MOR title is removed when its flags match) before the matching IPlay method
 * runs with the shared-memory name, mutex, area number and parent image count. PlayStreamType is
 * shared state: GoToPlay, StartPlay and StartRecoveryPlay write it, StopPlay sets it back to 0,
 * and StartPlay and Jump/BackJump read it to choose the telephoto stream. After each dispatch,
 * ExecutivePlayCommand and ExecutivePlayCommandJump restart _draw4PtzFrameTimer when it exists.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.FW.Common;
using ASM970.control.GUI.FMPanel.FaceMatching;
using System.Diagnostics.CodeAnalysis;
#endregion

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region Playback/Recording control

        /// <summary>
        /// Back frame advance
        /// </summary>
        public void BackFramePlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFramePlay() Start");
            // Commands are ignored while _playState is None, so a frame step back only takes
            // effect after _playState has been set to a playing state.
            if (_playState != PlayStateType.None)
            {
                // ExecutivePlayCommand sends BackFramePlay to every video control group whose play
                // command lookup returns OK, and skips the other groups without a message.
                ExecutivePlayCommand(PlayCommand.BackFramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackFramePlay() End");
        }

        /// <summary>
        /// Advance
        /// </summary>
        /// <param name="interval"></param>
        public void Jump(TimeSpan interval)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Jump() Start");
            // The interval is passed on unchanged. ExecutivePlayCommandJump reads _playState, not
            // this method, to decide whether the camera receives the LIVE or the SDPLAYING search
            // status.
            if (_playState != PlayStateType.None)
            {
                ExecutivePlayCommandJump(PlayCommand.Jump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Jump() End");
        }

        /// <summary>
        /// Back start
        /// </summary>
        /// <param name="interval"></param>
        public void BackJump(TimeSpan interval)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackJump() Start");
            if (_playState != PlayStateType.None)
            {
                // Mirrors Jump. In Play state the telephoto flag follows PlayStreamType == 2, and
                // in PlaySD state it is always false.
                ExecutivePlayCommandJump(PlayCommand.BackJump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "BackJump() End");
        }

        /// <summary>
        /// Pause
        /// </summary>
        public void Pause()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Pause() Start");
            if (_playState != PlayStateType.None)
            {
                // Pause goes through the same per-group loop, so each ActiveX also gets its
                // fisheye and MOR-title preparation before pausing.
                ExecutivePlayCommand(PlayCommand.Pause);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Pause() End");
        }

        /// <summary>
        /// Go to last
        /// </summary>
        public void GoToLast()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToLast() Start");
            // When nothing is playing, every area is stopped with NOIMAGE first, so the current
            // display is torn down before the switch into playback.
            if (_playState == PlayStateType.None)
            {
                StopAllImage(NetworkErrorStatus.NOIMAGE);
            }

            // The state is set to Play before dispatching. Later Jump/BackJump calls then use the
            // LIVE search status, and the None gate in the other public commands no longer blocks
            // them.
            _playState = PlayStateType.Play;
            AxChangeASR500();
            // Each group's ActiveX list is sent GoToLast with the group's own area number and the
            // shared memory name and mutex held by this control.
            ExecutivePlayCommand(PlayCommand.GoToLast);

            // The areas are re-laid out only after every group has received its command.
            ReSizeArea();
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToLast() End");
        }

        /// <summary>
        /// Go to date
        /// </summary>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        public void GoToPlay(AsDateTime gotoTime, SdSearchStatus sdSearchStatus, bool st2 = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() Start");
            // Same teardown as GoToLast: with no playback active, all areas are stopped with
            // NOIMAGE before the date jump.
            if (_playState == PlayStateType.None)
            {
                StopAllImage(NetworkErrorStatus.NOIMAGE);
            }

            // A LIVE search status maps to Play, and every other status maps to PlaySD. This
            // choice later decides which search status ExecutivePlayCommandJump sends.
            if (sdSearchStatus == SdSearchStatus.LIVE)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            AxChangeASR500();
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                // A fresh parameter per group holds only that group's equipment id, so each camera
                // gets its own play command.
                QueryCommandParameter _queryCommandParameter = new QueryCommandParameter();
                _queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                CommandInfo _commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, _queryCommandParameter);
                // Groups whose lookup is not OK get no GoToDate and leave PlayStreamType
                // untouched.
                if (_commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // Set fisheye mode
                    foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        // PlayStateType.Play is passed for the fisheye setup even when _playState
                        // has just been set to PlaySD.
                        SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.Play);
                        // When PC MOR checking is on, the ActiveX reports learn status -1, MOR
                        // text is enabled and the initial learn mode is not 2, title 4 is deleted
                        // and MOR text is switched off before playback.
                        if (_pcMorCheckFlag == true && iVideoActiveX.PCMORLearnStat == -1 && iVideoActiveX.MorTextEnable && (iVideoActiveX.MORInitialLearnMode != 2))
                        {
                            iVideoActiveX.DeleteTitle(4);
                            iVideoActiveX.MorTextEnable = false;
                        }
                    }
                    // go to date date
                    ((IPlay)_commandInfo.Command).GoToDate(videoCtrs.iVideoActiveX.ToArray(), EquipmentManager.ToAsDateTime(videoCtrs.EquipmentId, gotoTime.LocalTime), sdSearchStatus, _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0, st2);
                    // GoToDate above received gotoTime.LocalTime converted per equipment by
                    // EquipmentManager.ToAsDateTime. The st2 value is both the telephoto flag
                    // passed to it and the value recorded here: true gives stream type 2, false
                    // gives 1.
                    PlayStreamType = st2 ? 2 : 1;
                }
                _queryCommandParameter = null;
                _commandInfo = null;
            }
            // The list is emptied and the reference dropped once every group has been handled.
            videoCtrList.Clear(); videoCtrList = null;

            // Only this overload re-lays out the areas. GoToPlayForSearch and the PinP overload
            // leave the layout as it is.
            ReSizeArea();

            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() End");
        }

        /// <summary>
        /// Differs from GoToPlay: it does not stop images when _playState is None, it passes
        /// gotoTime to GoToDate without the per-equipment ToAsDateTime conversion, it takes the
        /// stream as an int, and it does not call ReSizeArea.
        /// </summary>
        public void GoToPlayForSearch(AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int StreamType = 1)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlayForSearch() Start");

            // Only StreamType 2 selects the telephoto stream. For example, StreamType 0 or 3 gives
            // isTeleStream false, so PlayStreamType is later recorded as 1.
            bool isTeleStream = StreamType == 2 ? true : false;
            if (sdSearchStatus == SdSearchStatus.LIVE)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            AxChangeASR500();
            // Each group is handled exactly as in GoToPlay, including the Play value passed to the
            // fisheye setup for SD playback.
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                QueryCommandParameter _queryCommandParameter = new QueryCommandParameter();
                _queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                CommandInfo _commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, _queryCommandParameter);
                if (_commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // Set fisheye mode
                    foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.Play);
                        if (_pcMorCheckFlag == true && iVideoActiveX.PCMORLearnStat == -1 && iVideoActiveX.MorTextEnable && (iVideoActiveX.MORInitialLearnMode != 2))
                        {
                            iVideoActiveX.DeleteTitle(4);
                            iVideoActiveX.MorTextEnable = false;
                        }
                    }
                    // go to date date
                    ((IPlay)_commandInfo.Command).GoToDate(videoCtrs.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0, isTeleStream);
                    // The stream type is recorded only for groups whose play command lookup
                    // succeeded.
                    PlayStreamType = isTeleStream ? 2 : 1;
                }
                _queryCommandParameter = null;
                _commandInfo = null;
            }
            videoCtrList.Clear(); videoCtrList = null;

            // Called with true after the date jump, the same as in both GoToPlay overloads.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlayForSearch() End");
        }

        /// <summary>
        /// Plays back the specified camera(for PinP playback).
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="areaNo"></param>
        public void GoToPlay(IVideoActiveX[] iVideoActiveX, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() Start");
            // This overload drives a single area. The ActiveX array and the area number come from
            // the caller instead of GetVideoCtrList.
            if (_playState == PlayStateType.None)
            {
                StopAllImage(NetworkErrorStatus.NOIMAGE);
            }
            if (sdSearchStatus == SdSearchStatus.LIVE)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            AxChangeASR500();

            // The command is looked up using only element 0's equipment id, so every element is
            // sent through that one command, and the array needs at least one element.
            QueryCommandParameter _queryCommandParameter = new QueryCommandParameter();
            _queryCommandParameter.EquipmentId = iVideoActiveX[0].EquipmentId;
            CommandInfo _commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, _queryCommandParameter);

            if (_commandInfo.CommandStatus == CommandStatus.OK)
            {
                // Set fisheye mode
                foreach (IVideoActiveX iVideoActiveX2 in iVideoActiveX)
                {
                    SetFishEyeCropBeforeStartLive(iVideoActiveX2, PlayStateType.Play);
                    if (_pcMorCheckFlag == true && iVideoActiveX2.PCMORLearnStat == -1 && iVideoActiveX2.MorTextEnable && (iVideoActiveX2.MORInitialLearnMode != 2))
                    {
                        iVideoActiveX2.DeleteTitle(4);
                        iVideoActiveX2.MorTextEnable = false;
                    }
                }

                // go to date date
                ((IPlay)_commandInfo.Command).GoToDate(iVideoActiveX, EquipmentManager.ToAsDateTime(iVideoActiveX[0].EquipmentId, gotoTime.LocalTime), sdSearchStatus, _parentimageCount, _shareMemName, areaNo, _shareMemMutex, 0, 0, false);
            }

            // No ReSizeArea and no PlayStreamType update happen here. GoToDate above always
            // received false as the telephoto flag.
            CheckSelectAreaExtractionAudioEnable(true);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GoToPlay() End");
        }

        /// <summary>
        /// Execute playback control
        /// </summary>
        /// <param name="playCommand">Playback control content</param>
        /// <param name="interval">Jump interval</param>
        private void ExecutivePlayCommandJump(PlayCommand playCommand, TimeSpan interval)
        {

            // Shared by Jump and BackJump. Callers have already rejected the None state, and the
            // switch below handles Play and PlaySD.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommandJump() Start");

            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                QueryCommandParameter _queryCommandParameter = new QueryCommandParameter();
                _queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                // The lookup goes through CommandManager with a parameter object, unlike the
                // speed, text and record methods, which query EquipmentManager directly.
                CommandInfo _commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, _queryCommandParameter);
                if (_commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // exec command
                    IPlay _iPlay = (IPlay)_commandInfo.Command;

                    // Set fisheye mode
                    foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.Play);
                        if (_pcMorCheckFlag == true && iVideoActiveX.PCMORLearnStat == -1 && iVideoActiveX.MorTextEnable && (iVideoActiveX.MORInitialLearnMode != 2))
                        {
                            iVideoActiveX.DeleteTitle(4);
                            iVideoActiveX.MorTextEnable = false;
                        }
                    }

                    // The switch is on _playState, not on the command. Play sends LIVE with the
                    // telephoto flag true only when PlayStreamType is 2, and PlaySD sends
                    // SDPLAYING with false. Any other state does nothing beyond the ActiveX
                    // preparation above. Example: Play with PlayStreamType 2 calls Jump with true.
                    switch (_playState)
                    {
                        case PlayStateType.Play:
                            if (PlayCommand.Jump.Equals(playCommand))
                            {
                                _iPlay.Jump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.LIVE, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, (PlayStreamType == 2) ? true : false);
                            }
                            else if (PlayCommand.BackJump.Equals(playCommand))
                            {
                                _iPlay.BackJump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.LIVE, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, (PlayStreamType == 2) ? true : false);
                            }
                            break;
                        case PlayStateType.PlaySD:
                            if (PlayCommand.Jump.Equals(playCommand))
                            {
                                _iPlay.Jump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.SDPLAYING, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, false);
                            }
                            else if (PlayCommand.BackJump.Equals(playCommand))
                            {
                                _iPlay.BackJump(videoCtrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.SDPLAYING, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount, 0, 0, false);
                            }
                            break;
                        default:
                            break;
                    }
                }
                _queryCommandParameter = null;
                _commandInfo = null;
            }

            videoCtrList.Clear(); videoCtrList = null;

            // The PTZ frame timer is stopped and started again after every jump. It is skipped
            // when the timer is null.
            if (_draw4PtzFrameTimer != null)
            {
                _draw4PtzFrameTimer.Stop();
                _draw4PtzFrameTimer.Start();
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommandJump() End");

        }

        /// <summary>
        /// Execute playback control
        /// </summary>
        /// <param name="playCommand">Playback control content</param>
        private void ExecutivePlayCommand(PlayCommand playCommand)
        {

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommand() Start");

            // Dispatches one PlayCommand to every group. Commands without a case below, such as
            // Jump and BackJump, reach default and only get the ActiveX preparation.
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                QueryCommandParameter _queryCommandParameter = new QueryCommandParameter();
                _queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                CommandInfo _commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, _queryCommandParameter);
                if (_commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // exec command
                    IPlay _iPlay = (IPlay)_commandInfo.Command;

                    // Set fisheye mode
                    foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                    {
                        // Playback if it is stopped, it is also necessary to cancel the telephoto.
                        if (playCommand == PlayCommand.StopPlay)
                        {
                            iVideoActiveX.StreamType = 0;
                        }
                        SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.Play);
                        if (_pcMorCheckFlag == true && iVideoActiveX.PCMORLearnStat == -1 && iVideoActiveX.MorTextEnable && (iVideoActiveX.MORInitialLearnMode != 2))
                        {
                            iVideoActiveX.DeleteTitle(4);
                            iVideoActiveX.MorTextEnable = false;
                        }
                    }

                    // Each case calls the IPlay method of the same name. The argument order
                    // differs between methods, so check each call's signature before editing it.
                    switch (playCommand)
                    {
                        case PlayCommand.GoToLast:
                            _iPlay.GoToLast(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.FramePlay:
                            _iPlay.FramePlay(videoCtrs.iVideoActiveX.ToArray(), _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.BackFramePlay:
                            _iPlay.BackFramePlay(videoCtrs.iVideoActiveX.ToArray(), _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.Skip:
                            _iPlay.Skip(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.BackSkip:
                            _iPlay.BackSkip(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.FastPlay:
                            // FastPlay is the only case here besides StartPlay that passes the two
                            // trailing zero arguments.
                            _iPlay.FastPlay(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0);
                            break;
                        case PlayCommand.BackFastPlay:
                            _iPlay.BackFastPlay(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.BackPlay:
                            _iPlay.BackPlay(videoCtrs.iVideoActiveX.ToArray(), _shareMemName, videoCtrs.AreaNo, _shareMemMutex, _parentimageCount);
                            break;
                        case PlayCommand.Pause:
                            _iPlay.Pause(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex);
                            break;
                        case PlayCommand.StopPlay:
                            // Streaming stop.
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
                            // StopPlay receives _ProcNo in the position where the other cases pass
                            // the group's area number, along with the NOIMAGE status.
                            _iPlay.StopPlay(videoCtrs.iVideoActiveX.ToArray(), NetworkErrorStatus.NOIMAGE, _shareMemName, _ProcNo, _shareMemMutex, _parentimageCount);
                            // Resetting to 0 means the next StartPlay picks the stream again from
                            // AreaMode and the PlayStreamMode setting.
                            PlayStreamType = 0;
                            break;
                        case PlayCommand.StartPlay:
                            bool isTeleStream;
                            // A recorded 2 forces telephoto and a recorded 1 forces the normal
                            // stream. Any other value falls through to the choice based on area
                            // mode and settings.
                            if (PlayStreamType == 2)
                            {
                                isTeleStream = true;
                            }
                            else if (PlayStreamType == 1)
                            {
                                isTeleStream = false;
                            }
                            else
                            {
                                // Example: PlayStreamType 0, AreaMode not Full and PlayStreamMode
                                // 1 gives telephoto, and 2 is recorded so the following groups in
                                // this loop take the first branch. If AreaMode is Full, the result
                                // is false and PlayStreamType stays 0.
                                if (AreaMode != AreaModeType.Full && SettingData.Instance.PlayStreamMode == 1)
                                {
                                    isTeleStream = true;
                                    PlayStreamType = 2;

                                }
                                else
                                {
                                    isTeleStream = false;
                                }
                            }
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

                            _iPlay.StartPlay(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, 0, 0, isTeleStream);
                            break;
                        case PlayCommand.StartRecoveryPlay:   //Restart streaming.
                            bool isRestartTeleStream;
                            // isRestartTeleStream only decides the recorded PlayStreamType: 1 when
                            // AreaMode is Full, otherwise 2. StartRecoveryPlay itself is always
                            // called with false.
                            if (AreaMode == AreaModeType.Full)
                            {
                                isRestartTeleStream = false;
                            }
                            else
                            {
                                isRestartTeleStream = true;
                            }

                            _iPlay.StartRecoveryPlay(videoCtrs.iVideoActiveX.ToArray(), _parentimageCount, _shareMemName, videoCtrs.AreaNo, _shareMemMutex, false);
                            PlayStreamType = isRestartTeleStream ? 2 : 1;
                            break;
                        default:
                            break;
                    }
                }
                _queryCommandParameter = null;
                _commandInfo = null;
            }

            videoCtrList.Clear(); videoCtrList = null;

            // Same timer restart as after a jump, run after every command including StopPlay.
            if (_draw4PtzFrameTimer != null)
            {
                _draw4PtzFrameTimer.Stop();
                _draw4PtzFrameTimer.Start();
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ExecutivePlayCommand() End");

        }

        /// <summary>
        /// Speed Up Interval
        /// </summary>
        /// <param name="areaNo"></param>
        public void SpeedupUpdateInterval(int areaNo)
        {

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SpeedupUpdateInterval() Start area=" + areaNo.ToString("d"));

            // An area whose cameraID is 0 is skipped. Otherwise the play command of that area's
            // equipmentID is fetched with a null parameter.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo ActiveXCommandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);

                if (ActiveXCommandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)ActiveXCommandInfo.Command).StepUp();
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SpeedupUpdateInterval() End area=" + areaNo.ToString("d"));

        }

        /// <summary>
        /// Speed down update
        /// </summary>
        /// <param name="areaNo"></param>
        public void SpeedDownUpdateInterval(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SpeedDownUpdateInterval() Start area=" + areaNo.ToString("d"));

            // Same area check and lookup as SpeedupUpdateInterval, calling StepDown instead.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo ActiveXCommandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);

                if (ActiveXCommandInfo.CommandStatus == CommandStatus.OK)
                {
                    ((IPlay)ActiveXCommandInfo.Command).StepDown();
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SpeedDownUpdateInterval() End area=" + areaNo.ToString("d"));

        }

        /// <summary>
        /// Get the text for the selected area camera
        /// </summary>
        /// <param name="inputText">Text</param>
        public TextRet GetSelectAreaCameraText(out string inputText)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "GetSelectAreaCameraText()");
            // inputText is set before any check, so every NG return hands back an empty string.
            inputText = "";
            // Text is read only during Play or PlaySD. A missing ActiveX, equipment id 0 or a
            // failed text command lookup also ends in NG. Otherwise the IText result is returned
            // as it is.
            if (_playState == PlayStateType.Play || _playState == PlayStateType.PlaySD)
            {
                IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
                {
                    CommandInfo _command = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT, null);
                    if (_command.CommandStatus == CommandStatus.OK)
                    {
                        return ((IText)_command.Command).GetText(iVideoActiveX, out inputText);
                    }
                }
            }
            return TextRet.NG;
        }

        /// <summary>
        /// Set the text for the selected area camera
        /// </summary>
        /// <param name="inputText">Text</param>
        public void SetSelectAreaCameraText(string inputText)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "SetSelectAreaCameraText()");
            // Unlike GetSelectAreaCameraText, this method has no play state check. A missing
            // ActiveX, equipment id 0 or a failed lookup returns without any result or log entry.
            IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null && iVideoActiveX.EquipmentId != 0)
            {
                CommandInfo _command = EquipmentManager.Instance.QueryCommand(iVideoActiveX.EquipmentId, COMMANDNAME_TEXT, null);
                if (_command.CommandStatus == CommandStatus.OK)
                {
                    ((IText)_command.Command).SetText(iVideoActiveX, inputText);
                }
            }
        }

        /// <summary>
        /// Start recording
        /// </summary>
        public void RecordingStart()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RecordingStart()");
            // Groups with equipment id 0 are skipped. Each remaining group's record command is
            // started on its own, and failed lookups are ignored without changing _playState.
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                if (videoCtrs.EquipmentId != 0)
                {
                    CommandInfo _commandInfo = EquipmentManager.Instance.QueryCommand(videoCtrs.EquipmentId, COMMANDNAME_RECORD, null);
                    if (_commandInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)_commandInfo.Command).RecordStart();
                    }
                    _commandInfo = null;
                }
            }
            videoCtrList.Clear(); videoCtrList = null;
        }

        /// <summary>
        /// Stop recording
        /// </summary>
        public void RecordingStop()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RecordingStop()");
            // Mirrors RecordingStart: each group with a nonzero equipment id gets RecordStop, and
            // failures are passed over.
            List<VideoCtrs> videoCtrList = this.GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in videoCtrList)
            {
                if (videoCtrs.EquipmentId != 0)
                {
                    CommandInfo _commandInfo = EquipmentManager.Instance.QueryCommand(videoCtrs.EquipmentId, COMMANDNAME_RECORD, null);
                    if (_commandInfo.CommandStatus == CommandStatus.OK)
                    {
                        ((IRecord)_commandInfo.Command).RecordStop();
                    }
                    _commandInfo = null;
                }
            }
            videoCtrList.Clear(); videoCtrList = null;
        }

        /// <summary>
        /// Camera zoom minus operation
        /// </summary>
        /// <param name="areaNo">Camera area number</param>
        /// <param name="isMouseWheel">Determining mouse wheel operation</param>
        public void OperatesCameraZoomMinus(int areaNo, bool isMouseWheel = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraZoomMinus() area=" + areaNo.ToString("d"));

            // An area whose cameraID is 0 does nothing. The zoom command lookup only gates whether
            // any of the steps below run.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo ActiveXCommandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (ActiveXCommandInfo.CommandStatus == CommandStatus.OK)
                {
                    // Recording camera panorama zoom minus
                    if (!isMouseWheel)
                    {
                        // For calls not made by the mouse wheel, an area showing the 3D fisheye
                        // view with the octagon VR dewarp type receives Fish3DPTZ(0, 0, -4).
                        // Processing then continues with the mode checks below.
                        IVideoActiveX _compareiVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
                        if (_compareiVideoActiveX != null && _compareiVideoActiveX.Fish3DVisible == true
                            && _compareiVideoActiveX.DewarpImageType != null && _compareiVideoActiveX.DewarpImageType == Lorvolin360UnWarpWpfControl.IMAGE_TYPES.OCTOGAG_OCTOGAG_VR)
                        {
                            _compareiVideoActiveX.Fish3DPTZ(0, 0, -4);
                        }
                    }
                    // Clear panning and fish eye mode
                    FishEyeReceiveModeType currentFishEyeReceiveModeType;
                    FishEyeDecodeModeType currentFishEyeDecodeModeType;
                    // The fisheye modes are read once and pick one of three exclusive paths: a
                    // crop-view software zoom, a panorama electronic zoom, or the camera's own
                    // Wide command.
                    GetFishEyeMode(areaNo, out currentFishEyeReceiveModeType, out currentFishEyeDecodeModeType);
                    if (currentFishEyeReceiveModeType == FishEyeReceiveModeType.Off)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == currentFishEyeDecodeModeType
                            || FishEyeDecodeModeType.FishEyeCrop4 == currentFishEyeDecodeModeType)
                        {
                            SetFishEyeSmoothMove(areaNo, false);
                            // 0.9090909090909091 equals 1 / 1.1. The crop info is kept only when
                            // SetFishEyeZoomRate returns true, and smooth move is turned off
                            // before the zoom is set.
                            if (SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, 0.9090909090909091, true))
                            {
                                KeepFishEyeCropInfo(areaNo, true);
                            }
                            _moveWay = PanTiltType.Non;
                            // The same factor is stored in _zoom, with _moveWay cleared, for use
                            // while tmrFishEyePTZ runs.
                            _zoom = 0.9090909090909091;

                            _fishEyePTZTimer = true;
                            tmrFishEyePTZ.Enabled = true;
                            // Returning here means a crop-view zoom never reaches the camera's
                            // Wide command.
                            return;
                        }
                    }

                    if (currentFishEyeReceiveModeType == FishEyeReceiveModeType.Off)
                    {
                        if (FishEyeDecodeModeType.FishEyeCropPanorama == currentFishEyeDecodeModeType
                            || FishEyeDecodeModeType.FishEyeCropDoublePanorama == currentFishEyeDecodeModeType)
                        {
                            // The panorama views use EleZoomMouseWheel with direction -1 and rate
                            // 110. The same values are stored in _zoom and _zoomRate for the
                            // timer.
                            EleZoomMouseWheel(areaNo, 0, 0, -1, 110d);
                            _zoom = -1;
                            _zoomRate = 110d;

                            _fishEyePTZTimer = true;
                            tmrFishEyePTZ.Enabled = true;

                            return;
                        }
                    }

                    // The camera's own Wide is sent only while _playState is None. During
                    // playback, an area that is not in a fisheye crop or panorama view gets no
                    // zoom-out at all.
                    if (_playState == PlayStateType.None)
                    {
                        // The crop number defaults to 0 and becomes _fishEyeCropNumber only when
                        // the receive mode is FishEyeCrop4. Example: receive mode Off with a
                        // non-crop decode mode sends Wide(cameraCH, 0).
                        int fishEyeCropNumber = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == currentFishEyeReceiveModeType)
                        {
                            fishEyeCropNumber = _fishEyeCropNumber;
                        }
                        ((ICameraZoom)ActiveXCommandInfo.Command).Wide(_area[areaNo].imageInfo.cameraCH, fishEyeCropNumber);
                    }
                }
            }
        }

        #endregion

    }
}
