/*
 * Handles server notifications and requests for the live monitor by driving the form's image area,
 * uiaImageArea. Five of the seven handlers post their work to the UI thread with BeginInvoke.
 * SvPlayMultiNtyEvent and SvJudgeImaegReqEvent run on the thread that calls them. Each handler
 * writes START trace lines, catches its own exceptions and logs only the message. Shared form
 * state decides what each handler does: _LiveMonitorIPIdx gates the multi-screen paths,
 * _LiveMonitorIdx gates face-frame handling, and the image area's SelectFrame gates camera text
 * and the area-change reply. Full-layout area numbers from the server go through the layout
 * conversion helpers before they reach the child layout.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

using Lorvolin.Bus.Asx.FW.DateLib;

using Lorvolin.Bus.Asx.FW.APLogLib;


using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// 通知イベント
        /// SvStopAreaNtyEvent
        /// </summary>
        /// <param name="data">画像停止（領域毎）</param>
        public void SvStopAreaNtyEvent(SvStopAreaNtyData data)
        {
            // This is called here on the notifying thread and again inside the posted delegate, so
            // it runs once on each side of the hand-off.
            APLog.RnoteOverLIVEIP();
            // BeginInvoke queues the work on the form's UI thread and returns at once, so the
            // caller does not wait for the area to stop.
            this.BeginInvoke((Action)(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print(
                    "TRACE",
                    APLog.LogLevel.TRACE,
                    "[WCF] SvStopAreaNtyEvent() "
                    );
                    APLog.Print(
                    "WCF   ←",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " START"
                    );

                    // A null notification skips both the stop and the face-frame removal, and only
                    // the trace lines are written.
                    if (data != null)
                    {
                        // networkErrorInfo arrives as a number and is cast to NetworkErrorStatus.
                        // statusReset is passed through unchanged.
                        this.uiaImageArea.StopArea(data.equipmentId, data.cameraId, (NetworkErrorStatus)data.networkErrorInfo, data.statusReset);
                        // The face frame is removed only when three things hold: the FaceDetection
                        // option is licensed, the user holds the face-operation command category,
                        // and _LiveMonitorIdx is the face mode checked next.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetection) &&
                        PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
                        {
                            if (_LiveMonitorIdx == GuiDefineUtility.LIVE_MONITOR_LIVE_IDX_FACE) //顔認証モード
                            {
                                this.uiaImageArea.DeleteFaceFrame();
                            }
                        }
                    }

                    APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so a failure ends the delegate
                    // quietly.
                    APLog.Print("TRACE",
                      APLog.LogLevel.ERROR,
                      "[WCF] SvStopAreaNtyEvent()" + ex.Message);
                }
            }));

        }

        /// <summary>
        /// 通知イベント
        /// SvPlayMultiNtyEvent
        /// </summary>
        /// <param name="data">多画面連続再生開始</param>
        public void SvPlayMultiNtyEvent(SvPlayMultiNtyData data)
        {
            // Unlike the handlers around it, this method does not post through BeginInvoke. Its
            // body runs on the thread that delivers the notification.
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print(
                    "TRACE",
                    APLog.LogLevel.TRACE,
                    "[WCF] SvPlayMultiNtyEvent() "
                    );
                APLog.Print(
                    "WCF   ←",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " START"
                    );

                // Outside the multi-screen index every area is stopped and no layout is built.
                if (_LiveMonitorIPIdx != GuiDefineUtility.LIVE_MONITOR_LIVEIP_MULTI_IDX)  //多画面視以外
                {
                    this.uiaImageArea.StopAllArea();
                    return;
                }

                //// 多画面分割数を受信値から変換
                ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;
                // parentImageCnt holds the normalised full-layout screen count. childLayoutCount
                // is the number of image slots the child layout gets, and it stays 0 unless a case
                // below sets it.
                int parentImageCnt = 0;
                int childLayoutCount = 0;
                // A negative screenCount leaves childLayoutCount at 0, so the method returns
                // before touching the display. A null data throws here and ends in the catch.
                if (data.screenCount >= 0)
                {
                    parentImageCnt = data.screenCount;
                    // The area mode is derived from the raw received count. Only after that does
                    // GetScreenCount replace parentImageCnt with the count used by the switch.
                    areaMode = ScreenCntToAreaMode(parentImageCnt);
                    parentImageCnt = GetScreenCount(parentImageCnt);

                    // This maps the full count to a child slot count for each monitor index. Under
                    // the multi-screen index, 25 and 36 give 9, 49 and 64 give 16, and any other
                    // count, such as 16, keeps its own value.
                    switch (_LiveMonitorIPIdx)
                    {
                        //---------------------------------------
                        // ライブ視・多画面視
                        //---------------------------------------
                        case GuiDefineUtility.LIVE_MONITOR_LIVEIP_MULTI_IDX:
                            // In the lower branch only 25 is reduced. Every other count up to 25
                            // passes through as its own slot count.
                            if (parentImageCnt <= 25)
                            {
                                switch (parentImageCnt)
                                {
                                    case 25:
                                        childLayoutCount = 9;
                                        break;
                                    default:
                                        childLayoutCount = parentImageCnt;
                                        break;
                                }
                            }
                            else
                            {
                                switch (parentImageCnt)
                                {
                                    case 36:
                                        childLayoutCount = 9;
                                        break;
                                    case 49:
                                        childLayoutCount = 16;
                                        break;
                                    case 64:
                                        childLayoutCount = 16;
                                        break;
                                    default:
                                        childLayoutCount = parentImageCnt;
                                        break;
                                }
                            }
                            break;
                        // Under indexes 1 and 2 only the listed sizes produce a slot count: 25→6,
                        // 36→9, 49→12, 64→16. Any other size leaves childLayoutCount at 0 and the
                        // method returns.
                        case 1:
                        case 2:
                            if (parentImageCnt <= 25)
                            {
                                switch (parentImageCnt)
                                {
                                    case 25:
                                        childLayoutCount = 6;
                                        break;
                                }
                            }
                            else
                            {
                                switch (parentImageCnt)
                                {
                                    case 36:
                                        childLayoutCount = 9;
                                        break;
                                    case 49:
                                        childLayoutCount = 12;
                                        break;
                                    case 64:
                                        childLayoutCount = 16;
                                        break;
                                }
                            }
                            break;
                        // Under index 3 the table is 25→4, 36→9, 49→9, 64→16. Other sizes again
                        // leave 0.
                        case 3:
                            if (parentImageCnt <= 25)
                            {
                                switch (parentImageCnt)
                                {
                                    case 25:
                                        childLayoutCount = 4;
                                        break;
                                }
                            }
                            else
                            {
                                switch (parentImageCnt)
                                {
                                    case 36:
                                        childLayoutCount = 9;
                                        break;
                                    case 49:
                                        childLayoutCount = 9;
                                        break;
                                    case 64:
                                        childLayoutCount = 16;
                                        break;
                                }
                            }
                            break;
                    }
                }

                // Zero slots means nothing to play. The image list, the selection frame and the
                // play time are all left untouched.
                if (childLayoutCount == 0)
                {
                    return;
                }

                // 画像バッファ情報設定
                ImageAreaUC.ImageInfo[] playImageList = new ImageAreaUC.ImageInfo[childLayoutCount];
                // addIdx counts the full-layout areas taken into the child layout. It advances
                // once per kept area, whichever slot the data is written to.
                int addIdx = 0;

                ImageAreaUC.AreaModeType childLayoutMode;
                // This scans full-layout area numbers 0 to 63, the largest layout in the tables
                // above. Areas for which childLayoutNoToFullAreaNo returns -1 are skipped and use
                // no slot.
                for (int imageIdx = 0; imageIdx < 64; imageIdx++)
                {
                    bool skipSingle = false;
                    int[] addIdxList;
                    // addIdxList is searched below for productiveLayoutNo. skipSingle chooses
                    // between sequential placement at addIdx and placement at the position found
                    // in that list.
                    int productiveLayoutNo = childLayoutNoToFullAreaNo(areaMode, imageIdx, out addIdxList, out skipSingle);
                    if (productiveLayoutNo != -1)
                    {
                        // With an empty areaInfo the slot is filled with blank values. Otherwise
                        // areaInfo is indexed by the full-layout number imageIdx, so it needs an
                        // entry for every kept area number.
                        if (data.areaInfo.Count > 0)
                        {
                            // 合成画面(自レイアウトのみの場合のみ考慮)
                            if (skipSingle == false)
                            {
                                // For sequential placement, the slot at addIdx takes the camera of
                                // full area imageIdx.
                                playImageList[addIdx].equipmentID = data.areaInfo[imageIdx].imageInfo.equipmentID;
                                // Only a positive equipment ID is looked up. A zero or negative ID
                                // gets an empty name and icon type and equipment type 0.
                                if (playImageList[addIdx].equipmentID > 0)
                                {
                                    playImageList[addIdx].equipmentName = GetEquipmentName(playImageList[addIdx].equipmentID);
                                    playImageList[addIdx].equipmentType = GetEquipmentType(playImageList[addIdx].equipmentID);
                                    // GetInfo's result is cast with as, which yields null instead
                                    // of throwing when the value is not a string.
                                    playImageList[addIdx].iconType = EquipmentManager.Instance.GetInfo(playImageList[addIdx].equipmentID, "IconType", null) as string;
                                }
                                else
                                {
                                    playImageList[addIdx].equipmentName = "";
                                    playImageList[addIdx].equipmentType = 0;
                                    playImageList[addIdx].iconType = "";
                                }
                                // Camera name and channel are looked up from the camera ID
                                // whatever the equipment ID was.
                                playImageList[addIdx].cameraID = data.areaInfo[imageIdx].imageInfo.cameraID;
                                playImageList[addIdx].cameraName = GetCameraName(playImageList[addIdx].cameraID);
                                playImageList[addIdx].cameraCH = GetCameraCh(playImageList[addIdx].cameraID);
                                // Each filled slot is marked as live content, the same type that
                                // the single-image search path sets.
                                playImageList[addIdx].type = COMMAND_TYPE_LIVE;
                            }
                            else
                            {
                                // align defaults to 0, so if productiveLayoutNo is not found in
                                // addIdxList the data lands in the first slot.
                                int align = 0;

                                //対象レイアウトがどこか調べる
                                for (int i = 0; i < addIdxList.Length; i++)
                                {
                                    // The loop does not break, so when the number occurs more than
                                    // once the last matching position wins. Example: for the list
                                    // {4, 5, 6} and productiveLayoutNo 5, align becomes 1.
                                    if (addIdxList[i] == productiveLayoutNo)
                                    {
                                        align = i;
                                    }
                                }

                                // Placement by position writes to slot align, not addIdx. addIdx
                                // still advances below, and that bounds how many areas are taken.
                                playImageList[align].equipmentID = data.areaInfo[imageIdx].imageInfo.equipmentID;
                                if (playImageList[align].equipmentID > 0)
                                {
                                    playImageList[align].equipmentName = GetEquipmentName(playImageList[align].equipmentID);
                                    playImageList[align].equipmentType = GetEquipmentType(playImageList[align].equipmentID);
                                    playImageList[align].iconType = EquipmentManager.Instance.GetInfo(playImageList[align].equipmentID, "IconType", null) as string;
                                }
                                else
                                {
                                    playImageList[align].equipmentName = "";
                                    playImageList[align].equipmentType = 0;
                                    playImageList[align].iconType = "";
                                }

                                playImageList[align].cameraID = data.areaInfo[imageIdx].imageInfo.cameraID;
                                playImageList[align].cameraName = GetCameraName(playImageList[align].cameraID);
                                playImageList[align].cameraCH = GetCameraCh(playImageList[align].cameraID);
                                playImageList[align].type = COMMAND_TYPE_LIVE;
                            }
                        }
                        else
                        {
                            // With no area data every field of the slot is cleared, including
                            // type, so the child layout starts with empty slots.
                            playImageList[addIdx].equipmentID = 0;
                            playImageList[addIdx].equipmentName = "";
                            playImageList[addIdx].equipmentType = 0;
                            playImageList[addIdx].iconType = "";
                            playImageList[addIdx].cameraID = 0;
                            playImageList[addIdx].cameraName = "";
                            playImageList[addIdx].cameraCH = 0;
                            playImageList[addIdx].type = "";
                        }
                        // Once childLayoutCount areas are counted, the scan stops and later
                        // full-layout areas are ignored. Example: a full count of 25 under the
                        // multi-screen index gives 9 slots, so only the first 9 kept areas are
                        // used.
                        addIdx++;
                        if (addIdx >= childLayoutCount)
                        {
                            break;
                        }
                    }
                }

                AsDateTime pageRightTime = null;
                DateTime posixtime = data.playTime;
                bool isSdt = false;

                // Any non-zero summertime value marks the received time as daylight saving time
                // for AsDateTime.
                if (data.summertime != 0)
                {
                    isSdt = true;
                }
                // The time passed to the play start is built from the received play time, its time
                // zone and that flag.
                pageRightTime = new AsDateTime(data.playTime, data.timeZone, isSdt);

                // 選択カメラ
                // 選択枠
                if (data.selectArea >= 0)
                {
                    // selectArea is a full-layout number, so it must be converted before it can
                    // name a child slot.
                    int selectFullLayoutNo = data.selectArea;
                    int selectChildLayoutNo = FullAreaNoToChildLayoutNo(areaMode, selectFullLayoutNo);
                    // A non-negative child number means the selected area is in the child layout.
                    // The select frame is placed on that slot and any surrounding frame is
                    // removed.
                    if (selectChildLayoutNo >= 0) //比例しているとき
                    {
                        uiaImageArea.SelectFrame = true;
                        uiaImageArea.SelectPositon = selectChildLayoutNo;

                        // m_focusProc is true when the selection sits on a child slot and false in
                        // the else branch.
                        m_focusProc = true;
                        uiaImageArea.SetAroundFrame(-1, -1, 0u, false, 0);
                    }
                    else
                    {
                        uiaImageArea.SelectFrame = false;
                        uiaImageArea.SelectPositon = 0;

                        m_focusProc = false;
                        // When the selected area is not in the child layout, AroundFrameInfoSet is
                        // asked to mark it with a surrounding frame. A -1 result clears the frame
                        // instead.
                        int productiveLayoutNo = AroundFrameInfoSet(areaMode, selectFullLayoutNo, 0u, true, 0);

                        if (productiveLayoutNo == -1)
                        {
                            uiaImageArea.SetAroundFrame(-1, -1, 0u, false, 0);
                        }
                    }
                }
                else
                {
                    // With no selection only the position resets to 0. SelectFrame keeps its
                    // previous value.
                    uiaImageArea.SelectPositon = 0;
                }

                // The IP area mode and ParentImageCount are both taken from the same full-layout
                // mode. Both are set before the play call that receives the slot list.
                childLayoutMode = AreaModeToAreaModeIP(areaMode);
                uiaImageArea.ParentImageCount = AreaModeToScreenCnt(areaMode);

                // This starts play of the filled slots in Play mode from the time built above. The
                // stream check flags are cleared after play starts.
                uiaImageArea.StartPlayIPMultitudeImage(childLayoutMode, playImageList, pageRightTime, ImageAreaUC.PlayMode.Play);

                //チェックフラグクリア
                ClearStreamCheckedFlag();

                // END is logged only on this path. The early returns above skip it.
                APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );
            }
            catch(Exception ex)
            {
                // Errors end here with only the message logged. These include a null data and an
                // areaInfo with no entry for a kept area number.
                APLog.Print("TRACE",
                  APLog.LogLevel.ERROR,
                  "[WCF] SvPlayMultiNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 通知イベント
        /// SvPlayTimeNtyEvent
        /// </summary>
        /// <param name="data">生中継モード時刻表示バーの再生時刻を更新通知</param>
        public void SvPlayTimeNtyEvent(SvPlayTimeNtyData data)
        {
            // This is called on the notifying thread and again inside the posted delegate.
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke((Action)(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print(
                    "TRACE",
                    APLog.LogLevel.TRACE,
                    "[WCF] SvPlayTimeNtyEvent() "
                    );
                    APLog.Print(
                    "WCF   ←",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " START"
                    );

                    // Outside the multi-screen index the time update is dropped.
                    if (this._LiveMonitorIPIdx != GuiDefineUtility.LIVE_MONITOR_LIVEIP_MULTI_IDX)
                    {
                        return;
                    }

                    //Informationデータ取得エラー回避
                    if (data != null)
                    {
                        AsDateTime s_time = null;
                        DateTime posixtime = data.searchTime;

                        bool isSdt = false;
                        if (data.summertime != 0)
                        {
                            isSdt = true;
                        }

                        // The search time, its zone and the daylight flag become the image area's
                        // play time. A null data leaves the current play time as it is.
                        s_time = new AsDateTime(data.searchTime, data.TimeZone, isSdt);
                        uiaImageArea.Playtime = s_time;
                    }

                    APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE",
                      APLog.LogLevel.ERROR,
                      "[WCF] SvPlayTimeNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 通知イベント
        /// SvSearchPlayNtyEvent
        /// </summary>
        /// <param name="type">検索再生再開方法</param>
        /// <param name="data">検索再生再開用通知</param>
        public void SvSearchPlayNtyEvent(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // The outer try guards the BeginInvoke call itself, which throws when the form has no
            // window handle. The inner try guards the work done on the UI thread.
            try
            {
                this.BeginInvoke((Action)(() =>
                {
                    APLog.RnoteOverLIVEIP();
                    try
                    {

                    APLog.Print(
                        "TRACE",
                        APLog.LogLevel.TRACE,
                        "[WCF] SvSearchPlayNtyEvent() "
                        );
                    APLog.Print(
                        "WCF   ←",
                        APLog.LogLevel.TRACE,
                        MethodBase.GetCurrentMethod().Name + " START"
                        );

                    // isSdt is declared for both cases but is only set in the back-to-live branch.
                    bool isSdt = false;

                    switch (type)
                    {
                        // In multi-screen mode this switches to a single camera. The area is
                        // cleared, set to OneMode and started for search from the received time.
                        case SvSearchPlayNtyData.SearchPlayType.BacktoLive:
                            //----ライブ視・多画面視----
                            if (this._LiveMonitorIPIdx == GuiDefineUtility.LIVE_MONITOR_LIVEIP_MULTI_IDX)
                            {
                                ImageAreaUC.ImageInfo imageInfo;
                                imageInfo = new ImageAreaUC.ImageInfo();
                                // Without data nothing changes, even in multi-screen mode.
                                if (data != null)
                                {
                                    imageInfo.equipmentID = data.equipmentID;
                                    imageInfo.equipmentName = GetEquipmentName(imageInfo.equipmentID);
                                    imageInfo.equipmentType = GetEquipmentType(imageInfo.equipmentID);
                                    imageInfo.cameraCH = data.cameraCH;
                                    imageInfo.cameraID = data.cameraID;
                                    imageInfo.cameraName = GetCameraName(imageInfo.cameraID);
                                    imageInfo.type = COMMAND_TYPE_LIVE;
                                    imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "IconType", null) as string;
                                    // The alarm message and getTarget are set explicitly to empty
                                    // and 0 on the new image info.
                                    imageInfo.additionImageInfo.alarmMessage = "";
                                    imageInfo.getTarget = 0;

                                    // The sender's stream type is used for play and is then
                                    // recorded by SetStreamCheckedFlag once play has started.
                                    imageInfo.streamType = data.sdSteramType;

                                    if (data.summertime != 0)
                                    {
                                        isSdt = true;
                                    }
                                    AsDateTime pageRightTime = new AsDateTime(data.searchTime, data.TimeZone, isSdt);
                                    SdSearchStatus sdSearchStatus = (SdSearchStatus)data.sdSearchStatus;

                                    // The order is clear, switch to one area, then start the
                                    // single image.
                                    uiaImageArea.Clear();
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;

                                    uiaImageArea.StartPlaySingularImageForSearch(imageInfo, pageRightTime, sdSearchStatus, 0);

                                    SetStreamCheckedFlag(data.sdSteramType);
                                }
                            }
                            break;

                        // In multi-screen mode this keeps the current layout and moves its
                        // playback to the received time. Outside multi-screen mode it stops every
                        // area instead.
                        case SvSearchPlayNtyData.SearchPlayType.NoBacktoLive:
                            // ライブ視・多画面視以外
                            if (this._LiveMonitorIPIdx != GuiDefineUtility.LIVE_MONITOR_LIVEIP_MULTI_IDX)
                            {
                                this.uiaImageArea.StopAllArea();
                            }
                            else
                            {
                                if (data != null)
                                {
                                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceDetection) &&
                                    PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                                    _LiveMonitorIdx == GuiDefineUtility.LIVE_MONITOR_LIVE_IDX_FACE)
                                    {
                                        // The face frame is cleared only while face detection has
                                        // not started, under the same three conditions as in the
                                        // stop handler.
                                        if (!uiaImageArea.FaceDetectStartFlg)
                                        {
                                            uiaImageArea.ClearFaceFrame();
                                        }
                                    }

                                    // DateTimeからMUSE形式への変換
                                    DateTime sdate = data.searchTime;
                                    // time holds the local standard UTC offset in minutes. For
                                    // UTC+9 it is 9*60+0 = 540. For UTC-3:30 both parts are
                                    // negative, so it is -210.
                                    int time = System.TimeZoneInfo.Local.BaseUtcOffset.Hours * 60 + System.TimeZoneInfo.Local.BaseUtcOffset.Minutes;
                                    // iswinter holds the result of IsDaylightSavingTime for the
                                    // search time. sdt is one hour when it is true and zero
                                    // otherwise.
                                    bool iswinter = System.TimeZoneInfo.Local.IsDaylightSavingTime(sdate);
                                    TimeSpan sdt;
                                    if (iswinter)
                                        sdt = new TimeSpan(1, 0, 0);
                                    else
                                        sdt = new TimeSpan(0, 0, 0);

                                    // Subtracting the standard offset and the daylight hour turns
                                    // a local search time into UTC. Example: 12:00 at UTC+9 with
                                    // no daylight saving becomes 03:00, passed with time 540.
                                    AsDateTime pageRightTime = new AsDateTime(sdate - System.TimeZoneInfo.Local.BaseUtcOffset - sdt, time, iswinter);

                                    SdSearchStatus sdSearchStatus = (SdSearchStatus)data.sdSearchStatus;

                                    bool playStreamType = false;

                                    // A PlayStreamType of 2 chooses true and 1 chooses false. Any
                                    // other value chooses true only when the layout is not OneMode
                                    // and the PlayStreamMode setting is 1; then PlayStreamType is
                                    // also set to 2, so later notifications take the first branch.
                                    if (uiaImageArea.PlayStreamType == 2)
                                    {
                                        playStreamType = true;
                                    }
                                    else if (uiaImageArea.PlayStreamType == 1)
                                    {
                                        playStreamType = false;
                                    }
                                    else if (uiaImageArea.AreaMode != ImageAreaUC.AreaModeType.OneMode && SettingData.Instance.PlayStreamMode == 1)
                                    {
                                        playStreamType = true;
                                        uiaImageArea.PlayStreamType = 2;
                                    }

                                    uiaImageArea.GoToPlay(pageRightTime, sdSearchStatus, playStreamType);

                                    // The flag is set from the area's PlayStreamType after
                                    // GoToPlay, so it reflects the change made above. If no branch
                                    // matched, it passes the unchanged value.
                                    SetStreamCheckedFlag(uiaImageArea.PlayStreamType);
                                }
                            }
                            break;
                    }

                    APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );

                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE",
                          APLog.LogLevel.ERROR,
                          "[WCF] SvSearchPlayNtyEvent()" + ex.Message);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Only failures of the posting itself reach this catch. Errors inside the delegate
                // are logged by the inner catch.
                APLog.Print("TRACE",
                  APLog.LogLevel.ERROR,
                  "[WCF] SvSearchPlayNtyEvent()" + ex.Message);
            }
        }


        /// <summary>
        /// 通知イベント
        /// SvCamTextNtyEvent
        /// </summary>
        /// <param name="data">通信異常なしで表示した際のカメラ情報</param>
        public void SvCamTextNtyEvent(string data)
        {
            // This is called on the notifying thread and again inside the posted delegate.
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke((Action)(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print(
                    "TRACE",
                    APLog.LogLevel.TRACE,
                    "[WCF] SvCamTextNtyEvent() "
                    );
                    APLog.Print(
                    "WCF   ←",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " START"
                    );

                    // Camera text is applied only while a select frame is shown. Otherwise it is
                    // dropped without a log entry.
                    if (this.uiaImageArea.SelectFrame)
                    {
                        // 選択領域にのみ送る
                        this.uiaImageArea.SetSelectAreaCameraText(data);
                    }

                    APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );

                }
                catch (Exception ex)
                {
                        APLog.Print("TRACE",
                      APLog.LogLevel.ERROR,
                      "[WCF] SvCamTextNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 要求イベント
        /// SvJudgeImaegReqEvent
        /// </summary>
        /// <param name="data">Humanscan向け被写体判定要求</param>
        public SvJudgeImaegReqDataRes SvJudgeImaegReqEvent(SvJudgeImaegReqData data)
        {
            // This is a request rather than a notification. It runs on the calling thread and
            // returns resData to the caller.
            APLog.RnoteOverLIVEIP();
            SvJudgeImaegReqDataRes resData = new SvJudgeImaegReqDataRes();
            // result starts false, so any path that does not reach a valid child slot answers
            // false.
            resData.result = false;

            try
            {
                APLog.Print(
                "TRACE",
                APLog.LogLevel.TRACE,
                    "[WCF] SvJudgeImaegReqEvent() "
                );
                APLog.Print(
                "WCF   ←",
                APLog.LogLevel.TRACE,
                MethodBase.GetCurrentMethod().Name + " START"
                );

                // areaMode arrives as a number and is cast. A negative mode or a negative
                // selection answers false without conversion.
                ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                int selectFullLayoutNo = data.selectArea;
                if ((int)areaMode >= 0 && selectFullLayoutNo >= 0)
                {
                    int childLayoutNo = FullAreaNoToChildLayoutNo(areaMode, selectFullLayoutNo);

                    // judgeImage is filled only when the full-layout selection maps to a child
                    // slot. Otherwise the response carries only false.
                    if (childLayoutNo != -1)//比例しているとき
                    {
                        resData.result = true;
                        resData.judgeImage = uiaImageArea.JudgeAcquireImage(childLayoutNo);
                    }
                    else
                    {
                        resData.result = false;
                    }
                }
                else
                {
                    resData.result = false;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE",
                  APLog.LogLevel.ERROR,
                  "[WCF] SvJudgeImaegReqEvent()" + ex.Message);
            }

            // END is logged after the try and catch, so it is written even when an exception was
            // caught.
            APLog.Print(
            "WCF   \u3000",
            APLog.LogLevel.TRACE,
            MethodBase.GetCurrentMethod().Name + " END"
            );

            return resData;

        }

        /// <summary>
        /// 通知イベント
        /// SvChangeRaiseNumberOfAreaEvent
        /// </summary>
        /// <param name="data">多画面選択設定変更通知</param>
        public void SvChangeRaiseNumberOfAreaEvent(SvChangeRaiseNumberOfAreaData data)
        {
            // This is called on the notifying thread and again inside the posted delegate.
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke((Action)(() =>
            {
                APLog.RnoteOverLIVEIP();
                ClChangeRaiseNumberOfAreaData resData = new ClChangeRaiseNumberOfAreaData();
                // callControl is copied into the reply before anything else, so the reply always
                // carries the caller's value back.
                resData.callControl = data.callControl;
                // ログ出力

                APLog.Print(
                "WCF   ←",
                APLog.LogLevel.TRACE,
                MethodBase.GetCurrentMethod().Name + " START"
                );

                try
                {

                    // Values are gathered and a reply is broadcast only while a select frame is
                    // shown. Otherwise clients receive nothing.
                    if (this.uiaImageArea.SelectFrame)
                    {
                        APLog.Print(
                        "TRACE",
                        APLog.LogLevel.TRACE,
                            "[WCF] SvChangeRaiseNumberOfAreaEvent() "
                        );

                        ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;
                        int selectFullLayoutNo = data.selectArea;
                        if ((int)areaMode >= 0 && selectFullLayoutNo >= 0)
                        {
                            int childLayoutNo = FullAreaNoToChildLayoutNo(areaMode, selectFullLayoutNo);
                            // When the selection does not map to a child slot, the reply is still
                            // broadcast, with callControl set and the other fields at their
                            // defaults.
                            if (childLayoutNo != -1)
                            {
                                resData.judgeImage = uiaImageArea.JudgeAcquireImage(childLayoutNo);
                                resData.disioration = uiaImageArea.GetDistortionCorrectionEnable(childLayoutNo);
                                resData.dewarpControlVisible = uiaImageArea.CheckDewarpControlVisible(childLayoutNo);
                            }
                        }

                        // The broadcast runs on a new thread so the UI thread does not wait on
                        // client calls. resData is fully filled before the thread starts.
                        Thread thread1 = new Thread(new ThreadStart(() =>
                        {
                            APLog.SeqArrowLiveIpToOpe("ClChangeRaiseNumberOfAreaNty");

                            foreach (Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.IClient to_client in ServerImpl.Clients)
                            {
                                // Each client call has its own try, so a failing client is logged
                                // and the remaining clients are still notified.
                                try
                                {
                                    to_client.ClChangeRaiseNumberOfAreaNty(resData);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE",
                                      APLog.LogLevel.ERROR,
                                      "[WCF] ClChangeRaiseNumberOfAreaNty()" + ex.Message);
                                }
                            }
                        }));
                        // The thread is started and not joined, so the END line below can be
                        // logged before the client calls finish.
                        thread1.Start();

                    }

                    APLog.Print(
                    "WCF   \u3000",
                    APLog.LogLevel.TRACE,
                    MethodBase.GetCurrentMethod().Name + " END"
                    );

                }
                catch (Exception ex)
                {
                        // Only errors raised on the UI thread land here. Errors from client calls
                        // are logged inside the broadcast thread.
                        APLog.Print("TRACE",
                      APLog.LogLevel.ERROR,
                      "[WCF] SvChangeRaiseNumberOfAreaEvent()" + ex.Message);
                }
            }));
        }
    }
}
