/*
 * Refreshes the image information bars, decides SD-card and audio availability, and pushes overlay
 * settings (motion-detection frames, trace lines, face frames, rendering mode, markers) to the
 * video controls of this image area. Most methods walk the same control tree: top-level panels
 * named CTRNAME_PANEL carry an int area number in Tag and hold an info bar and a video control
 * found by name. Behaviour depends on fields shared across the class, such as _areaMode,
 * _selectPositon, _imageCount, _parentimageCount and _monitor, which must be set before these
 * methods run. The initializers create the collections, stopwatch and Forms timers that the face
 * tracking, visibility enhancement and four-PTZ frame drawing use, all left stopped.
 */
using System;
using Lib_FaceTracking;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Globalization;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;

using System.Diagnostics;
using Lorvolin.Bus.Asx.Logic.AsDB;
using ASM970.control.GUI.FMPanel.FaceMatching;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像エリア
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 画像情報表示を更新する
        /// </summary>
        private void UpdatesInfoBar()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "UpdatesInfoBar()");

            // Returns before touching any control when image information display is off, so
            // neither the per-area bars nor the recorder status notice is updated.
            if (!_imageInformation)
            {
                return;
            }
            ImageInformationBar imageInformationBar = null;
            IVideoActiveX video = null;
            ImageInformationBar commonImageInformationBar = null;

            // si, update, equipId and checkSd are passed by ref to ChangeInformationBar for every
            // panel, so they accumulate across the whole loop; afterwards equipId holds whatever
            // the last call left and si carries the combined data sent in the status notice.
            StatusInfoData si = new StatusInfoData();
            bool update = false;
            int equipId = 0;
            bool checkSd = true;
            //checkSDの結果は、一台分あれば良い

            bool checkaudio = false;

            TimeSpan span = DateTime.Now - _lastAudioCheckTime;
            if (span.TotalMilliseconds > 1000)
            {
                checkaudio = true;
                checkaudio = false;     //現状なにもしていないので
            }
            // Controls are visited in collection order, and commonImageInformationBar is set only
            // when the loop reaches the top-level info bar, so in four-M mode any panel visited
            // before it passes null as the bar.
            foreach (Control control in Controls)
            {
                if (control.Name.Equals(CTRNAME_INFO))
                {
                    commonImageInformationBar = (ImageInformationBar)control;
                }
                if (control.Name.Equals(CTRNAME_PANEL))
                {
                    // Reset for each panel so that a panel with no video child, or in four-M mode
                    // a panel that is not the selected position, passes null instead of the
                    // previous panel's video.
                    video = null;
                    imageInformationBar = null;
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.Name.Equals(CTRNAME_INFO))
                        {
                            imageInformationBar = (ImageInformationBar)control2;
                        }
                        if (control2.Name.Equals(CTRNAME_VIDEO) || control2.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            if (_areaMode == AreaModeType.FourMMode)
                            {
                                //見開きの場合は選択位置と一致する時だけウィンドウ取得する
                                //エリアインデックスに選択位置が入っている
                                if (_selectPositon == (int)control.Tag)
                                {
                                    //選択位置と一致する時
                                    video = (IVideoActiveX)control2;
                                }
                            }
                            else
                            {
                                video = (IVideoActiveX)control2;
                            }
                        }
                    }

                    if (_areaMode == AreaModeType.FourMMode)
                    {
                        //見開きの場合は、見開き用の情報バーを更新
                        ChangeInformationBar(commonImageInformationBar, video, (int)control.Tag, ref update, ref equipId, ref si, ref checkaudio, ref checkSd);
                    }
                    else
                    {   //全画面の場合は、各エリアの情報バーを更新
                        ChangeInformationBar(imageInformationBar, video, (int)control.Tag, ref update, ref equipId, ref si, ref checkaudio, ref checkSd);
                    }
                }
            }
            // The status command is looked up only when some ChangeInformationBar call set update,
            // using the equipment id from the last call; if the command is not in the Normal state
            // the recorder notice is not sent.
            if (update)
            {
                //表示要求コマンド
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = equipId;

                CommandInfo c = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, param);
                if (c.CommandStatus == CommandStatus.Normal)
                {
                    ((IStatus)c.Command).NoticeRecorderInfo(si);
                }
            }

            if (checkaudio)
            {
                _lastAudioCheckTime = DateTime.Now;

            }
            imageInformationBar = null;
            video = null;

        }
        /// <summary>
        /// SDMEMORYCARD使用情報を取得
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="sdEnable"></param>
        /// <param name="stream2"></param>
        private void checkSD(int equipmentId, ref bool sdEnable, ref bool stream2)
        {
            // Declared outside the loop so the debug log below can report the model name and
            // version of the camera that was examined, or empty strings when no camera was read.
            string dispCaptalogName = "";
            string versionNo = "";
            CommandInfo commandInfoSd;
            bool Result = PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfoSd);
            // The camera list is read only when the camera-info command query yields a non-null
            // CommandInfo whose status is Normal.
            if (commandInfoSd != null && commandInfoSd.CommandStatus == CommandStatus.Normal)
            {
                Collection<CameraModel> resulta = new Collection<CameraModel>();
                // On any result other than Success, both ref flags are left exactly as the caller
                // passed them.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref resulta) == AsDBOperationResult.Success)
                {
                    foreach (CameraModel model in resulta)
                    {
                        dispCaptalogName = model.DispCatalogName;
                        versionNo = model.VersionNo;
                        //SD Memoryにのみ対応しているソフトも存在する
                        if (CapabilityInfoCommon.CheckSDPlay(dispCaptalogName, versionNo) &&
                            CapabilityInfoCommon.CheckMetaTypeSdrec(dispCaptalogName, versionNo))
                        {
                            // sdEnable and stream2 are only ever set to true here, never cleared,
                            // so the caller must pass false in for the result to mean anything.
                            sdEnable = true;
                        }

                        //SD Memoryに対応していない場合、SD Memoryカードの使用情報は取得できない。
                        if (!CapabilityInfoCommon.CheckSDStream2(dispCaptalogName, versionNo))
                        {
                            // When the first camera fails CheckSDStream2 the loop ends before
                            // stream2 is set, though sdEnable may already be true; e.g. a model
                            // passing both SD-play checks but not the stream-2 check yields
                            // sdEnable true and stream2 unchanged.
                            break;
                        }
                        stream2 = true;

                        break;  //最初の一台で判定する
                    }
                }
            }


            #region ログ
            // The messages reflect the flags after the lookup, so a caller that passes true in
            // suppresses them even when no camera was checked.
            if (!sdEnable)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "checkSD() Didn't SD Play. " + dispCaptalogName + ", Version = " + versionNo);
            }
            if (!stream2)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "checkSD() SD stream2 doesn't exist. " + dispCaptalogName + ", Version = " + versionNo);
            }
            #endregion

        }

        /// <summary>
        /// SD操作の可否を判定する
        /// </summary>
        /// <param name="imageInfo"></param>
        private bool CheckSdOperation(ImageInfo imageInfo)
        {
            bool canOperate = false;
            // Any equipment type other than Camera returns false without querying anything.
            if (imageInfo.equipmentType == (int)EquipmentCategory.Camera)
            {
                // The info strings are compared with the exact text "True"; when CapabilityInfo is
                // "True" the answer comes from the camera model and version in the database, and
                // the download flag below is consulted only when it is not.
                if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "CapabilityInfo", null))
                {
                    CommandInfo ci;
                    bool ar = PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci);
                    if (ci != null && ci.CommandStatus == CommandStatus.Normal)
                    {
                        CameraModel cm = null;
                        // GetCameraInfo is keyed by cameraID rather than equipmentID; if it fails,
                        // or the command is not Normal, the result stays false.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cm) == AsDBOperationResult.Success)
                        {
                            canOperate = CapabilityInfoCommon.CheckSDInfomation(cm.DispCatalogName, cm.VersionNo);
                        }
                    }
                }
                else if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "SDMemoryCardDownload", null))
                {
                    canOperate = true;
                }
            }
            return canOperate;
        }
        /// <summary>
        /// 画像情報表示を更新する
        /// </summary>
        private void UpdatesInfoBarForSequenceSpeedup(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "UpdatesInfoBarForSequenceSpeedup() area=" + areaNo.ToString());

            if (!_imageInformation)
            {
                return;
            }

            ImageInformationBar imageInformationBar;
            IVideoActiveX video;
            foreach (Control control in Controls)
            {
                // Tag is compared with Equals against the boxed areaNo, so it matches only when
                // Tag holds an int of the same value; the loop stops at the first matching panel
                // through the break below.
                if (control.Name.Equals(CTRNAME_PANEL) && control.Tag.Equals(areaNo))
                {
                    video = null;
                    imageInformationBar = null;
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.Name.Equals(CTRNAME_INFO))
                        {
                            imageInformationBar = (ImageInformationBar)control2;
                        }
                        if (control2.Name.Equals(CTRNAME_VIDEO) || control2.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            video = (IVideoActiveX)control2;
                        }
                    }

                    // Nothing is written unless the matching panel holds both an info bar and a
                    // video control.
                    if (imageInformationBar != null && video != null)
                    {
                        // In alarm mode the bar shows the camera name, the stored alarm message
                        // and the alarm icon, and no recorder status is queried.
                        if (_alarmMode)
                        {
                            imageInformationBar.TextAreaA = _area[(int)control.Tag].imageInfo.cameraName;
                            imageInformationBar.TextAreaB = _area[(int)control.Tag].imageInfo.additionImageInfo.alarmMessage;
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                        }
                        else
                        {

                            AsDateTime date = null;
                            // The frame date is read only when ImageInformationBarTimeMode is
                            // nonzero; with 0 the date stays null and the time text is cleared.
                            if (ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0) //フレーム時刻
                            {
                                //装置時刻をそのまま使う
                                date = video.FrameDate;
                            }
                            if (date != null)
                            {
                                // The formatter uses the class-wide date format and time notation,
                                // so a change to either is picked up on the next refresh.
                                AsDateFormatter asDateFormatter = new AsDateFormatter(_dateFormat, _timeNotation);
                                imageInformationBar.TextAreaB = asDateFormatter.FormatDateTime(date);

                                asDateFormatter = null;
                            }
                            else
                            {
                                imageInformationBar.TextAreaB = "";
                            }
                            imageInformationBar.TextAreaA = _area[(int)control.Tag].imageInfo.cameraName;
                            // RecOff is set first as the default, so every path where the status
                            // cannot be obtained (equipment id 0, command not Normal) leaves the
                            // record icon off.
                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;

                            QueryCommandParameter param = new QueryCommandParameter();
                            param.EquipmentId = _area[(int)control.Tag].imageInfo.equipmentID;

                            if (param.EquipmentId == 0)
                            {
                                //装置指定なしは何もしない
                            }
                            else
                            {

                                CommandInfo c = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, param);
                                if (c.CommandStatus == CommandStatus.Normal)
                                {
                                    StatusInfoData si = new StatusInfoData();
                                    // The returned recorder info replaces the freshly created
                                    // object; a null return keeps the icon at RecOff.
                                    si = ((IStatus)c.Command).AcquisitionRecorderInfo();

                                    if (si != null)
                                    {
                                        int ch = _area[(int)control.Tag].imageInfo.cameraCH;

                                        // Guards the channel index: e.g. cameraCH 3 with only 2
                                        // entries in RecordChannel shows RecOff instead of
                                        // indexing out of range. Frame, motion, sound and AI
                                        // motion recording all show RecOn; NONE and any unknown
                                        // value show RecOff.
                                        if (si.RecordChannel.Count > ch)
                                        {
                                            // 停止
                                            if (si.RecordChannel[ch] == (int)StatusInfoData.RecordMode.NONE)
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            }
                                            // コマ録画
                                            else if (si.RecordChannel[ch] == (int)StatusInfoData.RecordMode.COMA)
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            }
                                            // 動体検知設定時
                                            else if (si.RecordChannel[ch] == (int)StatusInfoData.RecordMode.MOTION)
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            }
                                            // 物音検知設定時
                                            else if (si.RecordChannel[ch] == (int)StatusInfoData.RecordMode.SOUND)
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            }
                                            // AI動体検知設定時
                                            else if (si.RecordChannel[ch] == (int)StatusInfoData.RecordMode.AI_MOTION)
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            }
                                            else
                                            {
                                                imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            }
                                        }
                                        else
                                        {
                                            imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                        }
                                    }
                                    else
                                    {
                                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                }
                            }
                        }
                    }
                    // Ends the outer loop after the first matching panel, whether or not its bar
                    // was updated.
                    break;
                }
            }
            imageInformationBar = null;
            video = null;
        }
        /// <summary>
        /// オーディオ有効エリアを設定する
        /// </summary>
        private void SetAudioArea()
        {
            // Caches the result for the current selection in _audioArea, so it must be called
            // again after the selection, area mode, screen count or mute state changes for the
            // cached value to follow them.
            _audioArea = AudioScreen(_selectPositon);
        }
        /// <summary>
        /// オーディオエリアチェック
        /// </summary>
        /// <param name="cellNo">セル番号</param>
        private bool AudioPossibleScreenCheck(int cellNo)
        {
            bool permission = false;

            // Only the ASM970Remote and PCPlayer application types can get permission; every other
            // type returns false without evaluating the layout.
            if (_monitor == AsLogicMain.AppType.ASM970Remote ||
                _monitor == AsLogicMain.AppType.PCPlayer)
            {
                permission = AudioScreen(cellNo);
            }

            return permission;

        }

        /// <summary>
        /// オーディオエリアチェック
        /// </summary>
        /// <param name="selectPositon">選択位置</param>
        private bool AudioScreen(int selectPositon)
        {
            bool permission = false;

            // Area modes not listed in any case leave permission false.
            switch (_areaMode)
            {
                //オーディオ再生可能番号が選択位置と一致する場合はtrue
                case AreaModeType.OneMode:

                    permission = true;                  //1つのエリアしか無いので許可
                    break;


                case AreaModeType.SixAMode:
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                case AreaModeType.TwentyFiveMode:
                case AreaModeType.ThirtySixMode:
                case AreaModeType.FortyNineMode:
                case AreaModeType.SixtyFourMode:
                    // In these layouts only position 0 may play audio; e.g. in TwentyFiveMode
                    // position 3 returns false.
                    if (selectPositon == 0)
                    {
                        permission = true;
                    }
                    else
                    {
                        permission = false;
                    }
                    break;

                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FiveAMode:
                case AreaModeType.SixCMode:
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                case AreaModeType.SixteenMode:
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.SevenMode:
                case AreaModeType.TenMode:
                case AreaModeType.ThirteenMode:
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                case AreaModeType.ThreeCMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                case AreaModeType.FiveMode:
                case AreaModeType.SixMode:
                case AreaModeType.SevenAMode:

                    // For the remaining layouts the screen count is normalised by GetScreenCount
                    // for the mode, and the audio position is the first entry of the area-number
                    // array that _screenComponent returns for that count.
                    int screenCount = _imageCount;
                    screenCount = GetScreenCount(screenCount, _areaMode);
                    int[] areaNo = _screenComponent.GetAreaNo(screenCount);
                    if (selectPositon == areaNo[0])
                    {
                        permission = true;
                    }
                    else
                    {
                        permission = false;
                    }
                    break;
            }
            //消音が設定されていている場合は、出力しない
            if (_audioAreaStop != 0)
            {
                // A nonzero _audioAreaStop overrides every layout result, including the
                // single-area OneMode.
                permission = false;
            }
            return permission;
        }
        /// <summary>
        /// AVMD設定値変更
        /// </summary>
        private void ChangeAvmdSetting()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ChangeAvmdSetting()");
            // Updates every video in every panel, and unlike the face-frame and EV-mode walkers it
            // also includes controls named CTRNAME_EVVIDEO.
            foreach (Control control in Controls)
            {
                if (control.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX video = null;
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.Name.Equals(CTRNAME_VIDEO) || control2.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            video = (IVideoActiveX)control2;

                            // 動体検知枠設定
                            SetAvmdProperty(video);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// AVMD設定値反映
        /// </summary>
        /// <param name="iVideoActiveX">IVideoActiveX</param>
        private void SetAvmdProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetAvmdProperty()");

            // EV mode wins when _evModeValid is exactly 1, the parent screen count does not exceed
            // _evModeScreenNumber and the video is not in sequence; e.g. 4 parent screens with
            // _evModeScreenNumber 9 and no sequence gives EvMode whatever the draw mode.
            if (_evModeValid == 1 && _parentimageCount <= _evModeScreenNumber
                && iVideoActiveX.Sequence == false)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetAvmdProperty() EVMode Start");
                iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.EvMode;
            }
            else
            {
                //ある条件下においてのみ機能を動作させる
                if (_drawmode == (int)DrawMode.Sub1 && _parentimageCount <= 16)
                {
                    // ETC mode needs the Sub1 draw mode, at most 16 parent screens and a remote or
                    // PC player application; every other combination falls back to Original.
                    if (_monitor == AsLogicMain.AppType.ASM970Remote ||
                         _monitor == AsLogicMain.AppType.PCPlayer)
                    {
                        //ETCモード起動
                        iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.ETCMode;
                    }
                    else
                    {
                        iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.Original;
                    }
                }
                else
                {
                    iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.Original;
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetAvmdProperty() VMREnable=" + iVideoActiveX.VMREnable);

            // Detection frames and trace lines are configured only when the parent screen count
            // does not exceed _avmdAreaMode; above it both are forced invalid.
            if (_parentimageCount <= _avmdAreaMode)
            {
                iVideoActiveX.AvmdFrameValid = _avmdFrameValid;

                if (_traceLineValid == (int)TraceLineFlag.Valid)
                {
                    // When trace lines are valid the property receives the configured trace line
                    // time, not the Valid flag value.
                    iVideoActiveX.TraceLineValid = _traceLineTime;
                }
                else
                {
                    iVideoActiveX.TraceLineValid = (int)TraceLineFlag.Invalid;
                }

                // The same AVMD category is applied to frame configs 1, 2 and 3.
                iVideoActiveX.SetAvmdFrameConfig(1, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(2, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(3, _avmdFrameConfigIdCategory);

                int aiCategory = _avmdFrameConfigIdCategory;
                // The AVMD NonDetect and Detect categories are translated to their AI
                // counterparts; any other value is passed to the AI frame configs unchanged.
                switch (_avmdFrameConfigIdCategory)
                {
                    case (int)AvmdFrameConfigCategory.NonDetect:
                        aiCategory = (int)AiFrameConfigCategory.NonDetect;
                        break;
                    case (int)AvmdFrameConfigCategory.Detect:
                        aiCategory = (int)AiFrameConfigCategory.Detect;
                        break;
                    default:
                        break;
                }

                // The four AI alarm object names are set on every call in this branch, then the
                // translated category is applied to AI frame configs 1, 2, 3, 5 and 8.
                iVideoActiveX.SetAiAlarmObjectName(1, "HUMAN");
                iVideoActiveX.SetAiAlarmObjectName(2, "VEHICLE");
                iVideoActiveX.SetAiAlarmObjectName(3, "BICYCLE");
                iVideoActiveX.SetAiAlarmObjectName(4, "OTHERS");
                iVideoActiveX.SetAiFrameConfig(1, aiCategory);
                iVideoActiveX.SetAiFrameConfig(2, aiCategory);
                iVideoActiveX.SetAiFrameConfig(3, aiCategory);
                iVideoActiveX.SetAiFrameConfig(5, aiCategory);
                iVideoActiveX.SetAiFrameConfig(8, aiCategory);
            }
            else
            {
                iVideoActiveX.AvmdFrameValid = (int)AvmdFrameFlag.Invalid;
                iVideoActiveX.TraceLineValid = (int)TraceLineFlag.Invalid;
            }
        }
        /// <summary>
        /// 顔追従枠表示設定値変更
        /// </summary>
        private void ChangeFaceFrameSetting()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ChangeFaceFrameSetting()");
            // Only controls named CTRNAME_VIDEO are updated; controls named CTRNAME_EVVIDEO keep
            // their current face frame state.
            foreach (Control control in Controls)
            {
                if (control.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX video = null;
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.Name.Equals(CTRNAME_VIDEO))
                        {
                            video = (IVideoActiveX)control2;

                            // 顔追従枠設定
                            SetFaceFrameProperty(video);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 顔追従枠表示設定値反映
        /// </summary>
        /// <param name="iVideoActiveX">IVideoActiveX</param>
        private void SetFaceFrameProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFaceFrameProperty()");

            // Face frames follow the setting only for a single-screen layout with electronic zoom
            // off and cropping mode -1; any split, zoom or cropping forces them invalid.
            if (_parentimageCount <= (int)SplitCount.SPLITCOUNT_1
                && iVideoActiveX.ElectronicZoom == ElectronicZoomValue.INVALID
                && CroppingComponent.Instance.CroppingMode == -1)
            {
                iVideoActiveX.FaceFrameValid = _faceFrameValid;
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFaceFrameProperty() FaceFrameValid = " + _faceFrameValid);
            }
            else
            {
                iVideoActiveX.FaceFrameValid = (int)FaceFrameFlag.Invalid;
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFaceFrameProperty() FaceFrameValid = 0(Fixed)");
            }
        }
        /// <summary>
        /// 機能アクティベーション設定値変更
        /// </summary>
        private void ChangeEvModeSetting()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ChangeEvModeSetting()");
            // Like the face-frame walker, this reaches only CTRNAME_VIDEO controls, so
            // CTRNAME_EVVIDEO controls keep their rendering mode.
            foreach (Control control in Controls)
            {
                if (control.Name.Equals(CTRNAME_PANEL))
                {
                    IVideoActiveX video = null;
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.Name.Equals(CTRNAME_VIDEO))
                        {
                            video = (IVideoActiveX)control2;

                            // 設定
                            SetEvModeProperty(video);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 機能アクティベーション設定値反映
        /// </summary>
        /// <param name="iVideoActiveX">IVideoActiveX</param>
        private void SetEvModeProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetEvModeProperty()");

            // Uses the same EV-mode condition as SetAvmdProperty, but with no ETC branch every
            // other case sets Original, even where SetAvmdProperty would choose ETC mode.
            if (_evModeValid == 1 && _parentimageCount <= _evModeScreenNumber
                && iVideoActiveX.Sequence == false)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetAvmdProperty() EVMode Start");
                iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.EvMode;
            }
            else
            {
                iVideoActiveX.VMREnable = (int)IVideoActiveX.VMRMode.Original;
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetEvModeProperty() VMREnable=" + iVideoActiveX.VMREnable);
        }
        /// <summary>
        /// リサイズ発生時に、IVideoActiveXに設定している顔枠を削除する。
        /// </summary>
        /// <returns>結果</returns>
        private bool DeleteFaceFrameForResize()
        {
            // Only the video at the selected position has its face frames removed.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video == null)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "DeleteFaceFrameForResize() GetIVideoActiveX ERROR");
                return false;
            }

            // Walks _colShapeNumber backwards so each RemoveAt drops the last remaining entry and
            // leaves unvisited indices unchanged; e.g. with three shapes it deletes index 2, then
            // 1, then 0.
            for (int i = _colShapeNumber.Count - 1; i >= 0; i--)
            {
                // A nonzero return from DeleteFaceFrame stops at once with false; shapes already
                // deleted are gone from the collection, while the failed one and those at lower
                // indices stay.
                if (video.DeleteFaceFrame(_colShapeNumber[i]) != 0)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "DeleteFaceFrameForResize() DeleteFaceFrame ERROR");
                    return false;
                }
                _colShapeNumber.RemoveAt(i);

            }
            return true;
        }

        /// <summary>
        /// 顔追従用変数の初期化
        /// </summary>
        public void FaceDetectInitialize()
        {
            //顔選択形状番号
            _faceSelectFrameNumber = ConstantManager.Instance.GetAsInt("FaceSelectFrameNumber");
            // A frame number outside FRAME_00 to FRAME_07 from the constants falls back to 7.
            if (_faceSelectFrameNumber < (int)ButtonValueFaceTrackFrame.FRAME_00 ||
                _faceSelectFrameNumber > (int)ButtonValueFaceTrackFrame.FRAME_07)
            {
                _faceSelectFrameNumber = 7;
            }

            //顔追従インターバル
            _faceTrackInterval = ConstantManager.Instance.GetAsInt("FaceTrackInterval");
            // An interval outside 200 to 1000 falls back to 200; e.g. both 150 and 1500 become
            // 200.
            if (_faceTrackInterval < 200 || _faceTrackInterval > 1000)
            {
                _faceTrackInterval = 200;
            }

            //顔追従時間
            _faceTrackDuration = ConstantManager.Instance.GetAsInt("FaceTrackDuration");
            // A duration below 1000 or above MAX_FACE_TRACK_DURATION falls back to
            // DEFAULT_FACE_TRACK_DURATION.
            if (_faceTrackDuration < 1000 || _faceTrackDuration > MAX_FACE_TRACK_DURATION)
            {
                _faceTrackDuration = DEFAULT_FACE_TRACK_DURATION;
            }

            //顔画像位置下限値
            string lower = ConstantManager.Instance.GetAsString("FaceImageThreshold");
            _faceImageThreshold = (float)Convert.ToDouble(lower, CultureInfo.InvariantCulture);
            if (_faceImageThreshold < 0 || _faceImageThreshold > 3)
            {
                _faceImageThreshold = 0;
            }

            // New collections replace any earlier ones, so calling this again discards tracked
            // results and the list of drawn shape numbers; DeleteFaceFrameForResize needs
            // _colShapeNumber to have been created here.
            _colDetectResult = new Collection<DetectResultAsm>();
            _colShapeNumber = new Collection<int>();
            _colTrackResult = new Collection<DetectResultAsm>();
            // The tracking timer gets its tick handler but is left stopped, and the stopwatch is
            // reset, so tracking starts only when other code starts them.
            _timerFaceTrack = new System.Windows.Forms.Timer();
            _timerFaceTrack.Tick += new EventHandler(tmrFaceTrack_Tick);
            _timerFaceTrack.Stop();
            _stopWatch = new Stopwatch();
            _stopWatch.Reset();
        }

        /// <summary>
        /// 視認性向上初期化
        /// </summary>
        public void VisibilityEnhancementInitialize()
        {
            // Creates a one-second timer left stopped, then a new EnhancementInfo with fresh snow,
            // DTCC and frame-sync parameter objects; calling again replaces both.
            _timerVisibilityEnhancement = new System.Windows.Forms.Timer();
            _timerVisibilityEnhancement.Tick += new EventHandler(_timerVisibilityEnhancement_Tick);
            _timerVisibilityEnhancement.Interval = 1000;
            _timerVisibilityEnhancement.Stop();

            _enhancementInfo = new EnhancementInfo();

            _enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            _enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            _enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();
        }

        /// <summary>
        /// Timer:4PTZ枠描画用
        /// </summary>
        public void Draw4PtzFrameTimerInitialize()
        {
            // The null check lets this be called repeatedly: later calls keep the existing timer
            // instead of attaching another tick handler.
            if (this._draw4PtzFrameTimer == null)
            {
                this._draw4PtzFrameTimer = new System.Windows.Forms.Timer();
                this._draw4PtzFrameTimer.Tick += new EventHandler(_draw4PtzFrameTimer_Tick);
                this._draw4PtzFrameTimer.Interval = INFOBAR_RENEWCOUNT;
                this._draw4PtzFrameTimer.Stop();
            }
        }

        #region マーカー表示
        /// <summary>
        /// マーカーを表示する
        /// </summary>
        /// <param name="areaNo">エリア位置</param>
        private void MarkerOnStart(int areaNo)
        {
            // Stopping the off timer first keeps a turn-off scheduled by an earlier MarkerOnEnd
            // from hiding the marker about to be shown.
            tmrMarkerOff.Stop();

            // The marker is shown only when the current screen count does not exceed
            // _markerModeArea, the video is auto-tracking and electronic zoom is off.
            if (_imageCount <= _markerModeArea)
            {
                IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    //自動追尾中のみ
                    if (video.AutoTrackSetting == (int)AutoTrackSetting.AUTOTRACK_ON)
                    {
                        //バーチャルズーム中は下記の機能は無効
                        if (video.ElectronicZoom == ElectronicZoomValue.INVALID)
                        {

                            // Each supported split count has its own marker size; any other count,
                            // e.g. 8, throws after the other checks have passed.
                            switch (_imageCount)
                            {
                                case (int)SplitCount.SPLITCOUNT_1:
                                    video.MarkerSize = _markerSize1;
                                    break;
                                case (int)SplitCount.SPLITCOUNT_4:
                                    video.MarkerSize = _markerSize4;
                                    break;
                                case (int)SplitCount.SPLITCOUNT_6:
                                    video.MarkerSize = _markerSize6;
                                    break;
                                case (int)SplitCount.SPLITCOUNT_9:
                                    video.MarkerSize = _markerSize9;
                                    break;
                                case (int)SplitCount.SPLITCOUNT_16:
                                    video.MarkerSize = _markerSize16;
                                    break;
                                default:
                                    throw new Exception("MarkerOnStart 画数エラー発生");
                            }
                            video.MarkerMode = (int)IVideoActiveX.VMRMarkerValue.On;
                            // Remembered so that MarkerOnEnd acts on this same area even if the
                            // selection changes in between.
                            _markerOffAreaNo = areaNo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マーカーOFF処理
        /// </summary>
        private void MarkerOnEnd()
        {
            tmrMarkerOff.Stop();
            // The marker is not hidden here; starting tmrMarkerOff defers that, and the timer is
            // started only when the video at the remembered area still shows the marker.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(_markerOffAreaNo);
            if (video != null)
            {
                if (video.MarkerMode == (int)IVideoActiveX.VMRMarkerValue.On)
                {
                    tmrMarkerOff.Start();
                }
            }
        }
        #endregion


        /// <summary>
        /// XMLファイルキー存在チェックメソッド
        /// 補助)位置/サイズ確認"int型"
        /// </summary>
        /// <param name="xmlKeyName">queryを得るキー</param>
        /// <returns>該当データ有(true)/無(false)</returns>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // Returns true only when the key exists and its string value parses as an int; e.g.
            // "120" gives true, while "12.5", an empty value or a missing key give false.
            bool retBool = ConstantManager.Instance.CheckKey(xmlKeyName);

            if (retBool)
            {
                int val = 0;
                var getVal = ConstantManager.Instance.GetAsString(xmlKeyName);

                if (int.TryParse(getVal, out val))
                {
                    retBool = true;
                }
                else
                {
                    retBool = false;
                }
            }
            else
            {
                retBool = false;
            }
            return retBool;
        }
    }
}
