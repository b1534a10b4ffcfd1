/*
 * Refreshes one video tile's information bar: the camera name, the time or alarm text, and the
 * status icon. It also updates a status record for the selected ASR500 or VI equipment, which the
 * caller passes by reference. In alarm mode the method only shows the alarm and returns. Otherwise
 * it may query the STATUS and LIVE commands through CommandManager to fill play mode, speed, copy
 * and per-channel audio maps, then formats the equipment's local time. Last it picks the recording
 * icon from STATUS, or, when that fails, from the SD card states behind the SDSTATUS command. It
 * reads and writes the fields _area, _playState, _pastAudioRcvEnable and
 * lastAudioCameraChannelState, and it clears the caller's asr500First flag after its first use.
 */
using System;
using ASM970.Lib.VIApi;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;


using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using ASM970.Lib.EvApi;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        #region private メソッド
        /// <summary>
        /// 情報バーを更新する
        /// </summary>
        private void ChangeInformationBar(ImageInformationBar imageInformationBar, IVideoActiveX iVideoActiveX, int tag, ref bool ASR500StatusNotice, ref int ASR500EquipmentId, ref StatusInfoData ASR500StatusInfo, ref bool asr500AudioCheck, ref bool asr500First)
        {
            // Locals shared by several blocks below; queryCommandParam and queryCommandInfo are
            // reassigned by each command query and set back to null once that block is done, so no
            // block may rely on a value left by an earlier one.
            ILive liveI;
            int selectHandle;
            IVideoActiveX liveIVideoActiveX;
            CommandInfo queryCommandInfo;
            QueryCommandParameter queryCommandParam;
            CameraInfo selectedEvCameraInfo;
            AudioInfo selectedEvAudioInfo;
            DeviceInfo deviceInfo;
            int deviceCount;
            UInt32 deviceIndex;

            // With either argument null nothing is touched, not even the ref outputs, so the
            // caller's status record keeps its previous values.
            if (imageInformationBar != null && iVideoActiveX!=null)
            {
                // Alarm mode takes priority over everything else: the bar shows the camera name,
                // the alarm message and the alarm icon, and the early return skips the status,
                // time and recording-icon updates.
                if (_alarmMode)
                {
                    // In the four-split layout only the tile at the selected position gets its
                    // camera name written; the other tiles keep whatever TextAreaA already held.
                    // The same rule is applied again further down for the normal path.
                    if (_areaMode == AreaModeType.FourMMode)
                    {
                        if (_selectPositon == tag)
                        {
                            imageInformationBar.TextAreaA = _area[tag].imageInfo.cameraName;
                        }
                    }
                    else
                    {
                        imageInformationBar.TextAreaA = _area[tag].imageInfo.cameraName;
                    }
                    imageInformationBar.TextAreaB = _area[tag].imageInfo.additionImageInfo.alarmMessage;
                    imageInformationBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                    return;
                }


                // Stays null unless the time mode constant is nonzero and a time is obtained; a
                // null value later clears TextAreaB to an empty string.
                AsDateTime dtNow = null;

                // The status collection below runs only for a selected area whose icon type is
                // ASR500 or VI and whose equipment id is not 0; every other case goes straight to
                // the time and icon updates.
                if (SelectAreaInfo.iconType == "ASR500" || SelectAreaInfo.iconType == "VI")
                {                    
                    if (SelectAreaInfo.equipmentID != 0)
                    { 
                        // With a hosted control the full status is gathered; without one (the
                        // else-if branch further down) only the notice flag, equipment id and
                        // zeroed play fields are reported.
                        if (iVideoActiveX.UserControl != null)
                        {                            
                            // Only the tile showing the selected equipment reports status, so for
                            // other tiles the ref outputs are left unchanged by this block.
                            if (SelectAreaInfo.equipmentID == iVideoActiveX.EquipmentId)
                            {
                                // Tells the caller that ASR500StatusInfo was refreshed for this
                                // equipment id during this call.
                                ASR500StatusNotice = true;
                                ASR500EquipmentId = iVideoActiveX.EquipmentId;

                                queryCommandParam = new QueryCommandParameter();
                                queryCommandParam.EquipmentId = _area[tag].imageInfo.equipmentID;
                                // The STATUS query is keyed by the equipment id stored for this
                                // tile in _area, not by the control's own id; if it fails, the
                                // whole status block is skipped and only the ref flag and id above
                                // are set.
                                queryCommandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandParam);

                                if (queryCommandInfo.CommandStatus == CommandStatus.Succeeded)
                                {                        
                                    // The camera count decides how many 1-based channel keys the
                                    // audio maps must hold.
                                    int cameraCount = ((IStatus)queryCommandInfo.Command).GetMaxCameraCount();
                                    // Kept because queryCommandInfo is reused for the LIVE queries
                                    // below.
                                    CommandInfo statusCommandInfo = queryCommandInfo;

                                    if (ASR500StatusInfo.AudioCameraChannel != null)
                                    {
                                        // Grows the maps to cover new cameras without touching
                                        // existing entries. Example: with 4 keys and a camera
                                        // count of 8, keys 5 to 8 are added with value 0.
                                        if (cameraCount > ASR500StatusInfo.AudioCameraChannel.Count)
                                        {
                                            for (int i = (ASR500StatusInfo.AudioCameraChannel.Count + 1); i <= cameraCount; i++)
                                            {
                                                ASR500StatusInfo.AudioCameraChannel.Add(i, 0);
                                                // After the audio-check-off path both fields can
                                                // refer to one collection, and adding the same key
                                                // to it twice would fail, so the second Add is
                                                // skipped in that case.
                                                if (!ReferenceEquals(ASR500StatusInfo.LiveAudioChannel, ASR500StatusInfo.AudioCameraChannel))
                                                {
                                                    ASR500StatusInfo.LiveAudioChannel.Add(i, 0);//LiveIP用
                                                }
                                            }
                                        }
                                    }

                                    // Every type other than exactly VIVideo is treated as EvVideo
                                    // throughout this method, because the checks compare GetType
                                    // to typeof(VIVideo) rather than testing with is.
                                    int playStatus = 0;

                                    if (iVideoActiveX.GetType() == typeof(VIVideo))
                                    {
                                        playStatus = ((VIVideo)iVideoActiveX).PlayStatus;
                                    }
                                    else
                                    {
                                        playStatus = ((EvVideo)iVideoActiveX).PlayStatus;
                                    }

                                    // Full recomputation happens when the stored play mode is 0,
                                    // or when it is 5 and the control reports a play status from 1
                                    // to 4; in every other case only the buffering flag is looked
                                    // at.
                                    if (ASR500StatusInfo.PlayMode == 0 || (ASR500StatusInfo.PlayMode == 5 && (playStatus == 1 || playStatus == 2 || playStatus == 3 || playStatus == 4)))
                                    {
                                        // In live view playback fields are reset and the play mode
                                        // is taken from the shared multi-live control when one
                                        // exists, so the record reflects what that control is
                                        // playing.
                                        if (_playState == PlayStateType.Live)
                                        {
                                            ASR500StatusInfo.LivePlay = 0;
                                            ASR500StatusInfo.PlaySpeed = 0;
                                            ASR500StatusInfo.Copy = 0;

                                            queryCommandParam = new QueryCommandParameter();

                                            if (iVideoActiveX.GetType() == typeof(VIVideo))
                                            {
                                                queryCommandParam.EquipmentId = ((VIVideo)iVideoActiveX).EquipmentId;
                                            }
                                            else
                                            {
                                                queryCommandParam.EquipmentId = ((EvVideo)iVideoActiveX).EquipmentId;
                                            }

                                            // The LIVE command is queried by the control's own
                                            // equipment id, which matched the selected equipment
                                            // id above.
                                            queryCommandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParam);

                                            if (queryCommandInfo.CommandStatus == CommandStatus.Succeeded)
                                            {                                                
                                                liveI = (ILive)queryCommandInfo.Command;
                                                selectHandle = 0;
                                                if (iVideoActiveX.GetType() == typeof(VIVideo))
                                                {
                                                    // Makes this control's window the current monitor
                                                    // before asking for the multi-live control; a -1
                                                    // result is only logged and processing goes on.
                                                    selectHandle = liveI.setASR500CurrentMonitor(((VIVideo)iVideoActiveX).Handle);
                                                }
                                                else
                                                {
                                                    selectHandle = liveI.setASR500CurrentMonitor(((EvVideo)iVideoActiveX).Handle);
                                                }

                                                if (selectHandle == -1)
                                                {
                                                    APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                }

                                                // A null result means no shared multi-live control
                                                // exists, so the play mode falls back to this tile's
                                                // own control.
                                                liveIVideoActiveX = liveI.getASR500MultiLiveUC();

                                                if (liveIVideoActiveX != null)
                                                {
                                                    if (liveIVideoActiveX.GetType() == typeof(VIVideo))
                                                    {
                                                        ASR500StatusInfo.PlayMode = ((VIVideo)liveIVideoActiveX).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        ASR500StatusInfo.PlayMode = ((EvVideo)liveIVideoActiveX).PlayStatus;
                                                    }
                                                }
                                                else
                                                {
                                                    if (iVideoActiveX.GetType() == typeof(VIVideo))
                                                    {
                                                        ASR500StatusInfo.PlayMode = ((VIVideo)iVideoActiveX).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        ASR500StatusInfo.PlayMode = ((EvVideo)iVideoActiveX).PlayStatus;
                                                    }
                                                }

                                                liveI = null;
                                            }
                                            else// LIVE読み出し失敗
                                            {
                                                // When the LIVE command cannot be obtained, the play
                                                // mode comes straight from this tile's control.
                                                if (iVideoActiveX.GetType() == typeof(VIVideo))
                                                {
                                                    ASR500StatusInfo.PlayMode = ((VIVideo)iVideoActiveX).PlayStatus;
                                                }
                                                else
                                                {
                                                    ASR500StatusInfo.PlayMode = ((EvVideo)iVideoActiveX).PlayStatus;
                                                }
                                            }

                                            queryCommandParam = null;
                                            queryCommandInfo = null;
                                        }
                                        else//_playState == PlayStateType.Live以外
                                        {
                                            // Outside live view the play status is read again and
                                            // drives the playback fields directly.
                                            if (iVideoActiveX.GetType() == typeof(VIVideo))
                                            {
                                                playStatus = ((VIVideo)iVideoActiveX).PlayStatus;
                                            }
                                            else
                                            {
                                                playStatus = ((EvVideo)iVideoActiveX).PlayStatus;
                                            }

                                            // Status 0 clears live play, speed and copy. Any other
                                            // status sets live play to 1, copies the control's
                                            // speed, and sets copy to 1 when buffering; when not
                                            // buffering, copy keeps its previous value.
                                            if (playStatus == 0)
                                            {
                                                ASR500StatusInfo.LivePlay = 0;
                                                ASR500StatusInfo.PlaySpeed = 0;
                                                ASR500StatusInfo.Copy = 0;
                                            }
                                            else //0以外
                                            {
                                                ASR500StatusInfo.LivePlay = 1;
                                                if (iVideoActiveX.GetType() == typeof(VIVideo))
                                                {
                                                    ASR500StatusInfo.PlaySpeed = ((VIVideo)iVideoActiveX).Speed;
                                                }
                                                else
                                                {
                                                    ASR500StatusInfo.PlaySpeed = ((EvVideo)iVideoActiveX).Speed;
                                                }

                                                bool bufferingState = false;

                                                if (iVideoActiveX.GetType() == typeof(VIVideo))
                                                {
                                                    bufferingState = ((VIVideo)iVideoActiveX).BufferingState;
                                                }
                                                else
                                                {
                                                    bufferingState = ((EvVideo)iVideoActiveX).BufferingState;
                                                }

                                                if (bufferingState == true)
                                                {
                                                    ASR500StatusInfo.Copy = 1;
                                                }
                                            }

                                            // The play mode is refreshed last, so on the next call
                                            // the condition above sees this control's current
                                            // status.
                                            if (iVideoActiveX.GetType() == typeof(VIVideo))
                                            {
                                                ASR500StatusInfo.PlayMode = ((VIVideo)iVideoActiveX).PlayStatus;
                                            }
                                            else
                                            {
                                                ASR500StatusInfo.PlayMode = ((EvVideo)iVideoActiveX).PlayStatus;
                                            }
                                        }
                                    }
                                    else//PlayMode != 0 && (!(5 && (1 || 2 || 3 || 4))
                                    {
                                        // In this branch play mode, live play and speed stay as
                                        // they were; only copy can be raised to 1, and it is never
                                        // lowered here.
                                        bool bufferingState = false;

                                        if (iVideoActiveX.GetType() == typeof(VIVideo))
                                        {
                                            bufferingState = ((VIVideo)iVideoActiveX).BufferingState;
                                        }
                                        else
                                        {
                                            bufferingState = ((EvVideo)iVideoActiveX).BufferingState;
                                        }

                                        if (bufferingState == true)
                                        {
                                            ASR500StatusInfo.Copy = 1;
                                        }
                                    }

                                    // On the first refresh for the caller every channel key from 1
                                    // to the camera count is set to 0, adding any that are
                                    // missing. The flag is then cleared through the ref parameter,
                                    // so this reset runs once per caller flag.
                                    if (asr500First)
                                    {
                                        // statusCommandInfo holds the STATUS result kept before
                                        // the LIVE queries, which reuse queryCommandInfo and may
                                        // leave it null by this point.
                                        cameraCount = ((IStatus)statusCommandInfo.Command).GetMaxCameraCount();
                                        // Example: with a camera count of 4 and 2 existing keys,
                                        // keys 1 and 2 are reset to 0 and keys 3 and 4 are added
                                        // with 0.
                                        for (int i = 1; i <= cameraCount; i++)
                                        {
                                            if (i > ASR500StatusInfo.AudioCameraChannel.Count)
                                            {
                                                ASR500StatusInfo.AudioCameraChannel.Add(i, 0);
                                                if (!ReferenceEquals(ASR500StatusInfo.LiveAudioChannel, ASR500StatusInfo.AudioCameraChannel))
                                                {
                                                    ASR500StatusInfo.LiveAudioChannel.Add(i, 0);//LiveIP用
                                                }
                                            }
                                            else
                                            {
                                                ASR500StatusInfo.AudioCameraChannel[i] = 0;
                                                ASR500StatusInfo.LiveAudioChannel[i] = 0;//LiveIP用
                                            }
                                        }
                                        asr500First = false;
                                    }
                                    
                                    // When the audio check is requested, the current camera's
                                    // audio availability is probed and written into both maps. The
                                    // resulting map is saved in lastAudioCameraChannelState for
                                    // later calls that skip the check.
                                    if (asr500AudioCheck)
                                    {
                                        // This cast assumes an EvVideo; the probe only runs when
                                        // the control reports that audio is possible on this
                                        // screen, so otherwise the maps are left as they are and
                                        // only saved.
                                        if (((EvVideo)iVideoActiveX).AudioPossibleScreen)
                                        {
                                            // In live view the device is actually probed. In other
                                            // play states both maps are set to 1 for the current
                                            // camera without probing.
                                            if (_playState == PlayStateType.Live)
                                            {
                                                // Stays null when the LIVE query fails; the maps are
                                                // still updated below, but audio receiving on the
                                                // shared control is then neither switched on nor
                                                // off.
                                                IVideoActiveX li = null;
                                                QueryCommandParameter queryCommandParam2 = new QueryCommandParameter();
                                                queryCommandParam2.EquipmentId = ((EvVideo)iVideoActiveX).EquipmentId;
                                                CommandInfo queryCommandInfo2 = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParam2);
                                                if (queryCommandInfo2.CommandStatus == CommandStatus.Succeeded)
                                                {
                                                    ILive liveI2 = (ILive)queryCommandInfo2.Command;
                                                    // Same current-monitor call as above, made again
                                                    // here because this block runs independently of the
                                                    // status branch.
                                                    int selectHandle2 = liveI2.setASR500CurrentMonitor(((EvVideo)iVideoActiveX).Handle);
                                                    if (selectHandle2 == -1)
                                                    {
                                                        APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                    }
                                                    li = liveI2.getASR500MultiLiveUC();
                                                }
                                                // svOpen and svClose bracket the device queries;
                                                // when svOpen returns false no map entry is changed
                                                // for this camera.
                                                if (((EvVideo)iVideoActiveX).svOpen())
                                                {
                                                    bool audio = false;

                                                    // Camera info is indexed from 0 while the maps are
                                                    // keyed from 1. Example: CameraCh 2 reads camera
                                                    // info 1 and later writes map key 2.
                                                    selectedEvCameraInfo = ((EvVideo)iVideoActiveX).GetCameraInfo(((EvVideo)iVideoActiveX).CameraCh - 1);
                                                    deviceCount = ((EvVideo)iVideoActiveX).GetNumDevice();

                                                    // Searches for the device that carries the selected
                                                    // camera; the first matching device ends the loop
                                                    // whether or not audio was found.
                                                    for (deviceIndex = 0; deviceIndex < deviceCount; deviceIndex++)
                                                    {
                                                        deviceInfo = ((EvVideo)iVideoActiveX).GetDeviceInfo(deviceIndex);

                                                        if ((deviceInfo != null) && (selectedEvCameraInfo.DeviceID == deviceInfo.DeviceID))
                                                        {

                                                            // Audio counts as present only if the device has at
                                                            // least one audio entry and bit 0 of the first
                                                            // entry's Type is set; a null first entry also
                                                            // leaves audio false.
                                                            if (((EvVideo)iVideoActiveX).GetNumAudios(deviceIndex) > 0)
                                                            {
                                                                selectedEvAudioInfo = ((EvVideo)iVideoActiveX).GetAudioInfo(deviceIndex, 0);
                                                                if ((selectedEvAudioInfo == null) || ((selectedEvAudioInfo.Type & 1) == 0))
                                                                {
                                                                    break;
                                                                }

                                                                audio = true;
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    ((EvVideo)iVideoActiveX).svClose();

                                                    // Both maps get the same value for the current
                                                    // camera so the status record and the LiveIP channel
                                                    // map agree.
                                                    if (audio == true)
                                                    {
                                                        ASR500StatusInfo.AudioCameraChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 1;
                                                        ASR500StatusInfo.LiveAudioChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 1;
                                                        // Audio receiving on the shared control is started
                                                        // only when the previous state was not 1, so
                                                        // repeated refreshes with audio do not restart the
                                                        // multi-live stream. Volume and mute are copied from
                                                        // this tile before starting.
                                                        if ((_pastAudioRcvEnable != 1) && (li != null))
                                                        {
                                                            ((EvVideo)li).MultiAudioRcvEnable(iVideoActiveX.UserControl.Handle);
                                                            ((EvVideo)li).VolumeLevel = ((EvVideo)iVideoActiveX).VolumeLevel;
                                                            ((EvVideo)li).Mute = ((EvVideo)iVideoActiveX).MuteLevel;
                                                            ((EvVideo)li).AudioRcvEnable = 1;
                                                            ((EvVideo)li).StartMultiLive();
                                                        }                                                           
                                                        // Recorded even when the shared control is null, so
                                                        // a later call with a control will not start audio
                                                        // until the state first drops to 0.
                                                        _pastAudioRcvEnable = 1;
                                                    }
                                                    else
                                                    {
                                                        ASR500StatusInfo.AudioCameraChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 0;
                                                        ASR500StatusInfo.LiveAudioChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 0;
                                                        // Turns receiving off only on a change away from 0,
                                                        // mirroring the start rule above.
                                                        if ((_pastAudioRcvEnable != 0) && (li != null))
                                                        {
                                                            ((EvVideo)li).AudioRcvEnable = 0;
                                                        }
                                                        _pastAudioRcvEnable = 0;    
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //_playState != PlayStateType.Live
                                                ASR500StatusInfo.AudioCameraChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 1;
                                                ASR500StatusInfo.LiveAudioChannel[(int)((EvVideo)iVideoActiveX).CameraCh] = 1;
                                            }
                                        }
                                        // Stores a reference to the map object itself, not a copy,
                                        // so later changes to AudioCameraChannel are also seen
                                        // through lastAudioCameraChannelState.
                                        lastAudioCameraChannelState = ASR500StatusInfo.AudioCameraChannel;
                                    }
                                    else
                                    {

                                        //ASR500MultiAudioTerminalランプ点灯画面ではない場合

                                        ASR500StatusInfo.AudioCameraChannel = lastAudioCameraChannelState;//前回の情報を入れる
                                        // Both fields now refer to the same saved object, which is
                                        // why the adds above check ReferenceEquals before adding
                                        // to LiveAudioChannel.
                                        ASR500StatusInfo.LiveAudioChannel = lastAudioCameraChannelState;//前回の情報を入れる
                                    }
                                }
                                // Cleared so the time and icon sections start without values left
                                // from the status queries.
                                queryCommandParam = null;
                                queryCommandInfo = null;
                            }
                        }
                        else if (SelectAreaInfo.equipmentID == iVideoActiveX.EquipmentId)
                        {
                            // Without a hosted control the status is reported as idle: live play,
                            // speed and play mode are all 0, while copy and the audio maps are
                            // left unchanged.
                            ASR500StatusNotice = true;
                            ASR500EquipmentId = iVideoActiveX.EquipmentId;
                            ASR500StatusInfo.LivePlay = 0;
                            ASR500StatusInfo.PlaySpeed = 0;
                            ASR500StatusInfo.PlayMode = 0;
                        }
                    }
                }                

                #region 現在時刻の更新
                // A time mode of 0 turns the clock off, so dtNow stays null and the text is
                // cleared below.
                if (ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0)
                {                    
                    // In live view with a control, the time comes from the shared multi-live
                    // control when there is one. If the LIVE query fails dtNow stays null and the
                    // text area is emptied. Outside live view, or without a control, this tile's
                    // control is asked directly.
                    if (iVideoActiveX.UserControl != null && _playState == PlayStateType.Live)
                    {
                        queryCommandParam = new QueryCommandParameter();
                        if (iVideoActiveX.GetType() == typeof(VIVideo))
                        {
                            queryCommandParam.EquipmentId = ((VIVideo)iVideoActiveX).EquipmentId;
                        }
                        else
                        {
                            queryCommandParam.EquipmentId = ((EvVideo)iVideoActiveX).EquipmentId;
                        }                        

                        queryCommandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParam);

                        if (queryCommandInfo.CommandStatus == CommandStatus.Succeeded)
                        {                            
                            liveI = (ILive)queryCommandInfo.Command;
                            selectHandle = 0;

                            if (iVideoActiveX.GetType() == typeof(VIVideo))
                            {
                                selectHandle = liveI.setASR500CurrentMonitor(((VIVideo)iVideoActiveX).Handle);
                            }
                            else
                            {
                                selectHandle = liveI.setASR500CurrentMonitor(((EvVideo)iVideoActiveX).Handle);
                            }

                            // The -1 result is logged with a different tag from the status block,
                            // so the two failing calls can be told apart in the log.
                            if (selectHandle == -1)
                            {
                                APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar2)");
                            }

                            liveIVideoActiveX = liveI.getASR500MultiLiveUC();
                            
                            if (liveIVideoActiveX != null)
                            {
                                dtNow = getEquipmentLocalTime(liveIVideoActiveX);
                            }
                            else
                            {
                                dtNow = getEquipmentLocalTime(iVideoActiveX);
                            }
                            liveI = null;

                        }
                        queryCommandParam = null;
                        queryCommandInfo = null;
                    }
                    else
                    {
                        dtNow = getEquipmentLocalTime(iVideoActiveX);
                    }
                }

                
                if (dtNow != null)
                {
                    // Formats with this control's date format and time notation; in the live path
                    // the value is the equipment's local time.
                    AsDateFormatter formatter = new AsDateFormatter(_dateFormat, _timeNotation);
                    imageInformationBar.TextAreaB = formatter.FormatDateTime(dtNow);

                    formatter = null;
                }
                else
                {
                    imageInformationBar.TextAreaB = "";
                }
                #endregion

                #region カメラ情報の更新
                // Same four-split rule as in alarm mode: only the selected position writes its
                // name.
                if (_areaMode == AreaModeType.FourMMode)
                {
                    if (_selectPositon == tag)
                    {
                        imageInformationBar.TextAreaA = _area[tag].imageInfo.cameraName;
                    }
                }
                else
                {
                    imageInformationBar.TextAreaA = _area[tag].imageInfo.cameraName;
                }
                #endregion

                //_areaを見て再描画
                #region 録画中、バッファリング情報の更新
                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                // The icon starts as RecOff and is only overwritten below when a query succeeds;
                // an equipment id of 0 skips all queries and leaves it at RecOff.
                queryCommandParam = new QueryCommandParameter();
                queryCommandParam.EquipmentId = _area[tag].imageInfo.equipmentID;
                if (queryCommandParam.EquipmentId != 0)
                {
                    // A successful STATUS query sets the icon from the recorder's channel table; a
                    // failed one falls back to the SD card checks in the else branch.
                    queryCommandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandParam);
                    if (queryCommandInfo.CommandStatus == CommandStatus.Succeeded)
                    {
                        // The new instance is replaced right away by the recorder information,
                        // which may be null.
                        StatusInfoData info = new StatusInfoData();
                        info = ((IStatus)queryCommandInfo.Command).AcquisitionRecorderInfo();
                        if (info != null)
                        {
                            int i = _area[tag].imageInfo.cameraCH;

                            // A sleeping recorder shows the sleep icon whatever the channel states
                            // are.
                            if (info.Sleep)
                            {
                                APLog.PrintEx("LiveIP", APLog.LogLevel.Error, "Recorder sleep state");
                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.Sleep;
                            }
                            else
                            {
                                APLog.PrintEx("LiveIP", APLog.LogLevel.Error, "Recorder rec state");

                                // The camera channel is read only when the table has at least that
                                // many entries. Example: with channel 3 and a count of 4 the entry
                                // is read; with a count of 2 the icon is RecOff.
                                if (info.RecordChannel.Count >= i)
                                {
                                    // Values 1 through 4 all give RecOn; 0 and any other value
                                    // give RecOff.
                                    switch (info.RecordChannel[i])
                                    {
                                        case 0:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            break;

                                        case 1:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            break;

                                        case 2:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            break;

                                        case 3:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            break;

                                        case 4:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            break;

                                        default:
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            break;
                                    }
                                }
                                else
                                {
                                    imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                }
                            }
                        }
                        else
                        {
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                        }
                        info = null;
                        //VIでバッファリングのアイコン表示は行わない
                        if (_area[tag].imageInfo.iconType == "ASR500" || _area[tag].imageInfo.iconType == "VI")
                        {
                            //ASR500

                            if ((iVideoActiveX.UserControl != null && iVideoActiveX.GetType() != typeof(VIVideo)))
                            {
                                // For ASR500 and VI area types the recording or sleep icon chosen
                                // above is always overwritten: BuffOn when an EvVideo control is
                                // buffering outside live view, otherwise Nothing.
                                if (((EvVideo)iVideoActiveX).BufferingState && _playState != PlayStateType.Live)
                                {
                                    imageInformationBar.IconImage = ImageInformationBar.IconImageType.BuffOn;
                                }
                                else
                                {
                                    imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                }
                            }
                            else
                            {
                                // A VIVideo control or a missing control never shows the buffering
                                // icon.
                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                            }
                        }
                    }
                    else
                    {
                        // レコーダの状態更新を行う。

                        queryCommandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queryCommandParam);
                        // The SD path runs only in live view after a successful SDSTATUS query;
                        // otherwise the icon is Nothing.
                        if (queryCommandInfo.CommandStatus == CommandStatus.Succeeded && _playState == PlayStateType.Live)
                        {
                            ISDStatus sdc = (ISDStatus)queryCommandInfo.Command;

                            bool recflag = false;
                            bool streamerrorflag = false;
                            bool driveflag = false;

                            bool isdrivecontactgeted = false;
                            bool isSDskinoGeted = false;
                            // Both flags start false and are set through ref by checkSD; the first
                            // decides whether SD states are checked at all, the second selects
                            // single-line or two-line checking.
                            checkSD(iVideoActiveX.EquipmentId, ref isdrivecontactgeted, ref isSDskinoGeted);
                            if (isdrivecontactgeted)
                            {
                                // The stored states must be read before SetSDStatus overwrites
                                // them below, because the stream-error handling compares the new
                                // result against these earlier values.
                                int oldrecstate1 = sdc.GetSDStatus(1);
                                int oldrecstate2 = sdc.GetSDStatus(2);

                                //スキノ機能ONならIndex1、OFFならIndex1,2をチェック
                                if (!isSDskinoGeted)
                                {
                                    // 通信ドライブが０以外
                                    // SKINO機能OFF

                                    //ドライブステータス（録画情報）
                                    if (iVideoActiveX.SDRecordingState1 == SD_REC_OTHER_ERROR)//-3
                                    {
                                        //録画エラー
                                        recflag = false;
                                        // The error test comes first and also marks a stream
                                        // error, which takes priority over recflag below. A
                                        // header-info error leaves both flags false, so the icon
                                        // becomes RecOff. A recording state is recognised by any
                                        // bit shared with SD_REC_ON_STATE_FLAG.
                                        streamerrorflag = true;
                                    }
                                    else if (iVideoActiveX.SDRecordingState1 == SD_REC_HEADER_INFO_ERROR)//-1
                                    {
                                        //HeaderInfo取得エラー
                                        recflag = false;
                                    }
                                    else if ((iVideoActiveX.SDRecordingState1 & SD_REC_ON_STATE_FLAG) != 0)// 0000 1110
                                    {
                                        //録画ON判定
                                        recflag = true;
                                    }

                                    //全ラインを録画中と判定する
                                    sdc.SetSDStatus(1, iVideoActiveX.SDRecordingState1);
                                    // In single-line mode index 2 is stored as 0, so on the next
                                    // call its earlier value never counts as an error.
                                    sdc.SetSDStatus(2, 0);
                                    
                                }
                                else
                                {
                                    //スキノ機能ON
                                    //ラインインデックス1，2どちらかがONならONとする
                                    //ドライブステータス（録画情報）

                                    //録画ステータス１または２どちらかがアンマウント状態


                                    if (iVideoActiveX.SDRecordingState1 == SD_REC_OTHER_ERROR || iVideoActiveX.SDRecordingState2 == SD_REC_OTHER_ERROR)
                                    {
                                        //録画エラー
                                        recflag = false;
                                        // With two lines an error on either one marks a stream
                                        // error, and either line's recording bits are enough for
                                        // recflag to be true.
                                        streamerrorflag = true;
                                    }
                                    else if (iVideoActiveX.SDRecordingState1 == SD_REC_HEADER_INFO_ERROR || iVideoActiveX.SDRecordingState2 == SD_REC_HEADER_INFO_ERROR)
                                    {
                                        //HeaderInfo取得エラー
                                        recflag = false;
                                    }
                                    else if ((iVideoActiveX.SDRecordingState1 & SD_REC_ON_STATE_FLAG) != 0 || (iVideoActiveX.SDRecordingState2 & SD_REC_ON_STATE_FLAG) != 0)//0000 1110)
                                    {
                                        //録画ON判定
                                        recflag = true;
                                    }
                                    
                                    //履歴確認．
                                    //過去にアンマウント（カードの挿抜あり）でなければ
                                    //カードアンマウントの判定をしない
                                    sdc.SetSDStatus(1, iVideoActiveX.SDRecordingState1);
                                    // Both line states are saved so the next call can compare
                                    // against them.
                                    sdc.SetSDStatus(2, iVideoActiveX.SDRecordingState2);
                                }

                                // A stream error is reported only on the change into the error
                                // state. If the stored state was already an error, nothing is
                                // logged or raised and the icon keeps the RecOff set before the
                                // queries.
                                if (streamerrorflag)
                                {
                                    //2系で録画していて、録画情報エラー->録画１を見る
                                    //1系で録画していて、録画情報エラー->録画２を見る

                                    //過去のドライブステータス
                                    bool err = false;
                                    // Single-line mode looks only at the stored first-line state;
                                    // two-line mode treats an error on either stored line as
                                    // already reported.
                                    if (!isSDskinoGeted)
                                    {
                                        if (oldrecstate1 == SD_REC_OTHER_ERROR)
                                        {
                                            err = true;
                                        }
                                        else
                                        {
                                            err = false;
                                        }
                                    }
                                    else
                                    {
                                        if (oldrecstate1 == SD_REC_OTHER_ERROR
                                        || oldrecstate2 == SD_REC_OTHER_ERROR)
                                        {
                                            err = true;
                                        }
                                        else
                                        {
                                            err = false;
                                        }
                                    }

                                    // A new stream error clears the icon, writes a network error
                                    // log entry for this equipment and camera, and raises
                                    // SDStreamError with the same ids and message key.
                                    if (!err)
                                    {
                                        //全ＯＦＦ通知（録画エラーとする）
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;

                                        //ログを取る（ネットワークエラーログ）SD_STREAM
                                        Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_SD_STREAM_ERR",
                                                             iVideoActiveX.EquipmentId, iVideoActiveX.CameraId);

                                        // Uses the PC's local clock, unlike the information bar
                                        // time, which comes from the equipment.
                                        AsDateTime nowTime = new AsDateTime(System.DateTime.Now);

                                        NetworkErrorEventArgs ne = new NetworkErrorEventArgs(
                                                iVideoActiveX.EquipmentId, iVideoActiveX.CameraId,
                                                "NW_LOG_SD_STREAM_ERR", NetworkErrorStatus.SDStreamError,
                                                nowTime, true);
                                        SDStreamError(ne);
                                    }
                                }
                                else
                                {
                                    //録画ステータス（録画情報形式を合わせ判定）
                                    if (recflag)
                                    {
                                        //録画ON
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                    }
                                    else
                                    {
                                        //録画OFF
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                }
                            }
                            else
                            {
                                // When the drive contact flag is not set by checkSD, the SD states
                                // are not read or stored and no icon is shown.
                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                            }
                        }
                        else
                        {
                            // Reached when the SDSTATUS query fails or the tile is not in live
                            // view.
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                    }
                    // Cleared after either the STATUS or the SDSTATUS path so the next call starts
                    // with no result.
                    queryCommandInfo = null;
                }
                queryCommandParam = null;
                #endregion
            }
        }
        #endregion
    }
}
