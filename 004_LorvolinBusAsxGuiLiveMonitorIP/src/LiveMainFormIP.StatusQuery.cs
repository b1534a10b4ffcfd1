/*
 * Fills a ClGetStatusNtyData record with the play state, speed, icon flags and audio icon state
 * for the equipment selected in uiaImageArea; the record is passed by ref into each helper that
 * sets part of it. GetStatus is the entry point. With no equipment selected it writes standby
 * values. When the Status command succeeds it maps recorder status from StatusInfoData; otherwise
 * it builds the state from the camera's own play state and SD recording flags. Audio icons come
 * from SetRecorderAudioIcon and GetCameraStatus, and NonDisplayAudioIcon resets them when no
 * branch sets them. The fields _prevState, _prevSpeed, _prevOutStatus and _volume2317 carry values
 * between calls, so enhancement, mask, StopSend and volume handling react to transitions rather
 * than to single readings.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using WcfLiveIP = Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Windows.Forms.VisualStyles;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// Category names passed to PermissionController.Instance.QueryCommandCategory:
        /// manualRecording gates the SD backup fields in GetStatus, and audio gates the mic states
        /// in GetCameraStatus.
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        private const string CATEGORY_TYPE_AUDIO = "audio";
        /// <summary>
        /// Command names used with CommandManager and PermissionController. Status reads recorder
        /// status in GetStatus and CameraStatus reads camera audio in SetRecorderAudioIcon.
        /// CameraInfo is the query that must succeed before checkSD and CheckSdOperation read the
        /// camera database.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_STATUS = "Status";
        private const string COMMAND_TYPE_CAMERASTATUS = "CameraStatus";
        /// <summary>
        /// Mask 0b001110 (14) selects bits 1 to 3 of an SD recording state, and any of them set
        /// counts as recording. For example, a state of 4 gives 4 &amp; 14 = 4 (recording), while a
        /// state of 1 gives 1 &amp; 14 = 0 (not recording).
        /// </summary>
        private const int SD_REC_ON_STATE_FLAG = 0b001110;
        /// <summary>
        /// Error codes reported in place of a recording state. They must be tested before the mask:
        /// 0xffff &amp; 14 = 14 and 0xfffd &amp; 14 = 12 are both nonzero and would otherwise read
        /// as recording.
        /// </summary>
        private const int SD_REC_HEADER_INFO_ERROR = 0xffff;
        private const int SD_REC_OTHER_ERROR = 0xfffd;
        /// <summary>
        /// Volume saved when output is forced to zero in Exclusive mode during Receive or Send with
        /// soundState 0; zero means nothing is pending. It is reset to 0 after a nonzero volume2317
        /// argument is applied through AdjustedVolume, and also whenever the camera play mode or
        /// speed changes in GetStatus.
        /// </summary>
        private int _volume2317 = 0;
        public bool Enabled { get; set; }
        /// <summary>
        /// GetCameraStatus evaluates audio icons only while this index is 0, which is its default;
        /// any other value makes it clear them.
        /// </summary>
        int _LiveMonitorIPIdx;
        /// <summary>
        /// OutStatus seen on the previous GetCameraStatus call in Solo, Exclusive or N_Solo mode.
        /// Because it starts at Receive, a first reading of None or Send already counts as leaving
        /// Receive and calls StopSend.
        /// </summary>
        private OutStatus _prevOutStatus = OutStatus.Receive;
        /// <summary>
        /// Play mode and speed from the previous change check. The recorder and camera branches of
        /// GetStatus share them, and ChangeStateVisibilityEnhancement reads them as the old values.
        /// The starting values 15 and 26 are compared with the first reported values, so any
        /// different value counts as a change. Because both exceed 1, a first live status
        /// re-applies enhancement and mask where those modes are on.
        /// </summary>
        private int _prevState = 15;
        private int _prevSpeed = 26;

        /// <summary>
        /// サウンド表示設定
        /// </summary>
        /// <param name="res"></param>
        /// <param name="soundState"></param>
        private void SetSoundIcon(ref ClGetStatusNtyData res, int soundState)
        {
            // Only 0 means disabled; any other soundState, including a negative one, shows the
            // enabled sound icon. Only soundStateNtyData is written, so the mic and mode fields
            // keep their values.
            if (soundState == 0)
            {
                res.soundStateNtyData = ClSoundStateNtyData.SoundType.DISABLED;
            }
            else
            {
                res.soundStateNtyData = ClSoundStateNtyData.SoundType.ENABLED;
            }
        }

        /// <summary>
        /// カメラの音声情報を取得する
        /// </summary>
        /// <param name="res"></param>
        /// <param name="commandInfo"></param>
        /// <param name="audioLivePlay"></param>
        /// <param name="soundState"></param>
        /// <param name="volume"></param>
        /// <param name="volume2317"></param>
        private void GetCameraStatus(ref ClGetStatusNtyData res, Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // Any path that does not reach a handled audio mode resets all three audio fields
            // through NonDisplayAudioIcon. The one exception is a Result other than SUCCESS or
            // UNSUPORT, which leaves res exactly as the caller passed it.
            if (audioLivePlay)
            {
                ClMicStateNtyData data = new ClMicStateNtyData();

                CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
                // The cast needs commandInfo.Command to implement ICameraStatus, otherwise it
                // throws InvalidCastException. The object created on the line above is replaced by
                // the returned info, which is checked for null next.
                cameraAudioInfo = ((ICameraStatus)commandInfo.Command).GetAudioInfo(uiaImageArea.SelectAreaInfo.cameraCH);
                if (cameraAudioInfo != null)
                {
                    // Audio icons need the selected area to be an audio area and _LiveMonitorIPIdx
                    // to be 0; otherwise they are cleared.
                    if (uiaImageArea.AudioArea && (_LiveMonitorIPIdx == 0))
                    {
                        if (cameraAudioInfo.Result == CameraAudioResult.SUCCESS)
                        {
                            // For an encoder, only camera channel 1 gets audio icons. Any other
                            // channel clears them and returns at once, skipping the mode switch
                            // and leaving _prevOutStatus unchanged.
                            if (uiaImageArea.SelectAreaInfo.equipmentType == (int)Common.EquipmentType.ENCODER)
                            {
                                if (uiaImageArea.SelectAreaInfo.cameraCH != 1)
                                {
                                    NonDisplayAudioIcon(ref res);
                                    cameraAudioInfo = null;
                                    return;
                                }
                            }

                            switch (cameraAudioInfo.AudioMode)
                            {
                                case AudioMode.None:
                                    NonDisplayAudioIcon(ref res);
                                    res.audioModeNtyData = (int)AudioMode.None;
                                    break;
                                // Mix: the speaker icon follows soundState and the mic icon is
                                // hidden. A pending volume is restored, for example volume2317 40
                                // gives AdjustedVolume(40), and the field is reset to 0 so each
                                // stored value is applied once. _prevOutStatus is not updated in
                                // this mode.
                                case AudioMode.Mix:
                                    SetSoundIcon(ref res, soundState);
                                    res.micStateNtyData = ClMicStateNtyData.MicType.NONE;
                                    res.audioModeNtyData = (int)AudioMode.Mix;
                                    if (volume2317 != 0)
                                    {
                                        uiaImageArea.AdjustedVolume(volume2317);
                                        _volume2317 = 0;
                                    }
                                    break;
                                // Solo shows only a mic icon and needs the audio permission.
                                // Without it nothing in res is written, so the audio fields keep
                                // their incoming values, and the StopSend check and _prevOutStatus
                                // update are skipped. With the permission, an OutStatus other than
                                // None, Receive or Send leaves the icon fields untouched but is
                                // still recorded.
                                case AudioMode.Solo:
                                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                    {
                                        if (cameraAudioInfo.OutStatus == OutStatus.None)
                                        {
                                            res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKED;
                                        }
                                        else if (cameraAudioInfo.OutStatus == OutStatus.Receive)
                                        {
                                            res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                            res.micStateNtyData = ClMicStateNtyData.MicType.ENABLED;
                                        }
                                        else if (cameraAudioInfo.OutStatus == OutStatus.Send)
                                        {
                                            res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKOUT;
                                        }
                                        // Moving from Receive to any other status calls StopSend
                                        // once. The update below makes the next call compare
                                        // against the new status, so a steady None or Send does
                                        // not call it again.
                                        if ((_prevOutStatus == OutStatus.Receive) && (cameraAudioInfo.OutStatus != OutStatus.Receive))
                                        {
                                            uiaImageArea.StopSend();
                                        }
                                        _prevOutStatus = cameraAudioInfo.OutStatus;
                                        res.audioModeNtyData = (int)AudioMode.Solo;
                                    }
                                    break;
                                case AudioMode.Exclusive:
                                    // Exclusive with no output status: the mic defaults to NONE
                                    // and becomes LOCKED only with the audio permission, the
                                    // speaker follows soundState, and any volume held back in
                                    // volume2317 is restored.
                                    if (cameraAudioInfo.OutStatus == OutStatus.None)
                                    {
                                        res.micStateNtyData = ClMicStateNtyData.MicType.NONE;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKED;
                                        }

                                        SetSoundIcon(ref res, soundState);
                                        if (volume2317 != 0)
                                        {
                                            uiaImageArea.AdjustedVolume(volume2317);
                                            _volume2317 = 0;
                                        }
                                    }
                                    else if (cameraAudioInfo.OutStatus == OutStatus.Receive)
                                    {
                                        // While the camera is receiving or sending in Exclusive
                                        // mode, the speaker icon is locked. Without the audio
                                        // permission micStateNtyData is not written and keeps its
                                        // incoming value.
                                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.LOCKED;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.ENABLED;
                                        }
                                        // With sound off (soundState 0), output is forced to zero
                                        // and the caller's volume is saved. For example, volume 40
                                        // gives AdjustedVolume(0) and _volume2317 = 40; a later
                                        // None status with volume2317 40 then restores 40.
                                        if (soundState == 0)
                                        {
                                            uiaImageArea.AdjustedVolume(0);
                                            _volume2317 = volume;
                                        }
                                    }
                                    else if (cameraAudioInfo.OutStatus == OutStatus.Send)
                                    {
                                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.LOCKED;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKOUT;
                                        }
                                        if (soundState == 0)
                                        {
                                            uiaImageArea.AdjustedVolume(0);
                                            _volume2317 = volume;
                                        }
                                    }

                                    // Same transition rule as Solo, but here it runs whether or
                                    // not the audio permission is granted, and the mode is always
                                    // reported as Exclusive.
                                    if ((_prevOutStatus == OutStatus.Receive) && (cameraAudioInfo.OutStatus != OutStatus.Receive))
                                    {
                                        uiaImageArea.StopSend();
                                    }
                                    _prevOutStatus = cameraAudioInfo.OutStatus;
                                    res.audioModeNtyData = (int)AudioMode.Exclusive;
                                    break;
                                case AudioMode.N_Solo:
                                    // In N_Solo, each of the None, Receive and Send branches ends
                                    // with SetSoundIcon, which overwrites the NONE written just
                                    // before. For these three statuses the speaker therefore
                                    // follows soundState and only the mic icon differs. Unlike
                                    // Exclusive, Receive and Send never force the volume to zero,
                                    // and only None restores a held volume.
                                    if (cameraAudioInfo.OutStatus == OutStatus.None)
                                    {
                                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKED;
                                        }

                                        SetSoundIcon(ref res, soundState);
                                        if (volume2317 != 0)
                                        {
                                            uiaImageArea.AdjustedVolume(volume2317);
                                            _volume2317 = 0;
                                        }
                                    }
                                    else if (cameraAudioInfo.OutStatus == OutStatus.Receive)
                                    {
                                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.ENABLED;
                                        }

                                        SetSoundIcon(ref res, soundState);
                                    }
                                    else if (cameraAudioInfo.OutStatus == OutStatus.Send)
                                    {
                                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            res.micStateNtyData = ClMicStateNtyData.MicType.LOCKOUT;
                                        }

                                        SetSoundIcon(ref res, soundState);
                                    }

                                    // Same transition rule as Exclusive, applied with or without
                                    // the audio permission.
                                    if ((_prevOutStatus == OutStatus.Receive) && (cameraAudioInfo.OutStatus != OutStatus.Receive))
                                    {
                                        uiaImageArea.StopSend();
                                    }
                                    _prevOutStatus = cameraAudioInfo.OutStatus;
                                    res.audioModeNtyData = (int)AudioMode.N_Solo;
                                    break;
                                // Any other AudioMode leaves res and _prevOutStatus as they were.
                                default:
                                    break;
                            }
                        }
                        else if (cameraAudioInfo.Result == CameraAudioResult.UNSUPORT)
                        {
                            // An unsupported result clears the icons; any other non-success result
                            // leaves them untouched.
                            NonDisplayAudioIcon(ref res);
                        }
                    }
                    else
                    {
                        NonDisplayAudioIcon(ref res);
                    }
                }
                else
                {
                    NonDisplayAudioIcon(ref res);
                }
                cameraAudioInfo = null;
            }
            else
            {
                // Without live audio playback, no audio icon is shown, whatever the camera
                // reports.
                NonDisplayAudioIcon(ref res);
            }
        }

        /// <summary>
        /// 音声アイコン表示機能
        /// </summary>
        /// <param name="res"></param>
        private void NonDisplayAudioIcon(ref ClGetStatusNtyData res)
        {
            // Resets mic, speaker and audio mode together. It is the fallback wherever no mode
            // branch sets the audio fields. GetStatus also calls it after mapping status whenever
            // SetRecorderAudioIcon returns false.
            res.micStateNtyData = ClMicStateNtyData.MicType.NONE;
            res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
            res.audioModeNtyData = (int)AudioMode.None;
        }

        /// <summary>
        /// GetStatus
        /// </summary>
        private void GetStatus(ref ClGetStatusNtyData res, int areaMode, bool flgDownloadForm, bool controlPanelChecked, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // An equipment ID of 0 means nothing is selected and leads to the standby branch at
            // the end. Otherwise the Status command chooses the source: recorder status from
            // StatusInfoData when it succeeds, or the camera's own play state and SD flags when it
            // does not. Every path writes the state, step and rec fields of res.
            QueryCommandParameter PicParam = new QueryCommandParameter();
            PicParam.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;

            if (PicParam.EquipmentId != 0)
            {
                string iconType = "";
                // iconType splits recorder families. VI and ASR500 refresh the play state first
                // and hide the alarm, error and rec items. ASR500 also reports its copy flag
                // through res.buff instead of res.copy.
                iconType = EquipmentManager.Instance.GetInfo(uiaImageArea.SelectAreaInfo.equipmentID, "IconType");

                Lorvolin.Bus.Asx.FW.Common.CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, PicParam);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    if (iconType == "VI" || iconType == "ASR500")
                    {
                        uiaImageArea.UpdatesPlayState();
                    }
                    StatusInfoData status = new StatusInfoData();
                    // The StatusInfoData created above is replaced by the returned object. A null
                    // result leads to the else branch below, which writes standby values and
                    // clears the audio icons.
                    status = ((IStatus)commandInfo.Command).AcquisitionRecorderInfo();

                    bool playStatus = false;
                    if (status != null)
                    {
                        res.playMode = status.PlayMode;
                        res.playSpeed = status.PlaySpeed;
                        // Mode and speed are copied to res on every call, but the enhancement and
                        // mask update runs only when either one differs from the last call. It
                        // must run before _prevState and _prevSpeed are updated, because
                        // ChangeStateVisibilityEnhancement reads them as the previous values.
                        if ((status.PlayMode != _prevState) || (status.PlaySpeed != _prevSpeed))
                        {
                            if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement) && ((int)uiaImageArea.AreaMode == (int)AreaModeEnum.NORMAL))
                            {
                                ChangeStateVisibilityEnhancement(status);
                            }
                            _prevState = status.PlayMode;
                            _prevSpeed = status.PlaySpeed;
                        }

                        // SDPlayMode 0 maps PlayMode to the recorder states and is the only case
                        // here that evaluates audio icons. Any other SDPlayMode uses the SD_
                        // states and leaves playStatus false, so the audio icons are cleared
                        // further down. In both tables, PlayMode values outside 0 to 5 fall back
                        // to LIVE_NUM.
                        if (status.SDPlayMode == 0)
                        {
                            playStatus = SetRecorderAudioIcon(ref res, status, audioLivePlay, soundState, volume, volume2317);

                            switch (status.PlayMode)
                            {
                                case 0:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                    break;
                                case 1:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.PLAYBACK_NUM;
                                    break;
                                case 2:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.STOP_NUM;
                                    break;
                                case 3:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.STILL_NUM;
                                    break;
                                case 4:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SLOWFORWARD_NUM;
                                    break;
                                case 5:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SLOWREVERSE_NUM;
                                    break;
                                default:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                    break;
                            }
                        }
                        else
                        {
                            switch (status.PlayMode)
                            {
                                case 0:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                    break;
                                case 1:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_PLAYBACK_NUM;
                                    break;
                                case 2:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_STOP_NUM;
                                    break;
                                case 3:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_STILL_NUM;
                                    break;
                                case 4:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_SLOWFORWARD_NUM;
                                    break;
                                case 5:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_SLOWREVERSE_NUM;
                                    break;
                                default:
                                    res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                    break;
                            }

                        }
                        // Speed indexes map one to one onto step numbers. Any unlisted index falls
                        // back to MINUS_32_NUM, the same value InitializeStatusBar writes.
                        switch (status.PlaySpeed)
                        {
                            case (int)PLAY_SPEED_INDEX.MINUS_32:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_32_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_16:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_16_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_8:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_8_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_4:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_4_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_2:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_2_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.PLUS_1:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.PLUS_1_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.PLUS_2:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.PLUS_2_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.PLUS_4:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.PLUS_4_NUM;
                                break;
                            default:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_32_NUM;
                                break;
                        }

                        // For ASR500, a Copy of 1 turns the buff icon on and res.copy is not
                        // written at all. For other recorders, Copy 1 is on and every other value
                        // is off.
                        if (iconType == "ASR500")
                        {
                            int iconFlg = status.Copy;
                            if (iconFlg == 1)
                            {
                                res.buff = (int)WcfLiveIP.Common.DefineNum.MsgOrangeIconState.ON_NUM;
                            }
                            else
                            {
                                res.buff = (int)WcfLiveIP.Common.DefineNum.MsgOrangeIconState.OFF_NUM;
                            }
                        }
                        else
                        {
                            switch (status.Copy)
                            {
                                case 0:
                                    res.copy = (int)WcfLiveIP.Common.DefineNum.MsgIconState.COPY_OFF_NUM;
                                    break;
                                case 1:
                                    res.copy = (int)WcfLiveIP.Common.DefineNum.MsgIconState.COPY_ON_NUM;
                                    break;
                                default:
                                    res.copy = (int)WcfLiveIP.Common.DefineNum.MsgIconState.COPY_OFF_NUM;
                                    break;
                            }
                        }

                        // Delete, like Copy, treats only 1 as on and anything else as off.
                        switch (status.Delete)
                        {
                            case 0:
                                res.dell = (int)WcfLiveIP.Common.DefineNum.MsgIconState.DELL_OFF_NUM;
                                break;
                            case 1:
                                res.dell = (int)WcfLiveIP.Common.DefineNum.MsgIconState.DELL_ON_NUM;
                                break;
                            default:
                                res.dell = (int)WcfLiveIP.Common.DefineNum.MsgIconState.DELL_OFF_NUM;
                                break;
                        }

                        // The camera channel number indexes RecordChannel directly, and only when
                        // chDH is nonzero and Count is at least chDH. For example, channel 2 with
                        // a Count of 3 reads RecordChannel[2]. Every nonzero recording value, not
                        // only 1 to 4, shows REC on.
                        int chDH = uiaImageArea.SelectAreaInfo.cameraCH;
                        int chState = status.RecordChannel.Count;
                        if (chDH != 0 && chState >= chDH)
                        {
                            switch (status.RecordChannel[chDH])
                            {
                                case 0:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_OFF_NUM;
                                    break;
                                case 1:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                    break;
                                case 2:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                    break;
                                case 3:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                    break;
                                case 4:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                    break;
                                default:
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                    break;
                            }
                        }
                        else
                        {
                            // Channel 0, or a channel above Count, shows REC off and writes a
                            // console message.
                            res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_OFF_NUM;
                            System.Console.WriteLine("カメラDHが0ですよ。（異常）");
                        }

                        // Alarm is on for every value except 0, while Err below is on only for 1.
                        // An unknown value therefore lights the alarm icon but not the error icon.
                        switch (status.Alarm)
                        {
                            case 0:
                                res.alarm = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ALARM_OFF_NUM;
                                break;
                            case 1:
                                res.alarm = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ALARM_ON_NUM;
                                break;
                            case 2:
                                res.alarm = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ALARM_ON_NUM;
                                break;
                            default:
                                res.alarm = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ALARM_ON_NUM;
                                break;
                        }

                        switch (status.Err)
                        {
                            case 0:
                                res.err = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ERR_OFF_NUM;
                                break;
                            case 1:
                                res.err = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ERR_ON_NUM;
                                break;
                            default:
                                res.err = (int)WcfLiveIP.Common.DefineNum.MsgIconState.ERR_OFF_NUM;
                                break;
                        }
                        // Only an EmergencyRecord of exactly 1 is on.
                        if (status.EmergencyRecord == 1)
                        {
                            res.emr = (int)WcfLiveIP.Common.DefineNum.ConNum.ON_NUM;
                        }
                        else
                        {
                            res.emr = (int)WcfLiveIP.Common.DefineNum.ConNum.OFF_NUM;
                        }
                        // The SD backup item is shown only with the manualRecording permission and
                        // an SDRecordButton of 1. ImageData 0 then reports SD_BUCRUP_INSTILL with
                        // SDNORMAL, and any other ImageData reports SD_BUCRUP_COMPLETE with
                        // SDERROR. In the off cases SdBuckup and stateSdData are not written.
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                        {
                            if (status.SDRecordButton == 1)
                            {
                                if (status.ImageData == 0)
                                {
                                    res.SdBuckup = (int)WcfLiveIP.Common.DefineNum.MsgBuckupState.SD_BUCRUP_INSTILL;
                                    res.stateSdData = (int)WcfLiveIP.Common.DefineNum.MsgSdState.SDNORMAL;
                                }
                                else
                                {
                                    res.SdBuckup = (int)WcfLiveIP.Common.DefineNum.MsgBuckupState.SD_BUCRUP_COMPLETE;
                                    res.stateSdData = (int)WcfLiveIP.Common.DefineNum.MsgSdState.SDERROR;
                                }
                                res.stateSdBackup = (int)WcfLiveIP.Common.DefineNum.MsgSdBackupState.SD_BACKUP_ON;
                            }
                            else
                            {
                                res.stateSdBackup = (int)WcfLiveIP.Common.DefineNum.MsgSdBackupState.SD_BACKUP_OFF;
                            }
                        }
                        else
                        {
                            res.stateSdBackup = (int)WcfLiveIP.Common.DefineNum.MsgSdBackupState.SD_BACKUP_OFF;
                        }

                        //再生中はダウンロードメニュー使用可とする
                        if (status.LivePlay == 1 && areaMode == (int)AreaModeEnum.NORMAL && !flgDownloadForm && controlPanelChecked)
                        {
                            // This needs LivePlay 1, a NORMAL area mode, no open download form and
                            // a checked control panel. Nothing in this method sets these menu
                            // items back to false.
                            cmnDownload.Enabled = true;
                            cmnQuickDownload.Enabled = true;
                            cmnQuickDownloadAll.Enabled = true;
                        }
                        //SD機能の表示項目を変更する
                        if (iconType == "ASR500" || iconType == "VI")
                        {
                            DisplayPartialStatusBar(ref res, false);
                        }
                        else
                        {
                            DisplayPartialStatusBar(ref res, true);
                        }

                        // playStatus is false when SDPlayMode is nonzero or SetRecorderAudioIcon
                        // did not set the icons; in that case all audio fields are reset.
                        if (!playStatus)
                        {
                            NonDisplayAudioIcon(ref res);
                        }
                    }
                    else
                    {
                        //APへ送信する前に、ステータス情報を初期化しておく
                        InitializeStatusBar(ref res);

                        // A null status is shown as standby, with the same VI/ASR500 visibility
                        // split and no audio icons.
                        if (iconType == "ASR500" || iconType == "VI")
                        {
                            DisplayPartialStatusBar(ref res, false);
                        }
                        else
                        {
                            DisplayPartialStatusBar(ref res, true);
                        }

                        NonDisplayAudioIcon(ref res);
                    }
                    status = null;
                }
                else
                {
                    // When the Status command does not succeed, standby defaults are written first
                    // and then partly overwritten from the camera itself. cameraPlayMode and
                    // cameraPlaySpeed stay 0 when PlayState is 0, so the change check below then
                    // compares 0 and 0 with the previous values.
                    InitializeStatusBar(ref res);

                    int cameraPlayMode = 0;
                    int cameraPlaySpeed = 0;
                    if ((int)uiaImageArea.PlayState == 0)
                    {
                        // SD recording is shown only when the area supports the SD status command
                        // and checkSD finds a camera with SD playback and SD recording metadata.
                        // Otherwise the alarm, error and rec items are hidden.
                        if (uiaImageArea.CheckSDStatusCommand(uiaImageArea.SelectAreaInfo.equipmentID))
                        {
                            bool sdRecording = false;
                            bool sdEnable = false;
                            bool stream2 = false;
                            // checkSD only ever sets its flags to true, so they must start false,
                            // as they do here.
                            checkSD(uiaImageArea.SelectAreaInfo.equipmentID, ref sdEnable, ref stream2);
                            if (sdEnable)
                            {
                                int pastStatus1 = 0;
                                int pastStatus2 = 0;
                                uiaImageArea.GetPastSDStatusSelectArea(1, ref pastStatus1);
                                uiaImageArea.GetPastSDStatusSelectArea(2, ref pastStatus2);
                                DisplayPartialStatusBar(ref res, false);
                                // DisplayPartialStatusBar hides the items before
                                // DisplayRecStatusBar runs, so for any field both write,
                                // DisplayRecStatusBar's value is the one kept.
                                DisplayRecStatusBar(ref res, true);

                                int recState1 = 0;
                                int recState2 = 0;
                                // Without a second stream, only channel 1 is read and the stored
                                // past state for channel 2 is reset to 0. With two streams, an
                                // error on either channel forces not recording even if the other
                                // has a recording bit. For example, recState1 2 with recState2
                                // 0xfffd gives false, while 2 with 0 gives true.
                                if (!stream2)
                                {
                                    uiaImageArea.GetSDRecordingStateSelectArea(1, ref recState1);
                                    if (recState1 == SD_REC_HEADER_INFO_ERROR || recState1 == SD_REC_OTHER_ERROR)
                                    {
                                        sdRecording = false;
                                    }
                                    else if ((recState1 & SD_REC_ON_STATE_FLAG) != 0)
                                    {
                                        sdRecording = true;
                                    }
                                    // The current states are stored as each channel's past SD
                                    // status on every pass, whether or not recording was detected.
                                    uiaImageArea.SetPastSDStatusSelectArea(1, recState1);
                                    uiaImageArea.SetPastSDStatusSelectArea(2, 0);
                                }
                                else
                                {
                                    uiaImageArea.GetSDRecordingStateSelectArea(1, ref recState1);
                                    uiaImageArea.GetSDRecordingStateSelectArea(2, ref recState2);
                                    if (recState1 == SD_REC_HEADER_INFO_ERROR || recState1 == SD_REC_OTHER_ERROR
                                        || recState2 == SD_REC_HEADER_INFO_ERROR || recState2 == SD_REC_OTHER_ERROR)
                                    {
                                        sdRecording = false;
                                    }
                                    else if ((recState1 & SD_REC_ON_STATE_FLAG) != 0 || (recState2 & SD_REC_ON_STATE_FLAG) != 0)
                                    {
                                        sdRecording = true;
                                    }
                                    uiaImageArea.SetPastSDStatusSelectArea(1, recState1);
                                    uiaImageArea.SetPastSDStatusSelectArea(2, recState2);
                                }

                                if (sdRecording)
                                {
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_ON_NUM;
                                }
                                else
                                {
                                    res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_OFF_NUM;
                                }
                            }
                            else
                            {
                                DisplayPartialStatusBar(ref res, false);
                            }
                        }
                        else
                        {
                            DisplayPartialStatusBar(ref res, false);
                        }
                        // With PlayState 0 the camera branch reports LIVE_NUM, whatever the SD
                        // checks found.
                        res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                    }
                    else
                    {
                        DisplayPartialStatusBar(ref res, false);
                        // Otherwise the camera's mode and speed at the selected position replace
                        // the zeros. The mode is mapped to the SD_ states, and unknown modes are
                        // shown as live.
                        uiaImageArea.GetCameraPlaySatus(uiaImageArea.SelectPositon, out cameraPlayMode, out cameraPlaySpeed);
                        switch (cameraPlayMode)
                        {
                            case 0:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                break;
                            case 1:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_PLAYBACK_NUM;
                                break;
                            case 2:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_STOP_NUM;
                                break;
                            case 3:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_STILL_NUM;
                                break;
                            case 4:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_SLOWFORWARD_NUM;
                                break;
                            case 5:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.SD_SLOWREVERSE_NUM;
                                break;
                            default:
                                res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.LIVE_NUM;
                                break;
                        }
                        // This table has no PLUS_2 or PLUS_4 case, so those speeds, like any
                        // unlisted index, map to MINUS_32_NUM here.
                        switch (cameraPlaySpeed)
                        {
                            case (int)PLAY_SPEED_INDEX.MINUS_32:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_32_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_16:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_16_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_8:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_8_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_4:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_4_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.MINUS_2:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_2_NUM;
                                break;
                            case (int)PLAY_SPEED_INDEX.PLUS_1:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.PLUS_1_NUM;
                                break;
                            default:
                                res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_32_NUM;
                                break;
                        }
                    }

                    // Unlike the recorder branch, res.playMode and res.playSpeed are written only
                    // when mode or speed changed, and any change drops a volume held in
                    // _volume2317. A StatusInfoData with SDPlayMode 1 is built from the two values
                    // so ChangeStateVisibilityEnhancement can be reused, again before the previous
                    // values are updated.
                    if ((cameraPlayMode != _prevState) || (cameraPlaySpeed != _prevSpeed))
                    {
                        res.playMode = cameraPlayMode;
                        res.playSpeed = cameraPlaySpeed;
                        _volume2317 = 0;
                        if (ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement) && ((int)uiaImageArea.AreaMode == (int)AreaModeEnum.NORMAL))
                        {
                            StatusInfoData cameraStatus = new StatusInfoData();
                            cameraStatus.SDPlayMode = 1;
                            cameraStatus.PlayMode = cameraPlayMode;
                            cameraStatus.PlaySpeed = cameraPlaySpeed;
                            ChangeStateVisibilityEnhancement(cameraStatus);
                        }
                        _prevState = cameraPlayMode;
                        _prevSpeed = cameraPlaySpeed;
                    }

                    // In this branch the audio icons are left to
                    // QueryCommandGetIndependentCameraStatus, which receives the same audio
                    // arguments.
                    QueryCommandGetIndependentCameraStatus(ref res, audioLivePlay, soundState, volume, volume2317);
                }
                commandInfo = null;

            }
            else//  Standby 
            {
                // No equipment selected: standby status values, alarm, error and rec items
                // visible, and no audio icons.
                InitializeStatusBar(ref res);

                DisplayPartialStatusBar(ref res, true);

                NonDisplayAudioIcon(ref res);
            }


            PicParam = null;
        }

        private void checkSD(int equipmentId, ref bool sdEnable, ref bool stream2)
        {
            // Sets sdEnable when any listed camera supports both SD playback and SD recording
            // metadata, and stream2 when one supports a second SD stream. The loop stops at the
            // first stream2 camera, so cameras after it are not checked for sdEnable. The list is
            // read only when the CameraInfo query succeeds and GetCameraList returns 0.
            CommandInfo info;
            string name = "";
            string version = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out info);
            if (info != null && info.CommandStatus == CommandStatus.Success)
            {
                Collection<CameraModel> cameraModels = new Collection<CameraModel>();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraModels) == 0)
                {
                    foreach (CameraModel cameraModel in cameraModels)
                    {
                        name = cameraModel.DispCatalogName;
                        version = cameraModel.VersionNo;

                        if (CapabilityInfoCommon.CheckSDPlay(name, version)
                            && CapabilityInfoCommon.CheckMetaTypeSdrec(name, version))
                        {
                            sdEnable = true;
                        }

                        if (CapabilityInfoCommon.CheckSDStream2(name, version))
                        {
                            stream2 = true;
                            break;
                        }
                    }
                }
            }

            // Each flag still false at the end writes a notice. The name and version are those of
            // the last camera examined, or empty strings when no camera was read.
            if (false == sdEnable)
            {
                APLog.Print(this.ToString(), APLog.LogLevel.Notice, "checkSD() SD Status doesn't exist. " + name + ", Version = " + version);
            }

            if (false == stream2)
            {
                APLog.Print(this.ToString(), APLog.LogLevel.Notice, "checkSD() SD stream2 doesn't exist. " + name + ", Version = " + version);
            }
        }

        /// <summary>
        /// SD機能の可否を返す
        /// </summary>
        /// <param name="imageInfo"></param>
        /// <returns></returns>
        private bool CheckSdOperation(ImageAreaUC.ImageInfo imageInfo)
        {
            // Only a WORLDCAMERA can report SD support; every other equipment type returns false.
            // The comparisons with "True" are ordinal and case-sensitive, so "true" or a null
            // value counts as false.
            bool result = false;
            if (imageInfo.equipmentType == (int)Common.EquipmentType.WORLDCAMERA)
            {
                // With capability info, support is decided by CheckSDInfomation from the camera's
                // catalog name and version, looked up by cameraID while the GetInfo calls use the
                // equipmentID. Without it, the SDMemoryCardDownload setting alone decides.
                if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "CapabilityInfo"))
                {
                    CommandInfo info;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out info);
                    if (info != null && info.CommandStatus == CommandStatus.Success)
                    {
                        CameraModel cameraModel = null;
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraModel) == 0)
                        {
                            /* Option仕様、Option装着がないか確認、ない場合はSD表示は無しにする */
                            result = CapabilityInfoCommon.CheckSDInfomation(cameraModel.DispCatalogName, cameraModel.VersionNo);
                        }
                    }
                }
                else
                {
                    if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "SDMemoryCardDownload"))
                    {
                        result = true;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// VisibilityEnhancement対応のロジック
        /// </summary>
        /// <param name="statusInfo">画像状態</param>
        private void ChangeStateVisibilityEnhancement(StatusInfoData statusInfo)
        {
            // Acts only in NORMAL area mode and compares the new status with _prevState and
            // _prevSpeed, which must still hold the old values. Example with both modes on:
            // previous mode 3 and new mode 0 at speed 0 re-applies the enhancement info and turns
            // the mask back on, while a new mode of 2 clears enhancement and turns the mask off.
            if ((int)uiaImageArea.AreaMode == (int)AreaModeEnum.NORMAL)
            {
                if (uiaImageArea.EnhancementMode)
                {
                    // Modes 2, 3 and 4, or any speed index above 1, clear enhancement. Mode 5
                    // falls outside that range and is handled below, where it clears enhancement
                    // only under the listed settings.
                    if ((1 < statusInfo.PlayMode && statusInfo.PlayMode < 5) ||
                        1 < statusInfo.PlaySpeed)
                    {
                        uiaImageArea.ClearVisibilityEnhancement(false);
                    }
                    else
                    {

                        if (_prevState > 1 || _prevSpeed > 1)
                        {
                            uiaImageArea.SetEnhancementInfo(uiaImageArea.SelectPositon);
                        }

                        if (statusInfo.PlayMode == 5)
                        {
                            // With mode 5, enhancement is cleared when
                            // VisibilityEnhancement_SuspendMode is not 1, when the selected mode
                            // is OFF, or when it lies between EXTENDED_REGION and
                            // EXTENDED_REGION_360; otherwise it stays on.
                            if ((ConstantManager.Instance.GetAsInt("VisibilityEnhancement_SuspendMode") != 1) ||
                                (uiaImageArea.EnhancementInfo.EnhancementSelectMode == (int)VISIBILITY_ENHANCEMENT_MODE.OFF) ||
                                ((uiaImageArea.EnhancementInfo.EnhancementSelectMode >= (int)VISIBILITY_ENHANCEMENT_MODE.EXTENDED_REGION) &&
                                 (uiaImageArea.EnhancementInfo.EnhancementSelectMode <= (int)VISIBILITY_ENHANCEMENT_MODE.EXTENDED_REGION_360)))
                            {
                                uiaImageArea.ClearVisibilityEnhancement(false);
                            }
                        }
                    }
                }
                if (uiaImageArea.MaskMode)
                {
                    // The mask uses a wider test than enhancement: any mode above 1, including 5,
                    // turns it off. It is turned back on only when the previous mode or speed was
                    // above 1.
                    if ((1 < statusInfo.PlayMode) || 1 < statusInfo.PlaySpeed)
                    {
                        uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, false);
                    }
                    else
                    {
                        if ((_prevState > 1) || (_prevSpeed > 1))
                        {
                            uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// レコーダーの音声情報を取得する
        /// </summary>
        /// <param name="res"></param>
        /// <param name="status"></param>
        /// <param name="audioLivePlay"></param>
        /// <param name="soundState"></param>
        /// <param name="volume"></param>
        /// <param name="volume2317"></param>
        private bool SetRecorderAudioIcon(ref ClGetStatusNtyData res, StatusInfoData status, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // Returns true when it has decided the audio fields, and false when GetStatus should
            // clear them. With LivePlay 0 and getTarget 2, the camera is queried with its cameraID
            // as the equipment ID and GetCameraStatus sets the icons. If that query fails, the
            // icons are cleared and false is returned, so GetStatus clears them again.
            if (status.LivePlay == 0)
            {// レコーダーのライブ再生以外は、第2カメラの再生モニタで個別のアイコンを表示
                if (uiaImageArea.SelectAreaInfo.getTarget == 2)
                {
                    QueryCommandParameter PicParam = new QueryCommandParameter();
                    PicParam.EquipmentId = uiaImageArea.SelectAreaInfo.cameraID;

                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, PicParam);
                    if (commandInfo.CommandStatus == CommandStatus.Success)
                    {
                        // カメラの状態を返す
                        GetCameraStatus(ref res, commandInfo, audioLivePlay, soundState, volume, volume2317);
                        return true;
                    }
                    else
                    {
                        NonDisplayAudioIcon(ref res);
                    }
                }
                else
                {
                    // For other targets only the speaker field is written, and true is returned
                    // either way. The icon follows soundState only when AudioCameraChannel exists
                    // with Count at least the camera channel, audio playback and the audio area
                    // are on, the channel's audio entry is nonzero and its LiveAudioChannel entry
                    // is 1. Otherwise it is NONE.
                    if (status.AudioCameraChannel != null 
                        && status.AudioCameraChannel.Count >= uiaImageArea.SelectAreaInfo.cameraCH  // #77731 指定したChが範囲外である場合のエラー回避
                        && audioLivePlay && uiaImageArea.AudioArea)
                    {
                        if (status.AudioCameraChannel[uiaImageArea.SelectAreaInfo.cameraCH] != 0 && status.LiveAudioChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1){
                            SetSoundIcon(ref res, soundState);
                        }else{
                            res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                        }
                    }
                    else
                    {
                        res.soundStateNtyData = ClSoundStateNtyData.SoundType.NONE;
                    }
                    return true;
                }
            }
            else if (status.LivePlay == 1)
            {// レコーダーライブ再生時は、レコーダー単価でアイコンを表示
             // WVを含む音声出力有を振り分け、WV以外（変換ボックスを除く）は連動アイコンを表示
                if (uiaImageArea.AudioArea && audioLivePlay
                    && (uiaImageArea.SelectAreaInfo.iconType == "ND200"
                    || uiaImageArea.SelectAreaInfo.iconType == "ND400"
                    || uiaImageArea.SelectAreaInfo.iconType == "HD600"
                    || uiaImageArea.SelectAreaInfo.iconType == "ASR500"
                    || uiaImageArea.SelectAreaInfo.iconType == "NV200"
                    || uiaImageArea.SelectAreaInfo.iconType == "NX400"
                    || uiaImageArea.SelectAreaInfo.iconType == "NX200"
                    || uiaImageArea.SelectAreaInfo.iconType == "NX300"
                    || uiaImageArea.SelectAreaInfo.iconType == "NX100")
                    )
                {
                    SetSoundIcon(ref res, soundState);
                    return true;
                }

            }
            // Reached for a failed CameraStatus query, for LivePlay 1 when the icon type or audio
            // conditions do not match, and for any LivePlay other than 0 or 1. GetStatus then
            // clears the audio fields.
            return false;
        }

        /// <summary>
        /// ステータス情報の初期化
        /// </summary>
        private void InitializeStatusBar(ref ClGetStatusNtyData res)
        {
            // Writes standby values to state, step, copy, delete, rec and SD backup only. Alarm,
            // err, emr, buff, SdBuckup, stateSdData, the visibility fields and the audio fields
            // keep their previous values. That is why callers follow it with
            // DisplayPartialStatusBar and, outside the camera branch, NonDisplayAudioIcon.
            res.state = (int)WcfLiveIP.Common.DefineNum.MsgStateNum.STANDBY_NUM;
            res.step = (int)WcfLiveIP.Common.DefineNum.MsgStepNum.MINUS_32_NUM;
            res.copy = (int)WcfLiveIP.Common.DefineNum.MsgIconState.COPY_OFF_NUM;
            res.dell = (int)WcfLiveIP.Common.DefineNum.MsgIconState.DELL_OFF_NUM;
            res.rec = (int)WcfLiveIP.Common.DefineNum.MsgIconState.REC_OFF_NUM;
            res.stateSdBackup = (int)WcfLiveIP.Common.DefineNum.MsgSdBackupState.SD_BACKUP_OFF;
        }

        /// <summary>
        /// ステータスバー表示項目変更
        /// </summary>
        private void DisplayPartialStatusBar(ref ClGetStatusNtyData res, bool value)
        {
            // Sets one visibility value for the alarm, error and rec items together: true shows
            // all three and false hides all three. It changes only whether they are shown, not the
            // alarm, err or rec values themselves.
            int displayStatus = 0;

            if (value == true)
            {
                displayStatus = (int)ConstantManager.StatusBarStatusEnum.DISPLAY;
            }
            else
            {
                displayStatus = (int)ConstantManager.StatusBarStatusEnum.NOT_DISPLAY;
            }

            res.stateAlarm = displayStatus;
            res.stateError = displayStatus;
            res.stateRec = displayStatus;
        }
    }
}
