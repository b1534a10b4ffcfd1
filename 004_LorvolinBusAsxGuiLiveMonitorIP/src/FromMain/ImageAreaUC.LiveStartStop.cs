/*
 * Stops, restarts and starts the video shown in the image areas, both live and playback. The start
 * and stop methods use GetVideoCtrList to get the VideoCtrs groups for an equipment. They may
 * narrow each group's iVideoActiveX list to one camera. They then look up a named command through
 * CommandManager and call it with the whole group as an array. The status of the group's first
 * control decides which command is used. Several fields are shared: _playBackTime, saved by
 * StopArea and Clear, is read by RestartFromNoGood to resume playback, and _playState and
 * _areaMode decide how areas are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Stops every video control group of an equipment, or only one camera's controls when
        /// cameraId is non-zero; cameraId 0 means all cameras. networkErrorStatus may be raised to
        /// a multi-camera status before it is passed on. It also decides whether a stopped group
        /// gets a forced stop.
        /// </summary>
        public void StopArea(int equipmentId, int cameraId, NetworkErrorStatus networkErrorStatus, bool statusReset)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopArea() Start equipmentId=" + equipmentId.ToString() + ", cameraId=" + cameraId.ToString());

            // The current replay time is saved before anything is stopped, so RestartFromNoGood
            // can resume playback from it. A null result keeps whatever time was saved earlier.
            AsDateTime replayTime = AcquiresReplayTime();
            if (replayTime != null)
            {
                this._playBackTime = replayTime;
            }

            List<VideoCtrs> ctrList = GetVideoCtrList(equipmentId);
            // The upgrade is checked on the first group's count before the camera filter below
            // runs, so this order matters. Example: the first group holds cameras 1, 2 and 3,
            // cameraId is 2 and the status is NetworkErrorOn. The count 3 is above 1, so the
            // status becomes NetworkErrorMultiCameraOn, and the filter then leaves only camera 2.
            // Only ctrList[0] is checked, not the other groups.
            if (cameraId != 0)
            {
                if (ctrList.Count != 0 && ctrList[0].iVideoActiveX.Count > 1 && networkErrorStatus.Equals(NetworkErrorStatus.NetworkErrorOn))
                {
                    networkErrorStatus = NetworkErrorStatus.NetworkErrorMultiCameraOn;
                }
            }

            if (cameraId != 0)
            {
                foreach (VideoCtrs ctr in ctrList)
                {
                    // The loop walks backwards so that each removal cannot shift an entry that has
                    // not yet been visited. This changes the iVideoActiveX lists of the VideoCtrs
                    // that GetVideoCtrList returned.
                    for (int camCtr = ctr.iVideoActiveX.Count - 1; camCtr >= 0; camCtr--)
                    {
                        if (ctr.iVideoActiveX[camCtr].CameraId != cameraId)
                        {
                            ctr.iVideoActiveX.Remove(ctr.iVideoActiveX[camCtr]);
                        }
                    }

                }
            }

            // For each group, only the Status of iVideoActiveX[0] is checked, but the whole
            // remaining list is passed to the command.
            foreach (VideoCtrs ctr in ctrList)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = ctr.EquipmentId;

                // An empty control means no camera matched cameraId. That control is skipped,
                // and later controls in the list are still stopped.
                if (ctr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    continue;
                }

                //DEV_AST_002 =Start 2014/08/05
                try
                {
                    //MW990-3 == MW990-255対応(オフスクリーン書き込みさせない)
                    ctr.iVideoActiveX[0].LeaveImageEnable = 0;
                }
                catch (Exception ex)
                {
                    // If setting LeaveImageEnable throws, the error is only logged and the group
                    // is still stopped.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ctr.iVideoActiveX[0].LeaveImageEnableでエラー " + ex.Message);
                }
                //DEV_AST_002 =End 2014/08/05

                #region --- MOR非アクティブ_解除 ---
                //MW990-23 == Mor解除変更
                //MW990-19:async.Start.MorText-Disp
                if (this._pcMorCheckFlag == true && ctr.iVideoActiveX[0].MorTextEnable == true)
                {
                    // The MOR text title is removed from the first control only, and only when
                    // _pcMorCheckFlag is set and that control reports MorTextEnable.
                    ctr.iVideoActiveX[0].DeleteTitle(4);
                    ctr.iVideoActiveX[0].MorTextEnable = false;
                }
                //MW990-19:async.End.MorText-Disp
                #endregion

                if (ctr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Live) == true)
                {
                    // A live group is stopped through the live command, and statusReset is passed
                    // through. If the query does not succeed, the group is left running and the
                    // loop moves on.
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                    if (commandInfo.CommandStatus == CommandStatus.Success)
                    {
                        //MW990-76:LIVEIP-17.Start.
                        APLog.RnoteOverLIVEIP();
                        //MW990-76:LIVEIP-17.End.
                        ((ILive)commandInfo.Command).StopLive(ctr.iVideoActiveX.ToArray(), networkErrorStatus, this._shareMemName, this._ProcNo, this._shareMemMutex, statusReset);
                    }
                    // commandInfo is set to null in each branch after use; the reference is not
                    // used again.
                    commandInfo = null;
                }
                else if (ctr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Play) == true)
                {
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);
                    if (commandInfo.CommandStatus == CommandStatus.Success)
                    {
                        //MW990-76:LIVEIP-17.Start.
                        APLog.RnoteOverLIVEIP();
                        //MW990-76:LIVEIP-17.End.
                        IPlay playCommand = (IPlay)commandInfo.Command;
                        // Playback is stopped only when the whole equipment is stopped (cameraId
                        // 0). A single-camera stop leaves the play command untouched.
                        if (cameraId == 0)
                        {
                            playCommand.StopPlay(ctr.iVideoActiveX.ToArray(), networkErrorStatus, this._shareMemName, this._ProcNo, this._shareMemMutex, this._parentimageCount);
                        }
                        playCommand = null;
                    }
                    commandInfo = null;
                }
                else if (ctr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.Stop) == true
                    && networkErrorStatus == NetworkErrorStatus.NetworkErrorOff)
                {
                    // A group already in Stop status gets a forced stop only when no network error
                    // is reported. After the upgrade above, a NetworkErrorOn call can never reach
                    // this branch.
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand("ForcedStop", param);
                    if (commandInfo.CommandStatus == CommandStatus.Success)
                    {
                        ((IForcedStop)commandInfo.Command).ForcedStop(ctr.iVideoActiveX.ToArray(), this._shareMemName, ctr.AreaNo, this._shareMemMutex, networkErrorStatus);
                    }
                    commandInfo = null;
                }
            }
            // The list is emptied after every group has been handled; the filtered iVideoActiveX
            // lists inside the groups are left as they are.
            ctrList.Clear();
            ctrList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopArea() End equipmentId=" + equipmentId.ToString() + ", cameraId=" + cameraId.ToString());
        }

        /// <summary>
        /// Sends a health check result to the live command of an equipment. It queries once per
        /// displayed group, using that group's EquipmentId. If no query succeeds, it queries once
        /// more with the given equipmentId, so the result is still sent when no groups exist.
        /// </summary>
        public void HealthCheckStatusSet(int equipmentId, HealthCheckStatus HealthCheckResult)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "HealthCheckStatusSet()");

            List<VideoCtrs> ctrList = GetVideoCtrList(equipmentId);
            bool isCommandInfo = false;
            foreach (VideoCtrs ctr in ctrList)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = ctr.EquipmentId;

                if (ctr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    // When a group has no controls, the method returns at once. Later groups, the
                    // fallback query and the list clearing below are all skipped.
                    return;
                }

                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ((ILive)commandInfo.Command).HealthCheckStatusSet(HealthCheckResult);
                    // This flag records that at least one group delivered the result, and it
                    // suppresses the fallback.
                    isCommandInfo = true;
                }
            }
            // The fallback runs when ctrList is empty or when every group's query failed. Example:
            // an equipment that is not shown in any area gives an empty list, so the result goes
            // straight to the live command found by equipmentId.
            if (isCommandInfo == false)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = equipmentId;

                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ((ILive)commandInfo.Command).HealthCheckStatusSet(HealthCheckResult);
                }
            }
            ctrList.Clear();
            ctrList = null;
        }

        /// <summary>
        /// Restarts every area through RestartAllArea with false and no error camera list.
        /// </summary>
        public void Restart()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Restart() Start");

            RestartAllArea(false, null);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Restart() End");
        }

        /// <summary>
        /// Brings an equipment's groups back after a network failure, optionally only one camera
        /// (cameraId 0 means all). Each group is first stopped according to its current status and
        /// then started again according to _playState. Live state restarts live video and records
        /// the result per area. Play and PlaySD resume from the saved _playBackTime, or start
        /// recovery playback when no time was saved.
        /// </summary>
        public void RestartFromNoGood(int equipmentId, int cameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() Start equipmentId=" + equipmentId + ", cameraId=" + cameraId);

            CommandInfo commandInfo;
            List<VideoCtrs> ctrList = GetVideoCtrList(equipmentId);

            // This uses the same backwards filter as StopArea; groups that have no matching camera
            // end up empty and are skipped below.
            if (cameraId != 0)
            {
                foreach (VideoCtrs ctr in ctrList)
                {
                    for (int camCtr = ctr.iVideoActiveX.Count - 1; camCtr >= 0; camCtr--)
                    {
                        if (ctr.iVideoActiveX[camCtr].CameraId != cameraId)
                        {
                            ctr.iVideoActiveX.Remove(ctr.iVideoActiveX[camCtr]);
                        }
                    }
                }
            }

            foreach (VideoCtrs ctr in ctrList)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = ctr.EquipmentId;

                if (ctr.iVideoActiveX.Count == 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    Console.WriteLine("ImageAreaUC.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");

                    continue;
                }

                // A _playState other than Live, Play or PlaySD does nothing for the group.
                switch (this._playState)
                {
                    case PlayStateType.Live:
                        commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                        if (commandInfo.CommandStatus == CommandStatus.Success)
                        {
                        	//MW990-76:LIVEIP-17.Start.
                            APLog.RnoteOverLIVEIP();
                        	//MW990-76:LIVEIP-17.End.
                            switch (ctr.iVideoActiveX[0].Status)
                            {
                                // Stops use NetworkErrorMulti and statusReset false no matter what
                                // status the caller saw.
                                case VideoActiveXStatus.Live:
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() ライブ中の為ライブ停止");
                                    ((ILive)commandInfo.Command).StopLive(ctr.iVideoActiveX.ToArray(), NetworkErrorStatus.NetworkErrorMulti, this._shareMemName, this._ProcNo, this._shareMemMutex, false);
                                    break;
                                case VideoActiveXStatus.Play:
                                    APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() 再生中の為再生停止");
                                    // The play command is queried separately here because
                                    // commandInfo holds the live command. A failed query gives
                                    // null, and the stop is then skipped. Playback is stopped only
                                    // for whole-equipment recovery (cameraId 0).
                                    CommandInfo playInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);
                                    IPlay playCommand = playInfo.CommandStatus == CommandStatus.Success ? (IPlay)playInfo.Command : null;
                                    if (cameraId == 0 && playCommand != null)
                                    {
                                        playCommand.StopPlay(ctr.iVideoActiveX.ToArray(), NetworkErrorStatus.NetworkErrorMulti, this._shareMemName, this._ProcNo, this._shareMemMutex, this._parentimageCount);
                                    }
                                    break;
                                // A stopped group needs no stop and goes straight to the restart
                                // below.
                                case VideoActiveXStatus.Stop:
                                    break;
                            }
                            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() NW障害復帰によるライブ開始");

                            foreach (IVideoActiveX ax in ctr.iVideoActiveX)
                            {
                                // Each control is prepared before StartLive: fisheye crop, MOR
                                // text removal and fixed zoom.
                                SetFishEyeCropBeforeStartLive(ax, PlayStateType.Live);
                                // For MOR addition
                                //MW990-23 == Mor解除変更
                                //MW990-19:async.Start.MorText-Disp
                                if (this._pcMorCheckFlag == true && ax.PCMORLearnStat == -1 && ax.MorTextEnable == true && ax.MORInitialLearnMode != (int)eMorLearnMode.InitialLearn)
                                {
                                    // The MOR title is cleared only when all four hold:
                                    // _pcMorCheckFlag is set, PCMORLearnStat is -1, MorTextEnable
                                    // is true, and the initial learn mode is not InitialLearn.
                                    ax.DeleteTitle(4);
                                    ax.MorTextEnable = false;
                                }
                                //MW990-19:async.End.MorText-Disp
                                if (_liveIndex == MIN_TIMER_INTERVAL && this._areaMode == AreaModeType.OneMode && this._imageDisplayMethod != 2)
                                {
                                    // Fixed zoom is applied only when _liveIndex equals
                                    // MIN_TIMER_INTERVAL, the layout is OneMode and
                                    // _imageDisplayMethod is not 2.
                                    SetFixedZoomEnable(ax);
                                }
                            }
                            //MW990-76:LIVEIP-17.Start.
                            APLog.RnoteOverLIVEIP();
                            //MW990-76:LIVEIP-17.End.
                            bool ret = ((ILive)commandInfo.Command).StartLive(ctr.iVideoActiveX.ToArray(), this._parentimageCount, this._shareMemName, ctr.AreaNo, this._shareMemMutex, false);
                            // The StartLive result is stored as the area's isLive flag, so a
                            // failed start records false for that area.
                            this._area[ctr.AreaNo].imageInfo.isLive = ret;
                        }
                        commandInfo = null;
                        break;
                    case PlayStateType.Play:
                    case PlayStateType.PlaySD:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() NW障害復帰による再生開始");

                        // The time saved by StopArea or Clear decides the route: a saved time
                        // means seek to it, and null means start recovery playback from the play
                        // command.
                        AsDateTime playbackTime = this._playBackTime;
                        if (playbackTime != null)
                        {
                            if (this._playState == PlayStateType.Play)
                            {
                                // Play resumes with SdSearchStatus.Executing, while PlaySD resumes
                                // with Cancelling; the saved time and area number are the same in
                                // both cases.
                                GoToPlay(ctr.iVideoActiveX.ToArray(), playbackTime, SdSearchStatus.Executing, ctr.AreaNo);
                            }
                            else
                            {
                                GoToPlay(ctr.iVideoActiveX.ToArray(), playbackTime, SdSearchStatus.Cancelling, ctr.AreaNo);
                            }
                        }
                        else
                        {
                            // With no saved time, the play command is queried directly. A failed
                            // query leaves the group unstarted.
                            commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);
                            if (commandInfo.CommandStatus == CommandStatus.Success)
                            {
                                foreach (IVideoActiveX ax in ctr.iVideoActiveX)
                                {
                                    // The same MOR title check as the live path is applied before
                                    // playback starts, but fixed zoom is not.
                                    SetFishEyeCropBeforeStartLive(ax, PlayStateType.Play);
                                    // For MOR addition
                                    //MW990-23 == Mor解除変更
                                    //MW990-19:async.Start.MorText-Disp
                                    if (this._pcMorCheckFlag == true && ax.PCMORLearnStat == -1 && ax.MorTextEnable == true && ax.MORInitialLearnMode != (int)eMorLearnMode.InitialLearn)
                                    {
                                        ax.DeleteTitle(4);
                                        ax.MorTextEnable = false;
                                    }
                                    //MW990-19:async.End.MorText-Disp
                                }
                                IPlay playCommand = (IPlay)commandInfo.Command;
                                if (this._playState == PlayStateType.Play)
                                {
                                    // Play state restarts through StartRecoveryPlay with false as
                                    // the last argument.
                                    playCommand.StartRecoveryPlay(ctr.iVideoActiveX.ToArray(), this._parentimageCount, this._shareMemName, ctr.AreaNo, this._shareMemMutex, false);
                                }
                                else
                                {
                                    // PlaySD state instead seeks to a fixed constant timestamp
                                    // with SdSearchStatus.Cancelling, passing zero for both
                                    // integer arguments.
                                    playCommand.GoToDate(ctr.iVideoActiveX.ToArray(), new AsDateTime(new DateTime(2035, 12, 31, 23, 59, 59), 0, false), SdSearchStatus.Cancelling, this._parentimageCount, this._shareMemName, ctr.AreaNo, this._shareMemMutex, 0, 0, false);
                                }
                                playCommand = null;
                            }
                            commandInfo = null;
                        }
                        break;
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "RestartFromNoGood() End");
        }

        /// <summary>
        /// Resets every image area and clears all image information. The replay time is captured
        /// first, while the areas are still set up. A null replay time keeps the previously saved
        /// _playBackTime.
        /// </summary>
        public void Clear()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Clear() Start");

            AsDateTime replayTime = AcquiresReplayTime();

            if (replayTime != null)
            {
                this._playBackTime = replayTime;
            }
            InitAllImageArea();
            ClearAllImageInfo();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "Clear() End");
        }

        /// <summary>
        /// Uses _selectPositon as the target area number.
        /// </summary>
        public void StartLiveSingularImage(ImageInfo imageInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveSingularImage() Start");

            StartLiveSingularImage(imageInfo, this._selectPositon);

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveSingularImage() End");
        }

        /// <summary>
        /// Shows one camera in one area. The camera info is recorded first. In Live state only this
        /// area is rebuilt and started. In any other state, all images are stopped, the control
        /// switches to Live and every area is restarted. Both paths then refresh the info bar and
        /// resize the areas.
        /// </summary>
        public void StartLiveSingularImage(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveSingularImage() Start area=" + areaNo.ToString());

            SetCameraInfo(imageInfo, areaNo);

            //<<<<DEV_AST_002 BEGIN 2014/08/24 変更点 ASR550での遅延対策
            if (this._playState == PlayStateType.Live)
            {
                // If the equipment already appears in this area or in another area, the old area
                // is deleted with NetworkErrorMulti; otherwise it is deleted with NetworkErrorOff.
                if (CheckSameEquipmentInAreaNo(areaNo) || (CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo)))
                {
                    //ビデオコントロールの状態進行中の場合、停止
                    DeleteImageArea(areaNo, NetworkErrorStatus.NetworkErrorMulti, false);
                }
                else
                {
                    //ビデオコントロールの状態進行中の場合、停止
                    DeleteImageArea(areaNo, NetworkErrorStatus.NetworkErrorOff, false);
                }

                // A non-zero CreateArea result is reported as CreateActiXErr, with the area
                // number, to MainAPRemoteObject, but only if that client is registered. In either
                // case the live start below still runs.
                if (CreateArea(areaNo, imageInfo.streamType) != 0)
                {
                    ReturnInfo returnInfo = new ReturnInfo((int)ReturnSection.SectionImageArea, (int)ReturnSub.SubCreateImageArea, (int)NGValue.CreateActiXErr, null, new int[] { areaNo });
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                    }
                }
                //<<<<DEV_AST_002 END 2014/08/24 変更点 ASR550での遅延対策
                StartLiveSelectArea(areaNo, false, null);
            }
            else
            {
                if (CheckSameEquipmentInAreaNo(areaNo) || (CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo)))
                {
                    //ビデオコントロールの状態進行中の場合、停止
                    DeleteImageArea(areaNo, NetworkErrorStatus.NetworkErrorMulti, false);
                }
                else
                {
                    //ビデオコントロールの状態進行中の場合、停止
                    DeleteImageArea(areaNo, NetworkErrorStatus.NetworkErrorOff, false);
                }

                // Outside live mode, every image is stopped before the state changes, so no
                // playback is left running.
                StopAllImage(NetworkErrorStatus.NetworkErrorMulti);

                // _playState is switched to Live before the area is created and all areas are
                // restarted.
                this._playState = PlayStateType.Live;

                //<<<<DEV_AST_002 BEGIN 2014/08/24 変更点 ASR550での遅延対策
                if (CreateArea(areaNo, imageInfo.streamType) != 0)
                {
                    ReturnInfo returnInfo = new ReturnInfo((int)ReturnSection.SectionImageArea, (int)ReturnSub.SubCreateImageArea, (int)NGValue.CreateActiXErr, null, new int[] { areaNo });
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                    }
                }
                //<<<<DEV_AST_002 END 2014/08/24 変更点 ASR550での遅延対策

                AxChangeASR500();

                // The whole layout is restarted here, not only areaNo, because every area was
                // stopped above.
                RestartAllArea(false, null);
            }

            // This runs on both paths, including after a failed CreateArea.
            UpdatesInfoBar();

            //シングル時もリサイズ処理
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveSingularImage() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// Starts live video in one area during a sequence. It returns the
        /// CreateActiveXForSequenceSpeedup result, or 0 when no control was created. An equipmentID
        /// of 0 empties the area: its video control is deleted, the new info is stored and the info
        /// bar is reset. Otherwise the area is rebuilt only when
        /// InitSameCameraInfoForSequenceSpeedup returns false. errorCameraList is passed on to
        /// StartLiveSelectArea.
        /// </summary>
        public int StartLiveForSequenceSpeedup(ImageAreaUC.ImageInfo imageInfo, int areaNo, List<int> errorCameraList = null)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveForSequenceSpeedup() Start area=" + areaNo.ToString());
            int ret = 0;
            if (imageInfo.equipmentID != 0)
            {
                //指定機器と同じ機器、同じカメラがなかった場合、メインエリアに設定して表示する
                if (!InitSameCameraInfoForSequenceSpeedup(imageInfo, areaNo))
                {
                    // The NetworkErrorMulti versus NetworkErrorOff choice follows the same
                    // same-equipment check as StartLiveSingularImage.
                    if (CheckSameEquipmentInAreaNo(areaNo) || (CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo)))
                    {
                        StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.NetworkErrorMulti);
                    }
                    else
                    {
                        StopImageForSequenceSpeedup(areaNo, NetworkErrorStatus.NetworkErrorOff);
                    }

                    // The new ImageInfo is stored in the area before the control is created and
                    // live is started for it.
                    this._area[areaNo].imageInfo = imageInfo;
                    ret = CreateActiveXForSequenceSpeedup(imageInfo, areaNo);
                    // Live is started even when ret reports a creation failure; the caller only
                    // sees that failure through the return value.
                    StartLiveSelectArea(areaNo, true, errorCameraList);
                    UpdatesInfoBarForSequenceSpeedup(areaNo); 
                    ReSizeArea();
                }

            }
            else
            {
                // Here imageInfo.equipmentID is 0, and that 0 is passed to the equipment check.
                if (CheckSameEquipmentInAreaNo(areaNo) || (CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo)))
                {
                    DeleteVideoCtr(areaNo, NetworkErrorStatus.NetworkErrorMulti);
                }
                else
                {
                    DeleteVideoCtr(areaNo, NetworkErrorStatus.NetworkErrorOff);
                }
                this._area[areaNo].imageInfo = imageInfo;
                InitInfoBar(areaNo);
            }

            // MOR再燃対応 For 4M --------->>>>> 20120115 Start
            if (_areaMode == AreaModeType.FourMMode)
            {
                // In FourMMode the info bars nested in the panel control are hidden. The top-level
                // info bar is set to _imageInformation. infobar is found only if the top-level
                // info control comes before the panel in Controls. If the panel comes first,
                // infobar is still null there and only the hiding takes place.
                ImageInformationBar infobar = null;

                foreach (Control cTmp in this.Controls)
                {
                    //MW990-19:async.Start.InfoBar-Visible
                    if (cTmp.Name.Equals(CTRNAME_INFO))
                    {
                        infobar = ((ImageInformationBar)cTmp);
                        //MW990-19:async.End.InfoBar-Visible
                    }

                    //MW990-19:async.Start.InfoBar-Visible
                    if (cTmp.Name.Equals(CTRNAME_PANEL))
                    //MW990-19:async.End.InfoBar-Visible
                    {
                        foreach (Control cTmp2 in cTmp.Controls)
                        {
                            //MW990-19:async.Start.InfoBar-Visible
                            if (cTmp2.Name.Equals(CTRNAME_INFO))
                            //MW990-19:async.End.InfoBar-Visible
                            {
                                //MW990-19:async.Start.InfoBar-Visible
                                if (infobar != null)
                                {
                                    // The top-level bar's visibility is set again for each nested
                                    // info bar that is found; the value is always
                                    // _imageInformation.
                                    infobar.Visible = this._imageInformation;
                                }
                                cTmp2.Visible = false;
                                //MW990-19:async.End.InfoBar-Visible
                            }
                        }
                    }
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveForSequenceSpeedup() End area=" + areaNo.ToString());
            // This is 0 when the area was not recreated, including the equipmentID 0 path.
            return ret;
        }

        /// <summary>
        /// Starts live video for a whole layout. It clears all image info, records the cameras,
        /// switches _playState to Live and picks _areaMode from the array length. It then applies
        /// the mode and reconnects and resizes every area.
        /// </summary>
        public void StartLiveMultitudeImage(ImageInfo[] imageInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveMultitudeImage() Start");

            ClearAllImageInfo();

            SetCameraInfo(imageInfo);

            this._playState = PlayStateType.Live;

            // The array length acts as a layout code. Example: length 4 gives FourMode, 401 gives
            // FourAMode and 9 gives NineMode. A length not listed here leaves _areaMode unchanged,
            // and ChangesAreaMode then works with the previous mode.
            switch (imageInfo.Length)
            {
                case 1:
                    this._areaMode = AreaModeType.OneMode;
                    break;
                case 201:
                    this._areaMode = AreaModeType.TwoAMode;
                    break;
                case 202:
                    this._areaMode = AreaModeType.TwoBMode;
                    break;
                case 4:
                    this._areaMode = AreaModeType.FourMode;
                    break;
                case 401:
                    this._areaMode = AreaModeType.FourAMode;
                    break;
                case 402:
                    this._areaMode = AreaModeType.FourBMode;
                    break;
                case 403:
                    this._areaMode = AreaModeType.FourCMode;
                    break;
                case 404:
                    this._areaMode = AreaModeType.FourDMode;
                    break;
                case 405:
                    this._areaMode = AreaModeType.FourEMode;
                    break;
                case 406:
                    this._areaMode = AreaModeType.FourMMode;
                    break;
                case 5:
                    this._areaMode = AreaModeType.FiveMode;
                    break;
                case 6:
                    this._areaMode = AreaModeType.SixMode;
                    break;
                case 8:
                    this._areaMode = AreaModeType.EightAMode;
                    break;
                case 9:
                    this._areaMode = AreaModeType.NineMode;
                    break;
                case 999:
                    this._areaMode = AreaModeType.NineEtcMode;
                    break;
                case 12:
                    this._areaMode = AreaModeType.TwelveAMode;
                    break;
                case 16:
                    this._areaMode = AreaModeType.SixteenMode;
                    break;
                case 25:
                    this._areaMode = AreaModeType.TwentyFiveMode;
                    break;
                case 36:
                    this._areaMode = AreaModeType.ThirtySixMode;
                    break;
                case 49:
                    this._areaMode = AreaModeType.FortyNineMode;
                    break;
                case 64:
                    this._areaMode = AreaModeType.SixtyFourMode;
                    break;
                //HIMA=start
                case 20:
                    this._areaMode = AreaModeType.HimaMode;
                    break;
                //HIMA=ed
                case 301:                            //@20121217
                    this._areaMode = AreaModeType.ThreeAMode;
                    break;
                case 302:
                    this._areaMode = AreaModeType.ThreeBMode;
                    break;
                case 303:
                    this._areaMode = AreaModeType.ThreeCMode;
                    break;
                case 601:
                    this._areaMode = AreaModeType.SixAMode;
                    break;
                case 602:
                    this._areaMode = AreaModeType.SixBMode;
                    break;
                case 603:
                    this._areaMode = AreaModeType.SixCMode;
                    break;
                case 7:                              //@20130130
                    this._areaMode = AreaModeType.SevenMode;
                    break;
                case 701:
                    this._areaMode = AreaModeType.SevenAMode;
                    break;
                case 10:
                    this._areaMode = AreaModeType.TenMode;
                    break;
                case 13:
                    this._areaMode = AreaModeType.ThirteenMode;
                    break;
            }

            // The new mode is applied before RestartAllArea, and the areas are resized after the
            // restart.
            ChangesAreaMode();

            //再接続
            RestartAllArea(false, null);

            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "StartLiveMultitudeImage() End");
        }
    }
}
