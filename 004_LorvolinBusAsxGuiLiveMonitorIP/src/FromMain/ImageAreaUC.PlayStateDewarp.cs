/*
 * Works out layout and dewarp rules for the image areas of this user control, reports the selected
 * area's play, copy and audio state to the status command, and passes scale, installation and 3D
 * display settings on to the hosted video controls. Most members find video controls by walking
 * this control's children named CTRNAME_PANEL and then each panel's own children, and they rely on
 * fields shared across the class such as _area, _playState, _areaMode and _lastAudioCheckTime.
 * UpdatesPlayState is the busiest path: it finds the panel whose video control belongs to the
 * selected equipment, fills one StatusInfoData from that control and the live command, and sends
 * it once through NoticeRecorderInfo. Its device audio probe runs only when more than a second has
 * passed since the last probe; between probes it reuses the channel map it last stored. Every
 * command lookup through CommandManager is by equipment id, and its result is used only after a
 * Success status check.
 */
using System;
using ASM970.Lib.VIApi;
using Lorvolin360UnWarpWpfControl;
using System.Threading.Tasks;

using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

using Lorvolin.Bus.Asx.FW.APLogLib;

using ASM970.Lib.EvApi;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Maps an area mode and area number to Yoko, Tate or Unknown. TwoA, TwoB, ThreeA, ThreeB,
        /// ThreeC, FourE and FourM give one fixed type whatever areaNo is. FiveMode, SixCMode and
        /// SevenAMode compare areaNo with the area numbers the screen component returns for that
        /// layout. Any mode not listed returns Unknown. Example: in FiveMode, if GetAreaNo returns
        /// {3, 7, ...}, then areaNo 7 gives Tate and areaNo 9 gives Yoko.
        /// </summary>
        private AreaQuoridorType GetAreaAspectRatioType(AreaModeType areaMode, int areaNo)
        {

            APLog.Print("ImageAreUC", APLog.LogLevel.Verbose, String.Format("GetAreaAspectRatioType() AreaMode = {0}, AreaNo = {1}", areaMode, areaNo));
            AreaQuoridorType type = AreaQuoridorType.Unknown;

            // The area numbers are fetched for every mode, but only the three mixed modes read
            // them. Those modes need enough entries: SevenAMode reads index 3, so it needs at
            // least four.
            int[] areaNumbers = _screenComponent.GetAreaNo(ConvertScreenCount(areaMode));
            switch (areaMode)
            {
                case AreaModeType.TwoAMode: type = AreaQuoridorType.Yoko; break;
                case AreaModeType.TwoBMode: type = AreaQuoridorType.Tate; break;
                case AreaModeType.ThreeAMode: type = AreaQuoridorType.Yoko; break;
                case AreaModeType.ThreeBMode: type = AreaQuoridorType.Yoko; break;
                case AreaModeType.ThreeCMode: type = AreaQuoridorType.Tate; break;
                case AreaModeType.FourEMode: type = AreaQuoridorType.Tate; break;
                case AreaModeType.FourMMode: type = AreaQuoridorType.Tate; break;
                case AreaModeType.FiveMode:
                    // In FiveMode the first two areas of the layout are Tate and every other area
                    // is Yoko.
                    if (areaNo == areaNumbers[0] || areaNo == areaNumbers[1])
                    {
                        type = AreaQuoridorType.Tate;
                    }
                    else
                    {
                        type = AreaQuoridorType.Yoko;
                    }
                    break;
                case AreaModeType.SixCMode:
                    // In SixCMode the first three areas of the layout are Tate and the rest are
                    // Yoko.
                    if (areaNo == areaNumbers[0] || areaNo == areaNumbers[1] || areaNo == areaNumbers[2])
                    {
                        type = AreaQuoridorType.Tate;
                    }
                    else
                    {
                        type = AreaQuoridorType.Yoko;
                    }
                    break;
                case AreaModeType.SevenAMode:
                    // In SevenAMode only the fourth area of the layout is Tate.
                    if (areaNo == areaNumbers[3])
                    {
                        type = AreaQuoridorType.Tate;
                    }
                    else
                    {
                        type = AreaQuoridorType.Yoko;
                    }
                    break;
            }
            return type;
        }

        /// <summary>
        /// Builds one StatusInfoData for the selected equipment and sends it to that equipment's
        /// status command. Only panels whose video control matches SelectAreaInfo.equipmentID
        /// count, and only for the two icon types tested below with a nonzero id. If several panels
        /// match, they all write into the same data object, so later panels overwrite fields set by
        /// earlier ones. The report goes out once, after the loop.
        /// </summary>
        public void UpdatesPlayState()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose, "UpdatesPlayState()");

            IVideoActiveX ctrlVideo;
            StatusInfoData data = new StatusInfoData();

            bool find = false;
            int equipmentId = 0;
            // UpdateChannel starts true. It is cleared after the first matching panel resets the
            // channel maps, so a second matching panel in the same call does not wipe the flags
            // again.
            bool UpdateChannel = true;
            bool AudioCheck = false;
            // AudioCheck is true only when more than 1000 ms have passed since
            // _lastAudioCheckTime. That timestamp is moved forward at the end of the call only
            // when a probe ran, so probes happen at most about once a second.
            TimeSpan CheckInterval = DateTime.Now - _lastAudioCheckTime;
            if (CheckInterval.TotalMilliseconds > 1000.0d) AudioCheck = true;
            else AudioCheck = false;
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL) == true)
                {
                    ctrlVideo = null;

                    // If a panel has more than one child with a video name, the last one wins. A
                    // panel with no such child is skipped.
                    foreach (Control cc in ctrl.Controls)
                    {
                        if (cc.Name.Equals(CTRNAME_VIDEO) == true || cc.Name.Equals(CTRNAME_EVVIDEO) == true)
                        {
                            // The cast expects any child named CTRNAME_VIDEO or CTRNAME_EVVIDEO to
                            // implement IVideoActiveX.
                            ctrlVideo = (IVideoActiveX)cc;
                        }
                    }

                    if (ctrlVideo != null)
                    {
                        if (SelectAreaInfo.iconType == "ASR500" || SelectAreaInfo.iconType == "VI")
                        {
                            if (SelectAreaInfo.equipmentID != 0)
                            {
                                // A matching control whose UserControl is null is reported as
                                // stopped. The else branch sets LivePlay, PlaySpeed and PlayMode
                                // to zero without querying any command.
                                if (ctrlVideo.UserControl != null)
                                {
                                    if (SelectAreaInfo.equipmentID == ctrlVideo.EquipmentId)
                                    {
                                        find = true;
                                        equipmentId = ctrlVideo.EquipmentId;
                                        QueryCommandParameter queryParam = new QueryCommandParameter();
                                        // The status query uses the equipment id of the _area
                                        // entry indexed by the panel's Tag, so the Tag must be an
                                        // int index into _area.
                                        queryParam.EquipmentId = _area[(int)ctrl.Tag].imageInfo.equipmentID;
                                        CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryParam);
                                        if (commandInfo.CommandStatus == CommandStatus.Success)
                                        {
                                            int chMax = ((IStatus)commandInfo.Command).GetMaxCameraCount();
                                            // Pads both channel maps with zero entries for keys
                                            // from the current count plus one up to chMax, so
                                            // later writes indexed by camera channel find a key.
                                            // Example: with count 2 and chMax 4, keys 3 and 4 are
                                            // added. Nothing is added when AudioCameraChannel is
                                            // null.
                                            if (data.AudioCameraChannel != null && chMax > data.AudioCameraChannel.Count)
                                            {
                                                for (int chNum = data.AudioCameraChannel.Count + 1; chNum <= chMax; chNum++)
                                                {
                                                    data.AudioCameraChannel.Add(chNum, 0);
                                                    data.LiveAudioChannel.Add(chNum, 0);
                                                }
                                            }

                                            int playstatus = 0;
                                            // Only the exact type VIVideo takes the first branch.
                                            // Every other control is cast to EvVideo. The same
                                            // split is repeated for each property read below.
                                            if (ctrlVideo.GetType() == typeof(VIVideo))
                                            {
                                                playstatus = ((VIVideo)ctrlVideo).PlayStatus;
                                            }
                                            else
                                            {
                                                playstatus = ((EvVideo)ctrlVideo).PlayStatus;
                                            }
                                            // The full update runs when data.PlayMode is still 0,
                                            // or when it is 5 and the control's status is 1 to 4.
                                            // In any other case only the copy flag is refreshed.
                                            // data is shared across matching panels, so PlayMode
                                            // here may come from an earlier panel in this same
                                            // call.
                                            if (data.PlayMode == 0 || (data.PlayMode == 5 && (playstatus == 1 || playstatus == 2 || playstatus == 3 || playstatus == 4)))
                                            {
                                                // In live state the playback fields are reported as
                                                // zero. PlayMode is then read from the live
                                                // command's multi-live control when one exists, and
                                                // from this control otherwise.
                                                if (_playState == PlayStateType.Live)
                                                {
                                                    data.LivePlay = 0;
                                                    data.PlaySpeed = 0;
                                                    data.Copy = 0;

                                                    // This second query goes to the live command, not
                                                    // the status command, and uses the id read from the
                                                    // video control itself.
                                                    QueryCommandParameter queryParam2 = new QueryCommandParameter();
                                                    if (ctrlVideo.GetType() == typeof(VIVideo))
                                                    {
                                                        queryParam2.EquipmentId = ((VIVideo)ctrlVideo).EquipmentId;
                                                    }
                                                    else
                                                    {
                                                        queryParam2.EquipmentId = ((EvVideo)ctrlVideo).EquipmentId;
                                                    }

                                                    CommandInfo commandInfo2 = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParam2);
                                                    if (commandInfo2.CommandStatus == CommandStatus.Success)
                                                    {
                                                        ILive live = (ILive)commandInfo2.Command;
                                                        int setcurmon = 0;
                                                        if (ctrlVideo.GetType() == typeof(VIVideo))
                                                        {
                                                            // This control's window handle is registered as the
                                                            // current monitor before the multi-live control is
                                                            // requested. A return of -1 is only logged, and the
                                                            // method carries on.
                                                            setcurmon = live.setASR500CurrentMonitor(((VIVideo)ctrlVideo).Handle);
                                                        }
                                                        else
                                                        {
                                                            setcurmon = live.setASR500CurrentMonitor(((EvVideo)ctrlVideo).Handle);
                                                        }

                                                        if (setcurmon == -1)
                                                        {
                                                            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                        }

                                                        // When the live command returns a multi-live
                                                        // control, PlayMode comes from that control instead
                                                        // of from the area's own control.
                                                        IVideoActiveX multiVideo = live.getASR500MultiLiveUC();
                                                        if (multiVideo != null)
                                                        {
                                                            if (multiVideo.GetType() == typeof(VIVideo))
                                                            {
                                                                data.PlayMode = ((VIVideo)multiVideo).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                data.PlayMode = ((EvVideo)multiVideo).PlayStatus;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (ctrlVideo.GetType() == typeof(VIVideo))
                                                            {
                                                                data.PlayMode = ((VIVideo)ctrlVideo).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                data.PlayMode = ((EvVideo)ctrlVideo).PlayStatus;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // If the live command cannot be obtained, PlayMode
                                                        // falls back to this control's own status.
                                                        if (ctrlVideo.GetType() == typeof(VIVideo))
                                                        {
                                                            data.PlayMode = ((VIVideo)ctrlVideo).PlayStatus;
                                                        }
                                                        else
                                                        {
                                                            data.PlayMode = ((EvVideo)ctrlVideo).PlayStatus;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Outside live state, status 0 is reported as not
                                                    // playing. Any other status reports LivePlay 1 with
                                                    // the control's speed. Copy is set to 1 only while
                                                    // the control is buffering; otherwise it keeps the
                                                    // value data already holds.
                                                    if (ctrlVideo.GetType() == typeof(VIVideo))
                                                    {
                                                        playstatus = ((VIVideo)ctrlVideo).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        playstatus = ((EvVideo)ctrlVideo).PlayStatus;
                                                    }
                                                    if (playstatus == 0)
                                                    {
                                                        data.LivePlay = 0;
                                                        data.PlaySpeed = 0;
                                                        data.Copy = 0;
                                                    }
                                                    else
                                                    {
                                                        data.LivePlay = 1;
                                                        if (ctrlVideo.GetType() == typeof(VIVideo))
                                                        {
                                                            data.PlaySpeed = ((VIVideo)ctrlVideo).Speed;
                                                        }
                                                        else
                                                        {
                                                            data.PlaySpeed = ((EvVideo)ctrlVideo).Speed;
                                                        }
                                                        bool copybufferState = false;
                                                        if (ctrlVideo.GetType() == typeof(VIVideo))
                                                        {
                                                            copybufferState = ((VIVideo)ctrlVideo).BufferingState;
                                                        }
                                                        else
                                                        {
                                                            copybufferState = ((EvVideo)ctrlVideo).BufferingState;
                                                        }
                                                        if (copybufferState == true)
                                                        {
                                                            data.Copy = 1;
                                                        }
                                                    }
                                                    // PlayMode is set from the control's status after
                                                    // the other fields, so it is always the latest value
                                                    // read in this branch.
                                                    if (ctrlVideo.GetType() == typeof(VIVideo))
                                                    {
                                                        data.PlayMode = ((VIVideo)ctrlVideo).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        data.PlayMode = ((EvVideo)ctrlVideo).PlayStatus;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // On this path, play and speed fields are left as
                                                // they are and only the copy flag is updated from
                                                // the buffering state.
                                                bool copybufferState = false;
                                                if (ctrlVideo.GetType() == typeof(VIVideo))
                                                {
                                                    copybufferState = ((VIVideo)ctrlVideo).BufferingState;
                                                }
                                                else
                                                {
                                                    copybufferState = ((EvVideo)ctrlVideo).BufferingState;
                                                }
                                                if (copybufferState == true)
                                                {
                                                    data.Copy = 1;
                                                }
                                            }

                                            // Resets every channel from 1 to the maximum camera
                                            // count to 0 in both maps, adding any missing keys.
                                            // Example: with a maximum of 4 and two existing keys,
                                            // keys 1 and 2 are set to 0 and keys 3 and 4 are
                                            // added. Because UpdateChannel is then cleared, this
                                            // runs once per call.
                                            if (UpdateChannel)
                                            {
                                                int camCountMax = ((IStatus)commandInfo.Command).GetMaxCameraCount();
                                                for (int camCount = 1; camCount <= camCountMax; camCount++)
                                                {
                                                    if (camCount > data.AudioCameraChannel.Count)
                                                    {
                                                        data.AudioCameraChannel.Add(camCount, 0);
                                                        data.LiveAudioChannel.Add(camCount, 0);
                                                    }
                                                    else
                                                    {
                                                        data.AudioCameraChannel[camCount] = 0;
                                                        data.LiveAudioChannel[camCount] = 0;
                                                    }
                                                }

                                                UpdateChannel = false;
                                            }

                                            if (AudioCheck)
                                            {
                                                // Only controls flagged AudioPossibleScreen can have
                                                // their channel set to 1. For any other control the
                                                // channel keeps the 0 from the reset above.
                                                if (((EvVideo)ctrlVideo).AudioPossibleScreen == true)
                                                {
                                                    // In live state the device is asked whether the
                                                    // camera really carries audio. Outside live state
                                                    // the channel is simply marked 1.
                                                    if (_playState == PlayStateType.Live)
                                                    {
                                                        // ctrlMultiVideo stays null when the live command
                                                        // cannot be obtained. In that case the enable and
                                                        // disable steps below change only the channel flags
                                                        // and _pastAudioRcvEnable.
                                                        IVideoActiveX ctrlMultiVideo = null;
                                                        QueryCommandParameter queryParam2 = new QueryCommandParameter();
                                                        queryParam2.EquipmentId = ((EvVideo)ctrlVideo).EquipmentId;

                                                        CommandInfo commandInfo2 = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParam2);
                                                        if (commandInfo2.CommandStatus == CommandStatus.Success)
                                                        {
                                                            ILive live = (ILive)commandInfo2.Command;
                                                            // The current monitor is set again here because this
                                                            // probe can run even when the play-state branch
                                                            // above did not query the live command.
                                                            int setcurmon = live.setASR500CurrentMonitor(((EvVideo)ctrlVideo).Handle);
                                                            if (setcurmon == -1)
                                                            {
                                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                            }
                                                            ctrlMultiVideo = live.getASR500MultiLiveUC();
                                                        }

                                                        // svOpen must succeed before camera and device info
                                                        // are read, and svClose is called after the search.
                                                        // If svOpen fails, the channel keeps its reset value
                                                        // and _pastAudioRcvEnable is left unchanged.
                                                        if (((EvVideo)ctrlVideo).svOpen())
                                                        {
                                                            bool AudioCamera = false;
                                                            // CameraCh is 1-based: GetCameraInfo takes CameraCh
                                                            // - 1, while the channel maps are keyed by CameraCh.
                                                            // Example: CameraCh 3 reads camera index 2 and
                                                            // writes map key 3.
                                                            CameraInfo camera = ((UserEvAPI)ctrlVideo).GetCameraInfo(((EvVideo)ctrlVideo).CameraCh - 1);
                                                            int nDev = ((UserEvAPI)ctrlVideo).GetNumDevice();
                                                            // Scans the devices for the one whose DeviceID
                                                            // matches the camera's. The search stops at the
                                                            // first match either way. The camera counts as
                                                            // having audio only if that device has at least one
                                                            // audio entry and the first entry is non-null with
                                                            // bit 0x01 set in Type. Null device entries are
                                                            // skipped.
                                                            for (uint i = 0; i < nDev; i++)
                                                            {
                                                                DeviceInfo device = ((UserEvAPI)ctrlVideo).GetDeviceInfo(i);
                                                                if (device != null)
                                                                {
                                                                    if (camera.DeviceID == device.DeviceID)
                                                                    {
                                                                        if (((UserEvAPI)ctrlVideo).GetNumAudios(i) <= 0)
                                                                        {
                                                                            break;
                                                                        }

                                                                        AudioInfo audio = ((UserEvAPI)ctrlVideo).GetAudioInfo(i, 0);
                                                                        if (audio == null || (audio.Type & 0x01) == 0x00)
                                                                        {
                                                                            break;
                                                                        }
                                                                        AudioCamera = true;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            ((EvVideo)ctrlVideo).svClose();

                                                            // _pastAudioRcvEnable holds the last applied audio
                                                            // state, so the multi-live control is reconfigured
                                                            // only when that state changes. Moving to 1 enables
                                                            // multi-audio receive for this control's handle,
                                                            // copies its volume and mute, sets AudioRcvEnable
                                                            // and calls StartMultiLive. Moving to 0 clears
                                                            // AudioRcvEnable.
                                                            if (AudioCamera)
                                                            {
                                                                data.AudioCameraChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 1;
                                                                data.LiveAudioChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 1;
                                                                if (_pastAudioRcvEnable != 1)
                                                                {
                                                                    if (ctrlMultiVideo != null)
                                                                    {
                                                                        ((UserEvAPI)ctrlMultiVideo).MultiAudioRcvEnable(ctrlVideo.UserControl.Handle);
                                                                        ((EvVideo)ctrlMultiVideo).VolumeLevel = ((EvVideo)ctrlVideo).VolumeLevel;
                                                                        ((UserEvAPI)ctrlMultiVideo).Mute = ((EvVideo)ctrlVideo).MuteLevel;
                                                                        ((UserEvAPI)ctrlMultiVideo).AudioRcvEnable = 1;
                                                                        ((UserEvAPI)ctrlMultiVideo).StartMultiLive();
                                                                    }
                                                                }
                                                                // The state is recorded even when no multi-live
                                                                // control was available, so a later probe with the
                                                                // same result will not try to enable audio again.
                                                                _pastAudioRcvEnable = 1;
                                                            }
                                                            else
                                                            {
                                                                data.AudioCameraChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 0;
                                                                data.LiveAudioChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 0;
                                                                if (_pastAudioRcvEnable != 0)
                                                                {
                                                                    if (ctrlMultiVideo != null)
                                                                    {
                                                                        ((UserEvAPI)ctrlMultiVideo).AudioRcvEnable = 0;
                                                                    }
                                                                }
                                                                // Like the enable case, this records 0 whether or
                                                                // not a multi-live control was there to switch off.
                                                                _pastAudioRcvEnable = 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Outside live state, an audio-capable screen's
                                                        // channel is marked 1 in both maps without probing
                                                        // the device.
                                                        data.AudioCameraChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 1;
                                                        data.LiveAudioChannel[(int)((EvVideo)ctrlVideo).CameraCh] = 1;
                                                    }
                                                }
                                                // The probed channel map is stored so that calls
                                                // between probes can report it without touching the
                                                // device.
                                                lastAudioCameraChannelState = data.AudioCameraChannel;
                                            }
                                            else
                                            {
                                                // Between probes both channel fields are given the
                                                // last stored map, so audio and live channel flags
                                                // always come from the same source.
                                                data.AudioCameraChannel = lastAudioCameraChannelState;
                                                data.LiveAudioChannel = lastAudioCameraChannelState;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Matching is done by equipment id even without a UserControl,
                                    // so the selected area is still reported (as stopped) and the
                                    // report below is still sent.
                                    if (SelectAreaInfo.equipmentID == ctrlVideo.EquipmentId)
                                    {
                                        find = true;
                                        equipmentId = ctrlVideo.EquipmentId;
                                        data.LivePlay = 0;
                                        data.PlaySpeed = 0;
                                        data.PlayMode = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Nothing is sent when no panel matched. Otherwise the status command is looked up
            // again by the matched id, and the report is delivered only when that lookup succeeds.
            if (find == true)
            {
                QueryCommandParameter queryParam = new QueryCommandParameter();
                queryParam.EquipmentId = equipmentId;
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryParam);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ((IStatus)commandInfo.Command).NoticeRecorderInfo(data);
                }
            }
            // The timestamp advances only after a probe, which keeps the one-second spacing
            // measured from the last probe and not from the last call.
            if (AudioCheck)
            {
                _lastAudioCheckTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Clears FixedEleZoomEnable first, then sets it only when the camera's pan-tilt type is
        /// one of the nine PT_TIL values listed at the end. Every early return leaves it false: no
        /// camera record, catalog "other", an equipment type other than Recorder or Camera, a
        /// recorder lineup hit, or a camera without capability info.
        /// </summary>
        private void SetFixedZoomEnable(IVideoActiveX iVideoActiveX)
        {
            iVideoActiveX.FixedEleZoomEnable = false;

            CameraModel cameraModel = default(CameraModel);
            // cameraModel starts as default and is filled by reference. A null after the call is
            // handled as "no camera record".
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(iVideoActiveX.CameraId, ref cameraModel);

            if (cameraModel == null || cameraModel.CatalogName == "other")
            {
                return;
            }

            // This initial value is replaced on every path that reaches the second switch:
            // recorders take the model's PanTiltType, and cameras take the capability default or
            // return.
            int panTiltType = 0x01;
            string type = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "Type");
            switch (type)
            {
                case "Recorder":
                    // For a recorder, if the camera's display or base catalog name is in the
                    // zoom-type lineup list, the method returns with fixed zoom off. Otherwise it
                    // uses the pan-tilt type stored in the camera model.
                    if (CameraZoomTypeManager.Instance.LineupList.ContainsKey(cameraModel.DispCatalogName) || CameraZoomTypeManager.Instance.LineupList.ContainsKey(cameraModel.BaseCatalogName))
                    {
                        return;
                    }

                    panTiltType = cameraModel.PanTiltType;
                    break;
                case "Camera":
                    // For a camera, the pan-tilt type comes from capability info. This needs both
                    // the equipment type's CapabilityInfo string to equal "True" and a capability
                    // entry for the display catalog name.
                    if (EquipmentManager.Instance.GetEquipmentType(cameraModel.CatalogName, cameraModel.VersionNo).GetInfo("CapabilityInfo") == "True")
                    {
                        if (CapabilityInfoCommon.ExistCapabilityInfo(cameraModel.DispCatalogName) == true)
                        {
                            panTiltType = (int)CapabilityInfoCommon.GetDefaultPanTiltType(cameraModel.DispCatalogName, cameraModel.VersionNo);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            // Only the listed pan-tilt types turn fixed electronic zoom on. Any other value leaves
            // the false set at the top.
            switch (panTiltType)
            {
                case (int)PanTiltTypes.PT_TIL_E:
                case (int)PanTiltTypes.PT_TIL_F:
                case (int)PanTiltTypes.PT_TIL_H:
                case (int)PanTiltTypes.PT_TIL_K:
                case (int)PanTiltTypes.PT_TIL_M:
                case (int)PanTiltTypes.PT_TIL_L:
                case (int)PanTiltTypes.PT_TIL_N:
                case (int)PanTiltTypes.PT_TIL_O:
                case (int)PanTiltTypes.PT_TIL_V:
                    iVideoActiveX.FixedEleZoomEnable = true;
                    break;
            }
        }

        /// <summary>
        /// The info bar height is DEFAULT_INFOBAR_HIGHT × scale × (vertical DPI / 96), truncated to
        /// int. Example: a default of 20 at scale 1.5 on a 144 DPI screen gives 20 × 1.5 × 1.5 =
        /// 45. The new height and _scale are stored before the bars are resized, so they are
        /// already in place for any other code that reads them.
        /// </summary>
        public void SetDisplayScale(Double scale)
        {
            // The DPI factor is 1.0 at 96 DPI, so at standard DPI only the scale changes the
            // height.
            double dpi = Graphics.FromHwnd(this.Handle).DpiY / 96.0d;
            INFOBAR_HIGHT = (int)(DEFAULT_INFOBAR_HIGHT * scale * dpi);
            _scale = scale;

            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL) == true)
                {
                    foreach (Control cc in ctrl.Controls)
                    {
                        if (cc.Name.Equals(CTRNAME_INFO) == true)
                        {
                            ImageInformationBar bar = (ImageInformationBar)cc;
                            // Each info bar's Tag must be an int index into _area. The bar is
                            // sized 4 px narrower than its area's width, at the new height.
                            int infoNo = (int)bar.Tag;
                            bar.SetScale(scale);
                            bar.Size = new Size(_area[infoNo].width - 4, INFOBAR_HIGHT);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets _isForcedClickFunc and _selectFrameMoveProcessing before raising AreaClick with
        /// null event args, so any handler that reads them sees true. With no subscribers nothing
        /// happens, and the flags are left untouched.
        /// </summary>
        public void ForceAreaClick()
        {
            if (AreaClick != null)
            {
                _isForcedClickFunc = true;
                _selectFrameMoveProcessing = true;
                this.AreaClick(this, null);
            }
        }

        /// <summary>
        /// Runs the exclusion-control notification on a thread-pool thread and returns what it
        /// reported. The call goes to the first entry of ServerImpl.Clients with the DEVICE call
        /// control, so Clients must hold at least one entry. result is written inside the task and
        /// read only after the await, so the task has finished before it is returned.
        /// </summary>
        public async Task<bool> CheckExclusionControl()
        {
            bool result = false;

            await Task.Run(() =>
            {
                ClCheckExclusionControlNtyData data = new ClCheckExclusionControlNtyData();
                data.callControl = ConstantManager.CallControls.DEVICE;
                if (ServerImpl.Clients[0].ClCheckExclusionControlNty(data) == false)
                {
                    result = false;
                    return;
                }
                result = true;
                return;
            });

            return result;

        }

        /// <summary>
        /// Returns true only when all of these hold: the lineup is not 290; the lineup and edition
        /// are not 300 with 7 or 300 with 6; the app type is LiveMonitor or SubMonitor; _sequence
        /// is false; the area passes CheckDewarpPossibleArea; and _enhancementMode is false. The
        /// checks are nested, so any single failure gives false.
        /// </summary>
        private bool CheckDewarpControlUsedConditions(int cellNo)
        {
            bool retBool = false;
            if ((int)ConstantManager.Lineup != 290)
            {
                if ((int)ConstantManager.Lineup != 300 ||
                    (int)ConstantManager.Edition != 7)
                {
                    if ((int)ConstantManager.Lineup != 300 ||
                        (int)ConstantManager.Edition != 6)
                    {
                        if (((_monitor == AsLogicMain.AppType.LiveMonitor) || (_monitor == AsLogicMain.AppType.SubMonitor)))
                        {
                            if ((_sequence == false) && CheckDewarpPossibleArea(_areaMode, cellNo) && (_enhancementMode == false))
                            {
                                retBool = true;
                            }
                        }
                    }
                }
            }
            return retBool;
        }

        /// <summary>
        /// Allows dewarp only when _parentimageCount is 16 or less. The first group of modes is
        /// always allowed. ThreeA, ThreeB, Seven, Ten and Thirteen are allowed only when the cell's
        /// layout type is Square. Every other mode gives false. Example: ThreeAMode with a
        /// non-square cell gives false, and 17 parent images give false for any mode.
        /// </summary>
        private bool CheckDewarpPossibleArea(AreaModeType areaMode, int cellNo)
        {
            bool result = false;
            if (_parentimageCount <= 16)
            {
                switch (areaMode)
                {
                    case AreaModeType.OneMode:
                    case AreaModeType.FourAMode:
                    case AreaModeType.FourBMode:
                    case AreaModeType.FourCMode:
                    case AreaModeType.FourDMode:
                    case AreaModeType.TwoAMode:
                    case AreaModeType.TwoBMode:
                    case AreaModeType.FourMode:
                        result = true;
                        break;
                    case AreaModeType.ThreeAMode:
                    case AreaModeType.ThreeBMode:
                    case AreaModeType.SevenMode:
                    case AreaModeType.TenMode:
                    case AreaModeType.ThirteenMode:
                        if (GetAreaLayoutType(areaMode, cellNo) == AreaLayoutType.Square)
                        {
                            result = true;
                        }
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the Fish3DVisible flag of the video control in the given area, or false when no
        /// control is found for selectArea.
        /// </summary>
        public bool CheckDewarpControlVisible(int selectArea)
        {
            bool display = false;
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(selectArea);
            if (iVideoActiveX != null)
            {
                display = iVideoActiveX.Fish3DVisible;
            }

            return display;
        }

        /// <summary>
        /// Returns NONE when no video control is found for the area. Otherwise it returns that
        /// control's DewarpImageType unchanged.
        /// </summary>
        public IMAGE_TYPES? GetDewarpImageType(int selectArea)
        {
            IMAGE_TYPES? image_Type = IMAGE_TYPES.NONE;

            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(selectArea);
            if (iVideoActiveX != null)
            {
                image_Type = iVideoActiveX.DewarpImageType;
            }

            return image_Type;
        }

        /// <summary>
        /// Only children that implement IVideoActiveX and currently show the 3D fish-eye view
        /// receive the installation setting. The `as` cast skips every other child without error.
        /// </summary>
        public void SetInstallationMethodDisplayForAllAreas(int installationMethodDisplay)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Object obj in ctrl.Controls)
                    {
                        IVideoActiveX iVideoActiveX = obj as IVideoActiveX;
                        if (iVideoActiveX != null &&
                            iVideoActiveX.Fish3DVisible)
                        {
                            iVideoActiveX.SetInstallationPositionForFish3D(installationMethodDisplay);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When _playContinueState is set, the control's nine display-state values are read and
        /// stored through FishEyeCropPosManager.SetCropPosFor3d. Otherwise, only in live state, the
        /// control registers its own display state. In any other state nothing is kept.
        /// </summary>
        private void Keep3dInfo(IVideoActiveX ctrlVideo)
        {
            if (_playContinueState)
            {
                int VirtualCameraDirection = 0;
                double TiltLowerLimitAngle = 0.0;
                double TiltUpperLimitAngle = 0.0;
                double HorizontalAngle = 0.0;
                double Tilt = 0.0;
                double Zoom = 0.0;
                int UseOnlyTilt = 0;
                int StraightPosValue = 0;
                int MaxZoom = 0;

                // The out values are passed to SetCropPosFor3d in the same order they are read.
                // Several of them are doubles, so swapping positions in either list would still
                // compile but would mix the angles and zoom.
                ctrlVideo.GetDisplayStateInfo(
                    out VirtualCameraDirection,
                    out TiltLowerLimitAngle,
                    out TiltUpperLimitAngle,
                    out HorizontalAngle,
                    out Tilt,
                    out Zoom,
                    out UseOnlyTilt,
                    out StraightPosValue,
                    out MaxZoom);
                FishEyeCropPosManager.Instance.SetCropPosFor3d(
                    VirtualCameraDirection,
                    TiltLowerLimitAngle,
                    TiltUpperLimitAngle,
                    HorizontalAngle,
                    Tilt,
                    Zoom,
                    UseOnlyTilt,
                    StraightPosValue,
                    MaxZoom);
            }
            else
            {
                if (_playState == PlayStateType.Live)
                {
                    ctrlVideo.RegistDisplayStateInfo();
                }
            }
        }
    }
}
