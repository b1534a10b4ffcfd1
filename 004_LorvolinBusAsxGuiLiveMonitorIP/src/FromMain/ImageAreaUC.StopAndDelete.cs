/*
 * Stops and tears down the video areas of ImageAreaUC, where each area is a child panel named
 * CTRNAME_PANEL whose Tag holds the area number and which holds a video control (CTRNAME_VIDEO or
 * CTRNAME_EVVIDEO, used as IVideoActiveX) and possibly an information bar. Stopping goes through
 * CommandManager: for each equipment id a command is looked up, and which one is chosen by the
 * video control's status (live, play or other). Each delete method first stops the image, then
 * removes every event handler the area used, clears menus, sizes and locations, and disposes the
 * children before the panel that holds them. The SD recording helpers read or write per-stream
 * state for the area number held in _selectPositon. Area lookups all walk Controls by name and
 * Tag, so they depend on panels and videos keeping those names and int Tags.
 */
using System;
using ASM970.Lib.VIApi;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using ASM970.Lib.EvApi;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージエリア
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region Method(Public)
        #region StopCommand
        /// <summary>
        /// 画像停止関連コマンドを呼び出して
        /// 画像を停止する
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク状態</param>
        private void StopAllImage(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopAllImage() Start");
            //再生できるかどうか確認する
            AsDateTime retSelectDate = AcquiresReplayTime();
            // AcquiresReplayTime's result replaces _playBackTime only when it is non-null, so a
            // null result keeps the playback time stored earlier; this happens before any stop
            // command runs, while the controls are still playing.
            if (retSelectDate != null)
            {
                _playBackTime = retSelectDate;
            }

            // Each entry pairs an equipment id with its video controls; the loop reads
            // iVideoActiveX[0], so an entry with an empty control list would throw there.
            List<VideoCtrs> ctrList = GetVideoCtrList();

            // ビデオCTRの分 画像停止関連コマンドを呼び出す
            foreach (VideoCtrs info in ctrList)
            {
                // A new parameter per entry keys the command lookup to this entry's equipment
                // only.
                QueryCommandParameter queCmdParam = new QueryCommandParameter();
                queCmdParam.EquipmentId = info.EquipmentId;
                CommandInfo command;

                EquipmentModel equiModel = null;
                NetworkErrorStatus entryNetworkErrorStatus = networkErrorStatus;
                // A return of 0 is treated as success; on any other value equiModel is not read
                // and the entry keeps the caller's status. Example: the caller passes Normal, so a
                // LIVEIP entry is stopped with NoEvent and every other entry with Normal.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(info.EquipmentId, ref equiModel) == 0)
                {
                    // entryNetworkErrorStatus is a per-entry copy, so a LIVEIP entry sets only
                    // its own status to NoEvent.
                    if (equiModel.EquipmentType == (int)Common.EquipmentType.LIVEIP)
                    {
                        // ライブIPは、ネットワーク障害のイベント処理はしない。
                        entryNetworkErrorStatus = NetworkErrorStatus.NoEvent;
                    }
                }

                // 魚眼補正有りの場合
                if (info.iVideoActiveX[0].Fish3DVisible)
                {
                    // Fish3D Close
                    Keep3dInfo(info.iVideoActiveX[0]);

                }

                // The status of the first control in the entry picks one command for the whole
                // entry, and every control in the list is then stopped through it. Example: if
                // iVideoActiveX[0] is Live, all controls in that entry go to StopLive, whatever
                // their own status.
                switch (info.iVideoActiveX[0].Status)
                {
                    // ライブ状態の場合
                    case Lorvolin.Bus.Asx.FW.Equipments.VideoActiveXStatus.Live:
                        // ライブ状態の場合、ライブコマンドを呼び出す
                        command = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queCmdParam);
                        // 取得成功
                        if (command.CommandStatus == CommandStatus.OK)
                        {
                            //ライブ画面移動中に停止を要求されないように、警告表示。
                            APLog.RnoteOverLIVEIP();
                            // The cast expects the live command to implement ILive; any other
                            // command type would throw InvalidCastException here.
                            ILive dv = (ILive)command.Command;
                            // Each control is wrapped in its own single-element array, so StopLive
                            // is called once per control rather than once for the list.
                            foreach (Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX video in info.iVideoActiveX.ToArray())
                            {
                                // The last argument here is the literal false, while the play path
                                // passes _parentimageCount in the same position.
                                dv.StopLive(new IVideoActiveX[] { video }, entryNetworkErrorStatus, _shareMemName, _ProcNo, _shareMemMutex, false);
                            }
                        }
                        // When the lookup does not return OK, no control of this entry is stopped
                        // and nothing is logged.
                        break;
                    // 再生状態の場合
                    case Lorvolin.Bus.Asx.FW.Equipments.VideoActiveXStatus.Play:
                        // 再生状態の場合、再生コマンドを呼び出す
                        command = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queCmdParam);
                        // Same pattern as the live case: the command is used only when the lookup
                        // returned OK.
                        if (command.CommandStatus == CommandStatus.OK)
                        {
                            //ライブ画面移動中に停止を要求されないように、警告表示。
                            APLog.RnoteOverLIVEIP();
                            // The cast expects the play command to implement IPlay.
                            IPlay pv = (IPlay)command.Command;
                            foreach (Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX video in info.iVideoActiveX.ToArray())
                            {
                                // The stop call also passes _parentimageCount, which the live stop
                                // does not receive.
                                pv.StopPlay(new IVideoActiveX[] { video }, entryNetworkErrorStatus, _shareMemName, _ProcNo, _shareMemMutex, _parentimageCount);
                            }
                        }
                        break;
                    // その他状態の場合
                    case Lorvolin.Bus.Asx.FW.Equipments.VideoActiveXStatus.Other:
                        // その他状態の場合、ForcedStopコマンドを呼び出す
                        command = CommandManager.Instance.QueryCommand("ForcedStop", queCmdParam);
                        // The ForcedStop command is looked up by a literal name, not a constant,
                        // and this path does not call RnoteOverLIVEIP as the live and play paths
                        // do.
                        if (command.CommandStatus == CommandStatus.OK)
                        {
                            IForcedStop sv = (IForcedStop)command.Command;

                            foreach (Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX video in info.iVideoActiveX.ToArray())
                            {
                                // The network status is the last argument here, unlike StopLive
                                // and StopPlay, which take it second.
                                sv.ForcedStop(new IVideoActiveX[] { video }, _shareMemName, _ProcNo, _shareMemMutex, entryNetworkErrorStatus);
                            }
                        }
                        // A status other than Live, Play or Other matches no case, so no command
                        // is queried for that entry.
                        break;
                }
                queCmdParam = null;
                command = null;
                equiModel = null;
            }
            // リスト破棄
            ctrList.Clear();
            // The list is cleared only after every entry has been handled.
            ctrList = null;
            retSelectDate = null;
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopAllImage() End");
        }

        /// <summary>
        /// 画像停止関連コマンドを呼び出して
        /// 指定したエリアの画像を停止する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワーク状態</param>
        private void StopImage(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopImage() Start area=" + areaNo.ToString());
            // The lookup returns the first video control that is not being disposed in the panel
            // tagged areaNo, or null; for null nothing is stopped and only the log lines run.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // コントロールが見つかった場合
            if (video != null)
            {
                // 停止関連コマンドを呼び出して
                // 画像を停止する
                StopVideoActiveX(video, networkErrorStatus, areaNo);
            }
            video = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopImage() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 連続切替え用に停止コマンドを呼び出して
        /// 指定したエリアの画像を停止する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="networkErrorStatus">ネットワーク状態</param>
        private void StopImageForSequenceSpeedup(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopImageForSequenceSpeedup() Start area=" + areaNo.ToString());
            // The only difference from StopImage is that LeaveImageEnable is set to 1 on the
            // control before StopVideoActiveX runs, so the value is already in place during the
            // stop.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // コントロールが見つかった場合
            if (video != null)
            {
                // 継続中を省いてリセット要求へ進む
                video.LeaveImageEnable = 1;

                // 停止関連コマンドを呼び出して
                // 画像を停止する
                StopVideoActiveX(video, networkErrorStatus, areaNo);
            }
            video = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "StopImageForSequenceSpeedup() End area=" + areaNo.ToString());
        }
        #endregion StopCommand

        /// <summary>
        /// Checks the same equipment in equipment id.
        /// </summary>
        /// <param name="equipmentId">The equipment id.</param>
        /// <param name="areaNo">The area no.</param>
        /// <returns><c>true</c> if the area shows the specified equipment; otherwise, <c>false</c>.</returns>
        private bool CheckSameEquipmentInEquipmentId(int equipmentId,int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSameEquipmentInEquipmentId() area=" + areaNo.ToString());
            // Only the equipment id is compared, not the camera id. Example: if area 2 shows
            // equipment 5 on any camera, (5, 2) returns true; an empty area returns false.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                if (video.EquipmentId == equipmentId)
                {
                    video = null;
                    return true;
                }
            }
            video = null;
            return false;
        }

        /// <summary>
        /// Checks the same equipment in area no.
        /// </summary>
        /// <param name="areaNo">The area no.</param>
        /// <returns><c>true</c> if another area shows the same equipment; otherwise, <c>false</c>.</returns>
        private bool CheckSameEquipmentInAreaNo(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSameEquipmentInAreaNo() area=" + areaNo.ToString());
            // When the area has no video control the scan is skipped and false is returned.
            IVideoActiveX selectVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (selectVideo != null)
            {
                foreach (Control ctrl in Controls)
                {
                    // The area's own panel is excluded by Tag, and the (int) cast expects every
                    // panel's Tag to be a boxed int; this scan does not skip controls being
                    // disposed.
                    if (ctrl.Name.Equals(CTRNAME_PANEL) && (int)ctrl.Tag != areaNo)
                    {
                        foreach (Control childCtrl in ctrl.Controls)
                        {
                            if (childCtrl.Name.Equals(CTRNAME_VIDEO) || childCtrl.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                // The first match in another panel ends the scan. Example: areas 0
                                // and 3 both show equipment 7, so CheckSameEquipmentInAreaNo(0)
                                // returns true.
                                if (((IVideoActiveX)childCtrl).EquipmentId == selectVideo.EquipmentId)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 指定されたエリアのSDレコーディング状態取得
        /// </summary>
        /// <param name="streemIdx">SDレコーディング状態の種類</param>
        /// <param name="SDRecStatus">SDレコーディング状態</param>
        /// <returns>取得結果(編成取得出来た:TRUE/失敗:FALSE)</returns>
        public bool GetSDRecordingStateSelectArea(int streemIdx, ref int SDRecStatus)
        {
            // The area comes from _selectPositon, not from a parameter; when no video control is
            // found, false is returned and SDRecStatus is left as the caller passed it.
            bool ret = false;

            //指定したエリアの機器情報を取得する
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            
            // コントロールが見つかった場合
            if (video != null)
            {
                // Only 1 and 2 select a stream; any other index writes 0 and still returns true.
                // Example: streemIdx 3 gives SDRecStatus 0 and true.
                switch(streemIdx)
                {
                    case 1:
                        SDRecStatus = video.SDRecordingState1;
                        break;
                        
                    case 2:
                        SDRecStatus = video.SDRecordingState2;
                        break;
                        
                    default:
                        SDRecStatus = 0;
                        break;
                }
                ret = true;
            }
            return ret;

        }

        /// <summary>
        /// 指定された機器IDのSDステータス取得コマンド発行
        /// </summary>
        /// <param name="equipmentId">指定する機器ID</param>
        /// <returns>SDステータスコマンドが取得できた場合はtrue</returns>
        public bool CheckSDStatusCommand(int equipmentId)
        {
            // The method only looks the command up and reports whether the lookup returned OK; the
            // command itself is not invoked here.
            bool callCommandTrue = false;

            //コマンドを取得する
            QueryCommandParameter queCmdParam = new QueryCommandParameter();
            queCmdParam.EquipmentId = equipmentId;

            //SDステータスコマンド取得
            CommandInfo command = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queCmdParam);
            if (command.CommandStatus == CommandStatus.OK)
            {
                callCommandTrue = true;
            }

            return callCommandTrue;

        }

        /// <summary>
        /// 指定されたエリアの過去SDレコーディング状態取得
        /// </summary>
        /// <param name="streemIdx">SDレコーディング状態の種類</param>
        /// <param name="SDRecStatus">SDレコーディング状態</param>
        /// <returns>取得結果(取得出来た:TRUE/記録無し：FALSE)</returns>
        public bool GetPastSDStatusSelectArea(int streemIdx, ref int SDRecStatus)
        {
            // The state is read from the SD status command rather than from the control's
            // properties, so true needs both a video control in the selected area and an OK
            // lookup; otherwise SDRecStatus is left unchanged.
            bool ret = false;

            //指定したエリアの機器情報を取得する
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // コントロールが見つかった場合
            if (video != null)
            {
                //コマンドを取得する
                QueryCommandParameter queCmdParam = new QueryCommandParameter();
                queCmdParam.EquipmentId = video.EquipmentId;

                //SDステータス取が得コマンド発行
                CommandInfo command = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queCmdParam);
                if (command.CommandStatus == CommandStatus.OK)
                {
                    // The cast expects the SD status command to implement ISDStatus.
                    ISDStatus sd = (ISDStatus)command.Command;
                    
                    //指定したストリームの過去SDレコーディング状態取得
                    switch(streemIdx)
                    {
                        case 1:
                            SDRecStatus = sd.GetSDStatus(1);
                            break;
                        case 2:
                            SDRecStatus = sd.GetSDStatus(2);
                            break;
                        // Any index other than 1 or 2 gives 0 and true, the same rule as
                        // GetSDRecordingStateSelectArea.
                        default:
                            SDRecStatus = 0;
                            break;
                    }
                    ret = true;

                }
            }
            return ret;

        }

        /// <summary>
        /// 指定されたエリアの過去SDレコーディング状態設定
        /// </summary>
        /// <param name="streemIdx">SDレコーディング状態の種類</param>
        /// <param name="SDRecStatus">SDレコーディング状態</param>
        /// <returns>取得結果(設定出来た:TRUE/設定失敗：FALSE)</returns>
        public bool SetPastSDStatusSelectArea(int streemIdx, int SDRecStatus)
        {
            // True needs a video control in _selectPositon and an OK lookup of the SD status
            // command.
            bool ret = false;

            //指定したエリアの機器情報を取得する
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // コントロールが見つかった場合
            if (video != null)
            {
                //コマンドを取得する
                QueryCommandParameter queCmdParam = new QueryCommandParameter();
                queCmdParam.EquipmentId = video.EquipmentId;

                //SDステータス取が得コマンド発行
                CommandInfo command = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queCmdParam);
                if (command.CommandStatus == CommandStatus.OK)
                {
                    ISDStatus sd = (ISDStatus)command.Command;
                    
                    //指定したストリームの過去SDレコーディング状態設定
                    switch(streemIdx)
                    {
                        case 1:
                            sd.SetSDStatus(1, SDRecStatus);
                            break;
                        case 2:
                            sd.SetSDStatus(2, SDRecStatus);
                            break;
                        // Any other index writes nothing, yet the method still returns true.
                        default:
                            break;
                    }
                    ret = true;
                }
            }
            return ret;

        }

        #endregion Method(Public)

        #region Method(Private)

        /// <summary>
        /// 指定したエリアのビデオコントロールを返す
        /// </summary>
        /// <param name="areaNo">得たいエリアの番号</param>
        /// <returns>指定したエリアのビデオコントロール</returns>
        private IVideoActiveX GetIVideoActiveXOfSpecifiedArea(int areaNo)
        {
            // Panels and children that are being disposed are skipped, so a control in the middle
            // of teardown is never returned.
            foreach (Control ctrl in Controls)
            {
                // Because of the short-circuit, Tag is read only on panels with the panel name,
                // and such a panel needs a non-null Tag. Tag.Equals(areaNo) compares against a
                // boxed int, so only a Tag holding an int of the same value matches.
                if (!ctrl.Disposing
                && ctrl.Name.Equals(CTRNAME_PANEL) 
                && ctrl.Tag.Equals(areaNo))
                {
                    foreach (Control childCtrl in ctrl.Controls)
                    {
                        if (!childCtrl.Disposing)
                        {
                            if (childCtrl.Name.Equals(CTRNAME_VIDEO)
                            || childCtrl.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                // The first video child of the matching panel is returned; any
                                // later video in the same panel is not seen.
                                return (IVideoActiveX)childCtrl;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 指定したエリアのイメージインフォメーションバー
        /// </summary>
        /// <param name="areaNo">得たいエリアの番号</param>
        /// <returns>指定したエリアのイメージインフォメーションバー</returns>
        private ImageInformationBar GetImageInformationBarOfSpecifiedArea(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "GetImageInformationBarOfSpecifiedArea() area=" + areaNo.ToString());

            // Unlike the video lookup, this one does not skip controls being disposed; it returns
            // the first bar in the panel tagged areaNo, or null.
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                {
                    foreach (Control childCtrl in ctrl.Controls)
                    {
                        if (childCtrl.Name.Equals(CTRNAME_INFO))
                        {
                            return (ImageInformationBar)childCtrl;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 機器IDから画像エリア番号を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>該当エリア番号(該当エリアが無い場合は-1)</returns>
        private int GetAreaNo(int equipmentId, int cameraId)
        {
            // Every panel is searched, and the first video that matches both equipment id and
            // camera id wins.
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control childCtrl in ctrl.Controls)
                    {
                        if (childCtrl.Name.Equals(CTRNAME_VIDEO) || childCtrl.Name.Equals(CTRNAME_EVVIDEO) )
                        {
                            IVideoActiveX video = (IVideoActiveX)childCtrl;
                            if (video.EquipmentId == equipmentId && video.CameraId == cameraId)
                            {
                                // The area number comes from the video control's own Tag, not the
                                // panel's, so that Tag must hold the area as an int or the
                                // unboxing cast throws. Example: equipment 10, camera 1, video Tag
                                // 2 gives 2; no match gives -1.
                                return (int)childCtrl.Tag;
                            }
                        }
                    }
                }
            }
            return -1;
        }
        #endregion Method(Private)

        #region Method(Delete)
        /// <summary>
        /// すべての画像エリアを削除する
        /// </summary>
        private void DeleteAllImageArea()
        {
            // All images are stopped with Normal status before anything is disposed, so the stop
            // commands still reach the controls.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteAllImageArea() Start");

            // すべての画像を停止する
            StopAllImage(NetworkErrorStatus.Normal);

            // 関連づけているリソースを破棄
            for (int AreaCtrlCount = Controls.Count - 1; AreaCtrlCount >= 0; AreaCtrlCount--)
            {
                // The child count is taken once, and the inner loop also walks downward because
                // each child is disposed inside it.
                int iControlChildCount = Controls[AreaCtrlCount].Controls.Count;
                ImageInformationBar imageInformationBar;

                // A bar sitting directly on this control, outside any panel (the case
                // DeleteImageArea handles for area 0 in four-area mode), gets the same cleanup as
                // a bar inside a panel.
                imageInformationBar = Controls[AreaCtrlCount] as ImageInformationBar;
                if(imageInformationBar != null)
                {
                    imageInformationBar.InitializeToolTip();
                    // Removing through a new delegate works because delegates compare equal when
                    // they have the same target and method; MouseUp is removed twice because two
                    // different handlers are attached to it.
                    imageInformationBar.Click -= new EventHandler(this.Area_Click);
                    imageInformationBar.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                    imageInformationBar.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                    imageInformationBar.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                    imageInformationBar.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                    imageInformationBar.TextAreaA = null;
                    imageInformationBar.TextAreaB = null;
                    imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                    imageInformationBar.ContextMenuStrip = null;
                    imageInformationBar.Size = System.Drawing.Size.Empty;
                    imageInformationBar.Location = System.Drawing.Point.Empty;
                }
                for (int AreaChildCtrlCount = iControlChildCount - 1; AreaChildCtrlCount >= 0; AreaChildCtrlCount--)
                {
                    // ビデオだけ(videoコントロールは、IVideoActiveXインタフェースを継承しているので、これで判別できる) 
                    IVideoActiveX childCtrl;

                    // The as-cast splits children into video controls and other controls; a child
                    // that is not an IVideoActiveX skips this whole block.
                    childCtrl = Controls[AreaCtrlCount].Controls[AreaChildCtrlCount] as IVideoActiveX;
                    if (childCtrl != null)
                    {
                        if (childCtrl.Fish3DVisible)
                        {
                            // Fish3D Close
                            Keep3dInfo(childCtrl);

                        }
                        // IEMとの関連を破棄
                        childCtrl.Click -= new EventHandler(this.Area_Click);
                        // ダブルクリックとの関連を破棄
                        childCtrl.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        // ブラック画像通知タスクとの関連を破棄
                        childCtrl.BlackImage -= new EventHandler(this.Area_BlackImage);
                        // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                        childCtrl.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                        childCtrl.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        // 移動操作完了タスクとの関連を破棄
                        childCtrl.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                        // マウスホイール通知タスクとの関連を破棄
                        childCtrl.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                        // PantiltClickタスクとの関連を破棄
                        childCtrl.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);

                        // EvApi Event ========================================================
                        // エラーステータス変更との関連を破棄
                        childCtrl.EvError -= new EventHandler<ErrorArgs>(Area_EvVideo_Error);
                        // 再生状態変更との関連を破棄
                        childCtrl.EvPlayStatus -= new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);
                        // 録画状態変更との関連を破棄
                        childCtrl.EvRecordStatus -= new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);
                        // 検索状態変更との関連を破棄
                        childCtrl.EvSearchStatus -= new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);
                        // ダウンロード状態変更との関連を破棄
                        childCtrl.EvDownloadStatus -= new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);

                        // svClose is called only for controls without an AxHost; a child that is
                        // neither VIVideo nor EvVideo would fail the EvVideo cast here.
                        if (childCtrl.AxHost == null)
                        {
                            // DLLを閉じる
                            if (childCtrl.GetType() == typeof(VIVideo))
                            {
                                ((VIVideo)childCtrl).svClose();
                            }
                            else
                            {
                                ((EvVideo)childCtrl).svClose();
                            }
                        }
                    } // ビデオでない場合(インフォメーションバーの場合)
                    // A child that is a bar gets the same cleanup as a bar at the top level.
                    imageInformationBar = Controls[AreaCtrlCount].Controls[AreaChildCtrlCount] as ImageInformationBar;
                    if (imageInformationBar != null)
                    {
                        imageInformationBar.InitializeToolTip();
                        imageInformationBar.Click -= new EventHandler(this.Area_Click);
                        imageInformationBar.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        imageInformationBar.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        imageInformationBar.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        imageInformationBar.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                        imageInformationBar.TextAreaA = null;
                        imageInformationBar.TextAreaB = null;
                        imageInformationBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        imageInformationBar.ContextMenuStrip = null;
                        imageInformationBar.Size = System.Drawing.Size.Empty;
                        imageInformationBar.Location = System.Drawing.Point.Empty;
                    }
                    // Each child is disposed before its panel, which takes it out of the panel's
                    // collection.
                    Controls[AreaCtrlCount].Controls[AreaChildCtrlCount].ContextMenuStrip = null;
                    Controls[AreaCtrlCount].Controls[AreaChildCtrlCount].Dispose();

                    childCtrl = null;
                    imageInformationBar = null;
                }
                // The panel's menu, its handlers and its geometry are cleared only after all of
                // its children are gone.
                Controls[AreaCtrlCount].ContextMenuStrip = null;

                // IEMとの関連を破棄
                Controls[AreaCtrlCount].Click -= new EventHandler(this.Area_Click);
                // ダブルクリックとの関連を破棄
                Controls[AreaCtrlCount].DoubleClick -= new EventHandler(this.Area_DoubleClick);
                // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                Controls[AreaCtrlCount].MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                // 移動操作完了タスクとの関連を破棄
                Controls[AreaCtrlCount].MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                Controls[AreaCtrlCount].MouseDown -= new MouseEventHandler(this.Area_MouseDown);

                // Size and location are zeroed before the panel is disposed.
                Controls[AreaCtrlCount].Size = System.Drawing.Size.Empty;
                Controls[AreaCtrlCount].Location = System.Drawing.Point.Empty;
                // エリアの破棄
                Controls[AreaCtrlCount].Dispose();
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteAllImageArea() End");
        }

        /// <summary>
        /// 指定したエリアを削除する
        /// </summary>
        /// <param name="areaNo">削除したいエリアの番号</param>
        /// <param name="networkErrorStatus">ネットワーク状態</param>
        private void DeleteImageArea(int areaNo, NetworkErrorStatus networkErrorStatus, bool imageInfoIni = false)
        {
            // The area's image is stopped first, while its controls still exist.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteImageArea() Start area=" + areaNo.ToString());

            // 指定したエリアの画像を停止する
            StopImage(areaNo, networkErrorStatus);

            // 関連づけているリソースを破棄
            ImageInformationBar imageInformationBar = null;
            foreach (Control ctrl in Controls)
            {
                // This branch runs for every top-level control whenever area 0 is deleted in
                // four-area mode; the bar found is cleaned up, but its Dispose waits until after
                // the loop ends. If more than one such bar exists, only the last one is kept for
                // disposal.
                if (AreaMode == AreaModeType.FourMMode && areaNo == 0)
                {
                    ImageInformationBar childCtrl = ctrl as ImageInformationBar;

                    if (childCtrl != null)
                    {
                        childCtrl.InitializeToolTip();
                        // IEMのコントロールとの関連を破棄
                        childCtrl.Click -= new EventHandler(this.Area_Click);
                        // ダブルクリックとの関連を破棄
                        childCtrl.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                        childCtrl.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                        childCtrl.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        // 移動操作完了タスクとの関連を破棄
                        childCtrl.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);

                        childCtrl.TextAreaA = null;
                        childCtrl.TextAreaB = null;
                        childCtrl.IconImage = ImageInformationBar.IconImageType.Nothing;
                        childCtrl.ContextMenuStrip = null;

                        childCtrl.Size = System.Drawing.Size.Empty;
                        childCtrl.Location = System.Drawing.Point.Empty;
                        imageInformationBar = childCtrl;
                    }
                }
                // Only the panel tagged areaNo is torn down; Tag.Equals needs a boxed int of the
                // same value.
                if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                {
                    // Each pass reads Controls[0], so the loop depends on each pass removing the
                    // first child by disposal. Example: children video then bar; pass 1 handles
                    // the video, pass 2 finds the bar at index 0.
                    int iCtrlChildCount = ctrl.Controls.Count;
                    for (int count = 0; count < iCtrlChildCount; count++)
                    {
                        IVideoActiveX childCtrl;
                        childCtrl = ctrl.Controls[0] as IVideoActiveX;
                        if (childCtrl != null)
                        {
                            if (childCtrl.Fish3DVisible)
                            {
                                // Fish3D Close
                                Keep3dInfo(childCtrl);

                            }
                            // IEMとの関連を破棄のため、
                            // IEIMプロパティに、値を設定しない。
                            childCtrl.Click -= new EventHandler(this.Area_Click);
                            // ダブルクリックとの関連を破棄
                            childCtrl.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            // ブラック画像通知タスクとの関連を破棄
                            childCtrl.BlackImage -= new EventHandler(this.Area_BlackImage);
                            // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                            childCtrl.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                            childCtrl.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                            // 移動操作完了タスクとの関連を破棄
                            childCtrl.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                            // マウスホイール通知タスクとの関連を破棄
                            childCtrl.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                            // PantiltClickタスクとの関連を破棄
                            childCtrl.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);

                            // EvApi Event ========================================================
                            // エラーステータス変更との関連を破棄
                            childCtrl.EvError -= new EventHandler<ErrorArgs>(Area_EvVideo_Error);
                            // 再生状態変更との関連を破棄
                            childCtrl.EvPlayStatus -= new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);
                            // 録画状態変更との関連を破棄
                            childCtrl.EvRecordStatus -= new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);
                            // 検索状態変更との関連を破棄
                            childCtrl.EvSearchStatus -= new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);
                            // ダウンロード状態変更との関連を破棄
                            childCtrl.EvDownloadStatus -= new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);

                            if (childCtrl.AxHost != null)
                            {
                                // Mono hosts no ActiveX: the video controls reach their host control through IVideoActiveX.AxHost, not a cast to AxHost.
                                childCtrl.AxHost.ContextMenuStrip = null;
                            }
                            else
                            {
                                ((UserControl)childCtrl).ContextMenuStrip = null;
                            }
                        } // ビデオでない場合(インフォメーションバーの場合)
                        // The same child is also tested as a bar; a child matches at most one of
                        // the two casts.
                        ImageInformationBar childInfoBar = ctrl.Controls[0] as ImageInformationBar;
                        if (childInfoBar != null)
                        {
                            childInfoBar.InitializeToolTip();
                            childInfoBar.Click -= new EventHandler(this.Area_Click);
                            childInfoBar.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            childInfoBar.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            childInfoBar.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                            childInfoBar.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                            childInfoBar.TextAreaA = null;
                            childInfoBar.TextAreaB = null;
                            childInfoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                            childInfoBar.ContextMenuStrip = null;
                            childInfoBar.Size = System.Drawing.Size.Empty;
                            childInfoBar.Location = System.Drawing.Point.Empty;
                        }
                        // The context menu of the child at index 0 is cleared whatever its type.
                        ctrl.Controls[0].ContextMenuStrip = null;
                        if (childCtrl != null)
                        {
                            // IpCameraだった場合
                            if (childCtrl.AxHost != null)
                            {
                                // _area is indexed by the video's Tag through Convert.ToInt32,
                                // which gives 0 for a null Tag. For icon type "ASR500" or "VI"
                                // with getTarget 2, the host's Name is blanked before the host is
                                // disposed.
                                if (_area[Convert.ToInt32(childCtrl.Tag)].imageInfo.iconType == "ASR500" || _area[Convert.ToInt32(childCtrl.Tag)].imageInfo.iconType == "VI")
                                {
                                    if (_area[Convert.ToInt32(childCtrl.Tag)].imageInfo.getTarget == 2)
                                    {
                                        childCtrl.AxHost.Name = "";
                                    }
                                }
                                // Mono hosts no ActiveX: the video controls reach their host control through IVideoActiveX.AxHost, not a cast to AxHost.
                                childCtrl.AxHost.Dispose();
                            }
                            // OCX化した部品以外の場合
                            else
                            {
                                // Controls without a host are closed with svClose and then
                                // disposed; a type other than VIVideo or EvVideo would fail the
                                // EvVideo cast.
                                if (childCtrl.GetType() == typeof(VIVideo))
                                {
                                    ((VIVideo)childCtrl).svClose();
                                }
                                else
                                {
                                    ((EvVideo)childCtrl).svClose();
                                }
                                ((UserControl)childCtrl).Dispose();
                            }
                            childCtrl = null;
                        }
                        if (childInfoBar != null)
                        {
                            childInfoBar.Dispose();
                            childInfoBar = null;
                        }
                    }
                    // The panel's menu, handlers and geometry are cleared after its children, and
                    // the panel is disposed last.
                    ctrl.ContextMenuStrip = null;

                    // IEMのコントロールとの関連を破棄
                    ctrl.Click -= new EventHandler(this.Area_Click);
                    // ダブルクリックとの関連を破棄
                    ctrl.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                    // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                    ctrl.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                    // 移動操作完了タスクとの関連を破棄のため、
                    // IEIMプロパティに、値を設定しない。
                    ctrl.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                    // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                    ctrl.MouseDown -= new MouseEventHandler(this.Area_MouseDown);

                    // Panelのサイズクリア
                    ctrl.Size = System.Drawing.Size.Empty;
                    ctrl.Location = System.Drawing.Point.Empty;

                    ctrl.Dispose();
                }
            }
            // The bar kept from the four-area branch is disposed only here, after the loop over
            // Controls has finished.
            if (imageInformationBar != null)
            {
                imageInformationBar.Dispose();
                imageInformationBar = null;
            }
            // When imageInfoIni is true (it defaults to false), the area's imageInfo is replaced
            // with a new ImageInfo after teardown. Example: DeleteImageArea(3, status, true)
            // resets _area[3].imageInfo.
            if (imageInfoIni)
            {
                _area[areaNo].imageInfo = new ImageInfo();
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteImageArea() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 指定したエリアのビデオコントロールを削除する
        /// </summary>
        /// <param name="areaNo">削除したいエリアの番号</param>
        /// <param name="networkErrorStatus">ネットワーク状態</param>
        private void DeleteVideoCtr(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            // Only the video control is removed; the panel and any bar stay in place.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteVideoCtr() Start area=" + areaNo.ToString());

            // 指定したエリアの画像を停止する
            StopImage(areaNo, networkErrorStatus);

            // The lookup runs after StopImage, so it finds the same control that was just stopped.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                if (video.Fish3DVisible)
                {
                    // Fish3D Close
                    Keep3dInfo(video);

                }
                // IEMとの関連を破棄
                video.Click -= new EventHandler(this.Area_Click);
                // ダブルクリックとの関連を破棄
                video.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                // ブラック画像通知タスクとの関連を破棄
                video.BlackImage -= new EventHandler(this.Area_BlackImage);
                // コントロールをドラッグ ス エンド ドロップするために使用される、指定されたマウス ボタンが押されているかを示す値を取得する　との関連を破棄
                video.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                // コントロールの上にいるときにマウス ボタンが解放された場合、MouseUp イベントを解除する
                video.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                // 移動操作完了タスクとの関連を破棄
                video.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);
                // マウスホイール通知タスクとの関連を破棄
                video.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                // PantiltClickタスクとの関連を破棄
                video.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);

                // EvApi Event ========================================================
                // エラーステータス変更との関連を破棄
                video.EvError -= new EventHandler<ErrorArgs>(Area_EvVideo_Error);
                // 再生状態変更との関連を破棄
                video.EvPlayStatus -= new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);
                // 録画状態変更との関連を破棄
                video.EvRecordStatus -= new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);
                // 検索状態変更との関連を破棄
                video.EvSearchStatus -= new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);
                // ダウンロード状態変更との関連を破棄
                video.EvDownloadStatus -= new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);

                // Either the host or the video control itself is disposed; unlike the other delete
                // methods, this path does not call svClose before disposing.
                if (video.AxHost != null)
                {
                    // Mono hosts no ActiveX: the video controls reach their host control through IVideoActiveX.AxHost, not a cast to AxHost.
                    video.AxHost.ContextMenuStrip = null;
                    // 破棄
                    video.AxHost.Dispose();
                }
                else
                {
                    ((UserControl)video).ContextMenuStrip = null;
                    // 破棄
                    ((UserControl)video).Dispose();
                }
            }
            video = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DeleteVideoCtr() End area=" + areaNo.ToString());
        }
        #endregion Method(Delete)
    }
}
