/*
 * Switches the live monitor between its normal and alarm states, looks up equipment and camera
 * details, and forwards network and hardware errors to connected clients. ChageMonitaState stores
 * the new state in _monitaStateType, sets which menu items are visible, and in alarm state picks a
 * layout for uiaImageArea from the configured auto-live screen count. Each equipment and camera
 * lookup first asks PermissionController about a command and reads the database only if that query
 * reports Success. The group-change helpers copy one group entry into an image slot, test a
 * display position against the current _LiveMonitorIPIdx layout, and split a comma-separated live
 * parameter. The two error handlers build a notification object on the calling thread, then send
 * it to every entry of ServerImpl.Clients on a new thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using System.Reflection.Emit;
using System.Threading;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// モニタリング状態切替
        /// </summary>
        /// <param name="monitaStateType">モニタ状態タイプ</param>
        private void ChageMonitaState(MonitaStateType monitaStateType)
        {
            // Logs entry with a fixed trace tag and method name, so each state change appears in
            // the trace log.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.ChageMonitaState()");
            
            // The field is written before any menu or layout work, so it already holds the new
            // state if the alarm branch later throws on an unknown screen count.
            _monitaStateType = monitaStateType;

            switch (_monitaStateType)
            {
                // The three non-alarm states share one setup: all normal menus are shown and only
                // the alarm-cancel item is hidden. Any state not named in this switch changes
                // nothing but the stored field.
                case MonitaStateType.NothingState:
                case MonitaStateType.GroupState:
                case MonitaStateType.SequenceState:
                    mnuGroupChangToolStripMenuItem.Visible = true;
                    mnuSequenceChangToolStripMenuItem.Visible = true;
                    mnuSequenceStartStopToolStripMenuItem.Visible = true;
                    mnuInfomationToolStripMenuItem.Visible = true;
                    mnuInfomationGroupToolStripMenuItem.Visible = true;
                    mnuInfomationCameraToolStripMenuItem.Visible = true;
                    mnuAlarmModeCancelToolStripMenuItem.Visible = false;
                    mnuAllScreenClearToolStripMenuItem.Visible = true;
                    mnuAvmdInfo.Visible = true;

                    // Leaving alarm state goes through this branch, which turns alarm mode off in
                    // the image area.
                    uiaImageArea.AlarmMode = false;

                    // Only NothingState resets the selection to position 0 and the single-screen
                    // layout. Group and sequence states keep whatever layout the image area
                    // already has.
                    if (_monitaStateType == MonitaStateType.NothingState)
                    {
                        uiaImageArea.SelectPositon = 0;
                        uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                    }

                    break;

                // Alarm state reverses the menu set: the normal menus are hidden, only alarm
                // cancel stays visible, and the image area is cleared before the alarm layout is
                // applied.
                case MonitaStateType.AlarmState:

                    mnuGroupChangToolStripMenuItem.Visible = false;
                    mnuSequenceChangToolStripMenuItem.Visible = false;
                    mnuSequenceStartStopToolStripMenuItem.Visible = false;
                    mnuInfomationToolStripMenuItem.Visible = false;
                    mnuInfomationGroupToolStripMenuItem.Visible = false;
                    mnuInfomationCameraToolStripMenuItem.Visible = false;
                    mnuAlarmModeCancelToolStripMenuItem.Visible = true;
                    mnuAllScreenClearToolStripMenuItem.Visible = false;
                    mnuAvmdInfo.Visible = false;

                    uiaImageArea.Clear();

                    // The camera information item is ticked even though it is hidden in this
                    // state, so it is already checked when normal state shows the menus again.
                    mnuInfomationCameraToolStripMenuItem.Checked = true;

                    uiaImageArea.AlarmMode = true;
                    uiaImageArea.SelectPositon = 0;
                    // The alarm layout comes from the auto-live screen count setting. That value
                    // is either a plain count below 100 or a code of 100 or more whose hundreds
                    // digit is the screen count.
                    int iLiveAlarmScreenCnt = _systemSettingModel.AutoLiveScreenCount;
                    int iLiveAlarmScreenCntTemp = 0;

                    // The count used for the limit check is found here. Both 103 and 203 count as
                    // 3; other codes of 100 or more use the hundreds digit, so 402 counts as 4;
                    // plain values such as 9 are used as they are.
                    if ((iLiveAlarmScreenCnt == 103) || (iLiveAlarmScreenCnt == 203))
                    {
                        iLiveAlarmScreenCntTemp = 3;
                    }
                    else if (iLiveAlarmScreenCnt >= 100)
                    {
                        iLiveAlarmScreenCntTemp = iLiveAlarmScreenCnt / 100;
                    }
                    else
                    {
                        iLiveAlarmScreenCntTemp = iLiveAlarmScreenCnt;
                    }

                    // If the machine's maximum screen number is smaller than that count, the whole
                    // code is replaced by the maximum itself. For example, 402 with a maximum of 1
                    // becomes 1 and gives OneMode. Otherwise 103 is rewritten to 301 and 104 to
                    // 302, and every other code is kept.
                    if (_liveMaxScreenNumber < iLiveAlarmScreenCntTemp) iLiveAlarmScreenCnt = _liveMaxScreenNumber;
                    else
                    {
                        if (iLiveAlarmScreenCnt == 103)
                        {
                            iLiveAlarmScreenCnt = 301;
                        }
                        else if (iLiveAlarmScreenCnt == 104)
                        {
                            iLiveAlarmScreenCnt = 302;
                        }
                        
                    }
                    // Plain counts 2 and 3, whether set directly or produced by the maximum above,
                    // become their first layout variants. For example, a maximum of 3 turns into
                    // 301 and gives ThreeAMode.
                    if (iLiveAlarmScreenCnt == 2)
                    {
                        iLiveAlarmScreenCnt = 201;
                    }
                    else if (iLiveAlarmScreenCnt == 3)
                    {
                        iLiveAlarmScreenCnt = 301;
                    }

                    // The final code selects the AreaModeType. Any value without a case reaches
                    // default and throws, after the menus and the cleared image area have already
                    // been switched to alarm state.
                    switch (iLiveAlarmScreenCnt)
                    {
                        case 1:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                        case 201:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwoAMode;
                            break;
                        case 202:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwoBMode;
                            break;
                        case 301:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                            break;
                        case 302:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                            break;
                        case 303:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeCMode;
                            break;
                        case 4:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourMode;
                            break;
                        case 401:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                            break;
                        case 402:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
                            break;
                        case 403:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
                            break;
                        case 404:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
                            break;
                        case 405:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourEMode;
                            break;
                        case 406:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourMMode;
                            break;
                        case 5:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FiveMode;
                            break;
                        case 6:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixMode;
                            break;
                        case 601:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixAMode;
                            break;
                        case 602:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        case 603:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixCMode;
                            break;
                        case 7:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SevenMode;
                            break;
                        case 701:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SevenAMode;
                            break;
                        case 9:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                            break;
                        case 999:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case 10:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TenMode;
                            break;
                        case 13:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                            break;
                        case 16:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        // For 25, and for 49 below, the layout depends on _LiveMonitorIPIdx. An
                        // index outside 1 to 3 falls through default into case 0.
                        case 25://9AREA SET modeに依存する
                            switch (_LiveMonitorIPIdx)
                            {
                                default:
                                case 0://6:6:4/6:6:3
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                                    break;
                                case 1://6:6:x+x
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixAMode;
                                    break;
                                case 2://6:6+x+x
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixBMode;
                                    break;
                                case 3://4+4+x+x
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                    break;
                            }
                            break;
                        // 36 and 64 use one fixed layout each, whatever the index.
                        case 36://9AREA SET---多表示はmode非依存
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case 49://16AREA SET modeに依存する
                            switch (_LiveMonitorIPIdx)
                            {
                                default:
                                case 0://12:12:10/12:12:9
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                    break;
                                case 1://12:12:x+x (6:6:X+X/4:4+4:x+x)//この場合は12:12:4:4:x+xになります
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwelveAMode;
                                    break;
                                case 2://12+x+x (6+x+x+X)
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwelveBMode;
                                    break;
                                case 3:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                                    break;
                            }
                            break;
                        case 64://16AREA SET---多表示はmode非依存
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        default:
                            throw new Exception("ライブ自動切替時同時表示画数が不正です");
                    }

                    break;
            }
        }

        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        private static int GetEquipmentType( int equipmentId )
        {
            // Equipment lookups require the equipment-info command to come back with Success. A
            // null result or any other status skips the database read.
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipmentInfo = null;
                
                // An id of 0 short-circuits, so the database is not queried for it. A return value
                // of 0 from GetEquipmentInfo is the only case treated as a successful read.
                if ( equipmentId != 0 &&
                    0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentInfo))
                {
                    return equipmentInfo.EquipmentType;
                }
            }
           
            // -1 covers a denied command, an id of 0 and a failed read, so callers can tell any of
            // these apart from a real type.
            return -1;
        }

        /// <summary>
        /// 装置名を取得します
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <returns>装置名</returns>
        private string GetEquipmentName(int equipmentId)
        {
            // Logs entry with a fixed trace tag and method name.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.GetEquipmentName()");
            CommandInfo commandInfo;
            // Same permission gate as the type lookup, but there is no guard for an id of 0 here,
            // so that id is passed to the database as it is.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipmentInfo = null;

                // The name is returned only when the read returns 0. Otherwise control falls
                // through to the empty-string result.
                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentInfo))
                {
                    return equipmentInfo.EquipmentName;
                }
            }
            // An empty string stands for a denied command or a failed read, so callers cannot tell
            // it apart from a stored empty name.
            return "";
        }

        /// <summary>
        /// カメラ装置名を取得します
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>装置名</returns>
        private string GetCameraName(int cameraId)
        {
            // Logs entry with a fixed trace tag and method name.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.GetCameraName()");
            CommandInfo commandInfo;
            // Camera lookups are gated by the camera-info command rather than the equipment one.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraInfo = null;

                // A camera id of 0 skips the database. Together with a denied command or a nonzero
                // read result, it leads to the empty-string return.
                if (cameraId != 0 && 
                    0 == ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraInfo))
                {
                    return cameraInfo.CameraName;
                }
            }
            return "";
        }

        /// <summary>
        /// カメラチャンネルを取得します
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラチャンネル</returns>
        private int GetCameraCh(int cameraId)
        {
            // Logs entry with a fixed trace tag and method name.
            APLog.Print("TRACE", APLog.LogLevel.Info, "LiveMainFormIP.GetCameraCh()");
            CommandInfo commandInfo;
            // Same camera-info gate and id-0 guard as the camera name lookup.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraInfo = null;

                if (cameraId != 0 && 
                    0 == ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraInfo))
                {
                    return cameraInfo.ChannelId;
                }
            }
            // 0 is returned for a denied command, an id of 0 or a failed read, so a real channel 0
            // looks the same as a failure to the caller.
            return 0;
        }

        /// <summary>
        /// 検索対象特定人物情報一括取得サーバーが設定されているか確認
        /// </summary>
        /// <returns></returns>
        private bool CheckParticularPersonServer()
        {
            // Stays false unless a matching server is found, including when the equipment list
            // cannot be read.
            bool bflg = false;

            //まずEquipmentList一覧を取得
            Collection<EquipmentModel> equipmentModels = new Collection<EquipmentModel>();

            // The whole equipment list is read once. A nonzero return from GetEquipmentList leaves
            // the flag false.
            if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModels))
            {
                foreach (EquipmentModel equipmentModel in equipmentModels)
                {
                    // Logs each equipment type at debug level while scanning.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.Debug, "AT-V: EquipmentModel.EquipmentType is " + equipmentModel.EquipmentType);

                    //EQUIPMENTが顔照合の時
                    if (equipmentModel.EquipmentType == (int)Common.EquipmentType.FaceMatchingServer)
                    {
                        //INFOを取得して、EQPMENTのIDを送信
                        FMServerInfoModel fmServerInfoModel = new FMServerInfoModel();

                        // Only equipment of the face matching server type reaches this node-list
                        // read for its own id. The result below rests only on
                        // ParticularPersonServerInfo in the model filled here.
                        ASDBRemoteObjectManager.Instance.ASDB.GetFMServerNodeList(equipmentModel.EquipmentId, ref fmServerInfoModel);

                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.Debug, "AT-V: fmServerInfoModel.ParticularPersonServerInfo is " + fmServerInfoModel.ParticularPersonServerInfo);
                        //一台もなければ非表示
                        if (fmServerInfoModel.ParticularPersonServerInfo != 0)
                        {
                            // The first face matching server with a nonzero value ends the scan
                            // with true. If none has one, the result stays false.
                            bflg = true;
                            break;
                        }

                    }
                }
            }
            return bflg;
        }

        #region グループ変更関連
        /// <summary>
        /// Copies entry orgIdx of the group item's parallel arrays into slot cpyIdx of imageInfo,
        /// marking the slot as a live command. Both indexes must be in range for every array read.
        /// The icon type is looked up only for a nonzero equipment id; an id of 0 gets an empty
        /// icon type.
        /// </summary>
        void imageInfoSet(ref ImageAreaUC.ImageInfo[] imageInfo, int cpyIdx, ref GroupListMenuItem groupListItem, int orgIdx)
        {
            imageInfo[cpyIdx].equipmentID = groupListItem.EquipmentId[orgIdx];
            imageInfo[cpyIdx].equipmentName = groupListItem.EquipmentName[orgIdx];
            imageInfo[cpyIdx].equipmentType = groupListItem.EquipmentType[orgIdx];
            imageInfo[cpyIdx].cameraID = groupListItem.CameraId[orgIdx];
            imageInfo[cpyIdx].cameraCH = groupListItem.CameraCh[orgIdx];
            imageInfo[cpyIdx].cameraName = groupListItem.CameraName[orgIdx];
            imageInfo[cpyIdx].type = COMMAND_TYPE_LIVE;
            if (groupListItem.EquipmentId[orgIdx] != 0)
            {
                imageInfo[cpyIdx].iconType = EquipmentManager.Instance.GetInfo(groupListItem.EquipmentId[orgIdx], "IconType");
            }
            else
            {
                imageInfo[cpyIdx].iconType = "";
            }

        }
        /// <summary>
        /// Returns true when display position dispScrNo is one of the positions listed for the
        /// current _LiveMonitorIPIdx and screen count. In each list, runs of consecutive positions
        /// repeat every 8. For example, index 0 with count 25 or 36 accepts 0-2, 8-10 and 16-18,
        /// and index 2 with count 36 accepts 41 but not 8. Counts or indexes not handled here
        /// return false.
        /// </summary>
        bool judgeDispScrNo(int enableScreenNumber, int dispScrNo)
        {
            bool bNoSel = false;
            switch (_LiveMonitorIPIdx)
            {
                // Under index 0, every listed small count accepts any position. 8, 11, 12, 14 and
                // 15 are not listed for this index, so they return false.
                case 0:
                    switch (enableScreenNumber)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 13:
                        case 16:
                            // Small counts under index 0 never look at dispScrNo.
                            bNoSel = true;
                            break;
                        case 25:
                        case 36:
                            // Index 0 uses a top-left block: three positions per row for 25 and
                            // 36.
                            if ((dispScrNo == 0) || (dispScrNo == 1) || (dispScrNo == 2) ||
                                (dispScrNo == 8) || (dispScrNo == 9) || (dispScrNo == 10) ||
                                (dispScrNo == 16) || (dispScrNo == 17) || (dispScrNo == 18))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 49:
                        case 64:
                            // For 49 and 64 under index 0, the block is four positions per row,
                            // covering 0-3, 8-11, 16-19 and 24-27.
                            if ((dispScrNo == 0) || (dispScrNo == 1) || (dispScrNo == 2) || (dispScrNo == 3) ||
                                (dispScrNo == 8) || (dispScrNo == 9) || (dispScrNo == 10) || (dispScrNo == 11) ||
                                (dispScrNo == 16) || (dispScrNo == 17) || (dispScrNo == 18) || (dispScrNo == 19) ||
                                (dispScrNo == 24) || (dispScrNo == 25) || (dispScrNo == 26) || (dispScrNo == 27))
                            {
                                bNoSel = true;
                            }
                            break;
                    }
                    break;
                // Under index 1, counts 1 to 16 match a case but break without setting the flag,
                // so they return false whatever the position.
                case 1:
                    switch (enableScreenNumber)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            break;
                        case 25:
                            // Index 1 with count 25 accepts two positions per row, 3-4, 11-12 and
                            // 19-20. Count 36 widens this to three, adding 5, 13 and 21.
                            if ((dispScrNo == 3) || (dispScrNo == 4) || (dispScrNo == 11) ||
                                (dispScrNo == 12) || (dispScrNo == 19) || (dispScrNo == 20))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 36:
                            if ((dispScrNo == 3) || (dispScrNo == 4) || (dispScrNo == 5) ||
                                (dispScrNo == 11) || (dispScrNo == 12) || (dispScrNo == 13) ||
                                (dispScrNo == 19) || (dispScrNo == 20) || (dispScrNo == 21))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 49:
                            if ((dispScrNo == 4) || (dispScrNo == 5) || (dispScrNo == 6) ||
                                (dispScrNo == 12) || (dispScrNo == 13) || (dispScrNo == SD_REC_ON_STATE_FLAG) ||
                                (dispScrNo == 20) || (dispScrNo == 21) || (dispScrNo == 22) ||
                                (dispScrNo == 28) || (dispScrNo == 29) || (dispScrNo == 30))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 64:
                            if ((dispScrNo == 4) || (dispScrNo == 5) || (dispScrNo == 6) || (dispScrNo == 7) ||
                                (dispScrNo == 12) || (dispScrNo == 13) || (dispScrNo == SD_REC_ON_STATE_FLAG) || (dispScrNo == 15) ||
                                (dispScrNo == 20) || (dispScrNo == 21) || (dispScrNo == 22) || (dispScrNo == 23) ||
                                (dispScrNo == 28) || (dispScrNo == 29) || (dispScrNo == 30) || (dispScrNo == 31))
                            {
                                bNoSel = true;
                            }
                            break;
                    }
                    break;
                // Index 2 places its positions lower in the numbering. Count 25 accepts 24-26 and
                // 32-34, and count 36 adds 40-42.
                case 2:
                    switch (enableScreenNumber)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            break;
                        case 25:
                            if ((dispScrNo == 24) || (dispScrNo == 25) || (dispScrNo == 26) ||
                                (dispScrNo == 32) || (dispScrNo == 33) || (dispScrNo == 34))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 36:
                            if ((dispScrNo == 24) || (dispScrNo == 25) || (dispScrNo == 26) ||
                                (dispScrNo == 32) || (dispScrNo == 33) || (dispScrNo == 34) ||
                                (dispScrNo == 40) || (dispScrNo == 41) || (dispScrNo == 42))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 49:
                            // For 49 under index 2, three rows starting at 32, 40 and 48 are
                            // accepted, four positions each. Count 64 adds the row 56-59.
                            if ((dispScrNo == 32) || (dispScrNo == 33) || (dispScrNo == 34) || (dispScrNo == 35) ||
                                (dispScrNo == 40) || (dispScrNo == 41) || (dispScrNo == 42) || (dispScrNo == 43) ||
                                (dispScrNo == 48) || (dispScrNo == 49) || (dispScrNo == 50) || (dispScrNo == 51))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 64:
                            if ((dispScrNo == 32) || (dispScrNo == 33) || (dispScrNo == 34) || (dispScrNo == 35) ||
                                (dispScrNo == 40) || (dispScrNo == 41) || (dispScrNo == 42) || (dispScrNo == 43) ||
                                (dispScrNo == 48) || (dispScrNo == 49) || (dispScrNo == 50) || (dispScrNo == 51) ||
                                (dispScrNo == 56) || (dispScrNo == 57) || (dispScrNo == 58) || (dispScrNo == 59))
                            {
                                bNoSel = true;
                            }
                            break;
                    }
                    break;
                // Index 3 accepts the fewest positions for 25: only 27, 28, 35 and 36.
                case 3:
                    switch (enableScreenNumber)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            break;
                        case 25:
                            if ((dispScrNo == 27) || (dispScrNo == 28) || (dispScrNo == 35) || (dispScrNo == 36))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 36:
                            if ((dispScrNo == 27) || (dispScrNo == 28) || (dispScrNo == 29) ||
                                (dispScrNo == 35) || (dispScrNo == 36) || (dispScrNo == 37) ||
                                (dispScrNo == 43) || (dispScrNo == 44) || (dispScrNo == 45))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 49:
                            // For 49 under index 3, three positions per row starting at 36, 44 and
                            // 52 are accepted. Count 64 widens each row to four and adds 60-63.
                            if ((dispScrNo == 36) || (dispScrNo == 37) || (dispScrNo == 38) ||
                                (dispScrNo == 44) || (dispScrNo == 45) || (dispScrNo == 46) ||
                                (dispScrNo == 52) || (dispScrNo == 53) || (dispScrNo == 54))
                            {
                                bNoSel = true;
                            }
                            break;
                        case 64:
                            if ((dispScrNo == 36) || (dispScrNo == 37) || (dispScrNo == 38) || (dispScrNo == 39) ||
                                (dispScrNo == 44) || (dispScrNo == 45) || (dispScrNo == 46) || (dispScrNo == 47) ||
                                (dispScrNo == 52) || (dispScrNo == 53) || (dispScrNo == 54) || (dispScrNo == 55) ||
                                (dispScrNo == 60) || (dispScrNo == 61) || (dispScrNo == 62) || (dispScrNo == 63))
                            {
                                bNoSel = true;
                            }
                            break;
                    }
                    break;
                // Any other index accepts no position, so the method returns false.
                default:
                    break;
            }
            return bNoSel;
        }
        /// <summary>
        /// Splits "areaMode,dispScrNo,equipmentID,cameraID,message" into the ref arguments. A field
        /// is assigned only once the comma after it is found, so missing fields keep the caller's
        /// values. For example, "3,5,12" sets areaMode and dispScrNo but leaves equipmentID
        /// unchanged. The message is everything after the fourth comma, so "3,5,12,7,a,b" gives the
        /// message "a,b". Non-numeric fields make int.Parse throw.
        /// </summary>
        void deployLiveParam(string orgParam, ref ImageAreaUC.AreaModeType areaMode, ref int dispScrNo, ref int equipmentID, ref int cameraID, ref string message)
        {
            //AreaMode,dispScrNo,equipmentID,cameraID,message
            int posBase = 0;
            // posBase marks the start of the current field and posNow the comma that ends it. Each
            // step moves posBase past that comma.
            int posNow = 0;
            posNow = orgParam.IndexOf(",", posBase);
            if (posNow != -1)
            {
                // The first field is cast straight to AreaModeType, so any integer is accepted,
                // including one with no named member.
                areaMode = (ImageAreaUC.AreaModeType)int.Parse(orgParam.Substring(posBase, posNow - posBase));
                posBase = posNow + 1;
                posNow = orgParam.IndexOf(",", posBase);
                if (posNow != -1)
                {
                    dispScrNo = int.Parse(orgParam.Substring(posBase, posNow - posBase));
                    posBase = posNow + 1;
                    posNow = orgParam.IndexOf(",", posBase);
                    if (posNow != -1)
                    {
                        equipmentID = int.Parse(orgParam.Substring(posBase, posNow - posBase));
                        posBase = posNow + 1;
                        posNow = orgParam.IndexOf(",", posBase);
                        if (posNow != -1)
                        {
                            cameraID = int.Parse(orgParam.Substring(posBase, posNow - posBase));
                            posBase = posNow + 1;
                            // The message is taken without searching for another comma, so it may
                            // be empty or contain commas.
                            message = orgParam.Substring(posBase);
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// ネットワークエラーNTYイベントハンドラ
        /// </summary>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Equipment whose IconType string equals "ASR500" has all its image areas cleared on
            // power off, disconnection, stopped live recording or timeout. Other equipment keeps
            // its images.
            if (EquipmentManager.Instance.GetInfo(e.EquipmentId, "IconType") == "ASR500")
            {
                if (e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorPowerOff ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorDisconnected ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorStopLiveVideoRecord ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorTimeout)
                {
                    uiaImageArea.ClearImageAllArea(e.EquipmentId);
                }
            }
            // For any equipment, a queue overflow, a disconnection or a stopped live recording
            // turns off moving the selection frame. A disconnection and a stopped recording can
            // therefore trigger both the clear above and this change.
            if (e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorQueueOverflow ||
                e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorDisconnected ||
                e.NetworkErrorInfo == NetworkErrorStatus.NetworkErrorStopLiveVideoRecord)
            {
                uiaImageArea.SelectFrameMove = false;
            }
            // The event is copied into a client data object on the calling thread, so the sending
            // thread uses only this copy. The error time is split into GMT, time zone and summer
            // time fields, and the error status is stored as an int.
            ClNetworkErrorNtyData clData = new ClNetworkErrorNtyData();
            clData.equipmentID             =  e.EquipmentId     ;
            clData.cameraId                =  e.CameraId        ;
            clData.messageID               =  e.MessageId       ;
            clData.networkErrorInfo        =  (int)e.NetworkErrorInfo;
            clData.occurTime               =  e.RiseNetworkErrorTime.Gmt;
            clData.timeZone                =  e.RiseNetworkErrorTime.TimeZone;
            clData.summertime              =  e.RiseNetworkErrorTime.Summertime;
            clData.appExeState             =  e.ApplicationExecutionStatus     ;

            // The client calls run on a new thread, so the handler returns without waiting for
            // them.
            Thread tClient = new Thread(delegate()
            {
                APLog.SeqArrowLiveIpToOpe("ClNetworkErrorNty");

                // All clients receive the same data. Only the error type differs: Trouble when
                // _LiveMonitorIdx is 11, Normal otherwise.
                if (_LiveMonitorIdx == 11)
                {
                    foreach (var client in ServerImpl.Clients)
                    {
                        // Each client call is wrapped on its own, so one failing client is logged
                        // and the rest are still notified.
                        try
                        {
                            client.ClNetworkErrorNty(clData, ClNetworkErrorNtyData.NetworkErrorType.Trouble);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClNetworkErrorNty()" + ex.Message);
                        }
                    }
                }
                else
                {
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClNetworkErrorNty(clData, ClNetworkErrorNtyData.NetworkErrorType.Normal);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClNetworkErrorNty()" + ex.Message);
                        }
                    }
                }
            });
            // The thread is started and never joined. It is a foreground thread by default, so it
            // can keep the process running until every call finishes.
            tClient.Start();
        }

        /// <summary>
        /// 通報通知(通報(警告))処理
        /// </summary>
        /// <remarks>
        /// 受信したトラブル原因コードをもとに、引数に指定されたトラブル通知表示機能の一覧新規通知を行います。
        /// </remarks>
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {

            // The notification data is built from the event on the calling thread. The date is
            // split into GMT, time zone and summer time, and the camera state is stored as an int.
            ClHardwareErrorNtyData clData = new ClHardwareErrorNtyData();;

            clData.occurTime = e.Date.Gmt;
            clData.timeZone = e.Date.TimeZone;
            clData.summertime = e.Date.Summertime;
            clData.equipmentID = e.EquipmentId;
            clData.cameraId = e.CameraId;
            clData.messageID = e.Message;
            clData.CameraConState = (int)e.CameraState; 
            // 通知する
            Thread tClient = new Thread(
                delegate()
                {
                    // Logs the notification sequence step on the sending thread before any client
                    // is called.
                    APLog.SeqArrowLiveIpToOpe("ClHardwareErrorNty");
                    // As with network errors, only the type argument varies: Trouble when
                    // _LiveMonitorIdx is 11, Normal for any other value.
                    if (_LiveMonitorIdx == 11)
                    {
                        foreach (var client in ServerImpl.Clients)
                        {
                            // A failure from one client is logged and the loop moves on to the
                            // next client.
                            try
                            {
                                client.ClHardwareErrorNty(clData, ClHardwareErrorNtyData.HardwareErrorType.Trouble);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClHardwareErrorNty()" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        foreach (var client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClHardwareErrorNty(clData, ClHardwareErrorNtyData.HardwareErrorType.Normal);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClHardwareErrorNty()" + ex.Message);
                            }
                        }
                    }
                });
            // The handler returns once the thread has started. Delivery runs on that thread with
            // no completion signal back to the caller.
            tClient.Start();

        }

    }
}
