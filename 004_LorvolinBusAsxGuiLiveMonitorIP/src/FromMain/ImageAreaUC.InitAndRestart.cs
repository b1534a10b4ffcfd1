/*
 * Stops, resets, restarts and clears the video areas of ImageAreaUC, and maps camera layout data
 * onto area numbers. InitAllImageArea stops every stream first, then clears the information bars,
 * and detaches handlers from the panel's video controls and disposes them. RestartAllArea and
 * RestartAllAreaForSearch use _playState to choose between starting live video and calling
 * GoToPlay with _playBackTime. Each stop, start and clear asks CommandManager for a command by
 * equipment id and acts only when that command reports Available, passing the shared memory name,
 * _ProcNo and the mutex. SetCameraInfo assigns each ImageInfo to the area number that
 * _screenComponent gives for the screen count.
 */
using System;
using ASM970.Lib.VIApi;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ASM970.Lib.EvApi;

using ASM970.control.GUI.FMPanel.FaceMatching;
using System.Drawing.Imaging;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージエリアコントロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region [イメージエリアの初期化処理]

        /// <summary>
        /// 全てのイメージエリアのイメージ表示をクリアし、枠、黒枠、情報バーを白く初期化する
        /// </summary>
        private void InitAllImageArea()
        {
            // StopAllImage runs before any handler is detached or any control is disposed, so the
            // streams are stopped while their controls still exist.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "InitAllImageArea()");

            // ビデオを停止させる（全エリア）
            StopAllImage(NetworkErrorStatus.None);

            // 全ての情報バーを初期化する
            foreach (Control ctrl in Controls)
            {
                // A top-level control is tested both as an information bar and by name in the same
                // pass, so one control can go through both branches; setting bar to null only
                // clears the local variable.
                ImageInformationBar bar = ctrl as ImageInformationBar;
                if (bar != null)
                {
                    // テキストと画像をクリアする
                    bar.TextAreaA = null;
                    bar.TextAreaB = null;
                    bar.IconImage = ImageInformationBar.IconImageType.Nothing;

                    //情報バーインスタンスをクリアする
                    bar = null;
                }

                // ペインコントロールの場合
                if (ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    // Each video control is disposed inside this loop, which runs over a copy of the
                    // parent's Controls collection. The handlers must be detached before Dispose
                    // so that no late event reaches this control.
                    Control[] childCtrls = new Control[ctrl.Controls.Count];
                    // Dispose removes a child from its parent's Controls collection, which would
                    // disturb enumeration of the live collection; the array snapshot keeps this
                    // loop stable while children are disposed.
                    ctrl.Controls.CopyTo(childCtrls, 0);
                    foreach (Control ctrl2 in childCtrls)
                    {
                        // イメージエリアの場合
                        IVideoActiveX videoActiveX = ctrl2 as IVideoActiveX;
                        // Only children that implement IVideoActiveX are unhooked and disposed;
                        // other children, such as information bars, stay in the panel and are
                        // reset by the loop further down.
                        if (videoActiveX != null)
                        {
                            // イベントハンドラを解除する
                            // 枠移動
                            videoActiveX.Click -= new EventHandler(this.Area_Click);

                            // 拡大
                            videoActiveX.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            // マウスドラッグによるドラッグ&ズームのイベント追加
                            videoActiveX.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            // MouseUp carries two handlers, Area_MouseUp and Area_DragAndZoom, and
                            // each needs its own removal; leaving one attached would keep the
                            // disposed control referencing this one.
                            videoActiveX.MouseUp -= new MouseEventHandler(this.Area_MouseUp);

                            // ドラッグ＆ズーム
                            videoActiveX.MouseUp -= new MouseEventHandler(this.Area_DragAndZoom);

                            // 縮小
                            videoActiveX.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);

                            // A new delegate instance can be used for removal because delegates
                            // compare equal by target and method, so this removes the
                            // Area_PanTiltClick subscription.
                            videoActiveX.MouseClick -= new MouseEventHandler(this.Area_PanTiltClick);

                            // ブラックイメージ(AIUC)
                            videoActiveX.BlackImage -= new EventHandler(this.Area_BlackImage);

                            // The Ev events use typed argument classes, so each removal must name
                            // the same handler and the same generic EventHandler type that was
                            // used to subscribe.
                            videoActiveX.EvError -= new EventHandler<ErrorArgs>(this.Area_EvVideo_Error);
                            videoActiveX.EvPlayStatus -= new EventHandler<PlayStatusArgs>(this.Area_EvVideo_PlayStatus);
                            videoActiveX.EvRecordStatus -= new EventHandler<RecordStatus>(this.Area_EvVideo_RecordStatus);
                            videoActiveX.EvSearchStatus -= new EventHandler<SearchStatus>(this.Area_EvVideo_SearchStatus);
                            //SD再生のダウンロード通知用ハンドラを削除
                            videoActiveX.EvDownloadStatus -= new EventHandler<DownloadStatus>(this.Area_EvVideo_DownloadStatus);

                            // 右クリックメニューを削除する
                            ctrl2.ContextMenuStrip = null;

                            // メモリ解放をする
                            ctrl2.Dispose();
                        }
                    }

                    // 情報バーを初期化する
                    foreach (Control ctrl3 in ctrl.Controls)
                    {
                        // This loop walks the live collection after the disposals, so it sees only
                        // the surviving children, and information bars are among them.
                        ImageInformationBar infoBar = ctrl3 as ImageInformationBar;
                        if (infoBar != null)
                        {
                            // テキストと画像をクリアする
                            infoBar.TextAreaA = null;
                            infoBar.TextAreaB = null;
                            infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定したエリアのインフォメーションバーを初期化（再編集中画像を消去）する
        /// </summary>
        /// <param name="areaNo"></param>
        private void InitInfoBar( int areaNo )
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "InitInfoBar() area=" + areaNo.ToString("d"));
            // 情報バーの取得
            ImageInformationBar bar = GetImageInformationBarOfSpecifiedArea(areaNo);

            // If GetImageInformationBarOfSpecifiedArea finds no bar for areaNo, the method does
            // nothing apart from writing the log line.
            if ( bar != null )
            {
                bar.TextAreaA = null;
                bar.TextAreaB = null;
                bar.IconImage = ImageInformationBar.IconImageType.Nothing;
            }
        }

        /// <summary>
        /// 停止している全エリアの動作を再開させる。停止していないエリアは影響しない。
        /// </summary>
        private void RestartAllArea(bool notStartSST = false, List<int> errorCameraList = null)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllArea() Start");

            // Only the Live, Play and PlaySD states restart anything; in any other state the
            // method writes the start and end log lines and returns.
            switch (_playState)
            {

                case PlayStateType.Live:
                    // notStartSST and errorCameraList are passed through unchanged, so cameras in
                    // the list are skipped by StartLiveAllArea.
                    StartLiveAllArea(notStartSST, errorCameraList);
                    break;

                case PlayStateType.Play:

                    // Playback restarts from the stored _playBackTime; if it is null, nothing
                    // restarts and only an error line is logged.
                    if (_playBackTime != null)
                    {
                        // 通常画面以外で、再生ストリームモードが1の場合
                        bool isSubStream = false;
                        // The sub stream is chosen only when both conditions hold. For example,
                        // AreaMode Normal always uses the main stream, while a non-Normal mode
                        // with PlayStreamMode 1 gives isSubStream true.
                        if (this.AreaMode != AreaModeType.Normal && SettingData.Instance.PlayStreamMode == 1)
                        {
                            isSubStream = true;
                        }
                        GoToPlay(_playBackTime, SdSearchStatus.NotStarted, isSubStream);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllArea() ERROR 再生時刻がnull");
                    }
                    break;
                case PlayStateType.PlaySD:

                    if (_playBackTime != null)
                    {
                        // SD playback restarts with SdSearchStatus.Started and always uses the
                        // main stream, whatever the area mode is.
                        GoToPlay(_playBackTime, SdSearchStatus.Started, false);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllArea() ERROR SD再生時刻がnull");
                    }
                    break;
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllArea() End");
        }

        /// <summary>
        /// 停止している全エリアの動作を再開させる。停止していないエリアは影響しない。
        /// ライブ最大数制限の向こう側から強制的に呼ばれる可能性があるので注意
        /// </summary>
        /// <param name="streamType">ストリーム種別</param>
        private void RestartAllAreaForSearch(int streamType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllAreaForSearch() Start");

            // Unlike RestartAllArea, the Live state has no case here, so a live area is never
            // restarted by this method.
            switch (this._playState)
            {
                case PlayStateType.Play:
                    if (_playBackTime != null)
                    {
                        // The caller's streamType is used only for normal playback; the PlaySD
                        // case below always passes stream type 1.
                        GoToPlayForSearch(_playBackTime, SdSearchStatus.NotStarted, streamType);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllAreaForSearch() ERROR 再生時刻がnull");
                    }
                    break;
                case PlayStateType.PlaySD:
                    if (_playBackTime != null)
                    {
                        GoToPlayForSearch(_playBackTime, SdSearchStatus.Started, 1);
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllAreaForSearch() ERROR SD再生時刻がnull");
                    }
                    break;
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "RestartAllAreaForSearch() End");
        }

        #endregion　イメージエリアの初期化処理

        #region [動作中のカメラ画像を停止する処理]

        /// <summary>
        /// イメージエリアの状態により、停止処理をする。（LIVEコマンド画像取得、共通IF）
        /// </summary>
        /// <param name="ivideoactivex">停止状態の判定をするVideoActiveX</param>
        /// <param name="networkErrorStatus">ネットワークエラーのステータス(SyncStopであるか等の判定用)</param>
        /// <param name="areaNo">空表示用のエリア番号</param>
        private void StopVideoActiveX(IVideoActiveX ivideoactivex, NetworkErrorStatus networkErrorStatus, int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StopVideoActiveX() Start");
            QueryCommandParameter args = new QueryCommandParameter();
            args.EquipmentId = ivideoactivex.EquipmentId;

            // The control's Status selects the stop command: Live uses COMMANDNAME_LIVE and
            // StopLive, Play uses COMMANDNAME_PLAY and StopPlay, and Free uses "ForcedStop". Any
            // other status, or a command that is not Available, stops nothing and logs nothing
            // extra.
            if (ivideoactivex.Status.Equals(VideoActiveXStatus.Live))
            {
                CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, args);
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    APLog.RnoteOverLIVEIP();

                    ((ILive)commandInfo.Command).StopLive(new IVideoActiveX[] { ivideoactivex },
                        networkErrorStatus,
                        _shareMemName, _ProcNo, _shareMemMutex, false);
                }
            }
            else if (ivideoactivex.Status.Equals(VideoActiveXStatus.Play))
            {
                CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, args);
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    // StopPlay receives _parentimageCount, where StopLive above receives false;
                    // each call wraps the single control in a one-element array.
                    APLog.RnoteOverLIVEIP();

                    ((IPlay)commandInfo.Command).StopPlay(new IVideoActiveX[] { ivideoactivex },
                        networkErrorStatus,
                        _shareMemName, _ProcNo, _shareMemMutex ,_parentimageCount);
                }
            }
            else if (ivideoactivex.Status.Equals(VideoActiveXStatus.Free))
            {
                CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand("ForcedStop", args);
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    ((IForcedStop)commandInfo.Command).ForcedStop(new IVideoActiveX[] { ivideoactivex },
                        _shareMemName, _ProcNo, _shareMemMutex, networkErrorStatus);
                }
            }

            // Setting args to null only releases the local reference.
            args = null;
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StopVideoActiveX() End");
        }

        #endregion  //動作中のカメラ画像を停止する処理

        #region [回線切断以外のカメラ画像を開始する処理]

        /// <summary>
        /// 指定されたイメージエリアにおいて、ライブ映像を開始する。（LIVEコマンド画像取得、共通IF経由）
        /// </summary>
        /// <param name="areaNo">イメージエリアの番号</param>
        /// <param name="errorCameraList">エラーが発生しているカメラのリスト</param>
        private void StartLiveSelectArea(int areaNo, bool notStartSST = false, List<int> errorCameraList = null)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StartLiveSelectArea() Start area=" + areaNo.ToString("d"));

            // コマンドでStartLiveを呼び出し
            IVideoActiveX ivideoactiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // If no control exists for areaNo, nothing is started, but the closing log still reads
            // _area[areaNo], so areaNo must be a valid index into _area.
            if (ivideoactiveX != null)
            {
                QueryCommandParameter args = new QueryCommandParameter();
                args.EquipmentId = ivideoactiveX.EquipmentId;
                CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, args);

                List<IVideoActiveX> list = new List<IVideoActiveX>();

                // When the live command is not Available, the area is left as it was and its
                // isLive flag keeps its earlier value. A null errorCameraList means every camera
                // counts as usable.
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    // リトライオーバーしているカメラの場合は、動画表示を停止する。
                    if (errorCameraList == null || !errorCameraList.Contains(ivideoactiveX.CameraId))
                    {
                        // 確認済みカメラリストに格納
                        list.Add(ivideoactiveX);

                        // The fisheye crop is set with PlayStateType.Live before StartLive, in the
                        // same order as in StartLiveAllArea.
                        SetFishEyeCropBeforeStartLive(ivideoactiveX, PlayStateType.Live);

                        // The attendance-learning title is removed only when all three conditions
                        // hold: PCMORLearnStat is -1, MorTextEnable is true and
                        // MORInitialLearnMode is not 2.
                        if (_pcMorCheckFlag)
                        {
                            // 在席設定処理での表示をOFFする。
                            if (ivideoactiveX.PCMORLearnStat == -1
                                && ivideoactiveX.MorTextEnable
                                && ivideoactiveX.MORInitialLearnMode != 2
                                )
                            {
                                // 在席解析中のメッセージが表示されている場合、
                                // こちらでメッセージを表示ON/OFF制御を行っているので
                                // 画像が正しく表示された場合はOFFに。
                                ivideoactiveX.DeleteTitle(
                                    (int)ImageInformationBar.PriorityOrder.InitialLearningStat);
                                // Clearing MorTextEnable means a later restart of this area no
                                // longer meets the condition, so the title is not deleted twice.
                                ivideoactiveX.MorTextEnable = false;
                            }
                        }
                        // 20120803 START
                        if (_liveIndex == MIN_TIMER_INTERVAL && this._areaMode == AreaModeType.Normal && 
                            _imageDisplayMethod != 2)
                        {
                            // Fixed zoom is enabled only when _liveIndex equals
                            // MIN_TIMER_INTERVAL, the area mode is Normal and _imageDisplayMethod
                            // is not 2.
                            SetFixedZoomEnable(ivideoactiveX);
                        }
                        // 20120803 END

                        if (list.Count >= 1)
                        {
                            // The list holds exactly the one control added above, so StartLive is
                            // called for this area alone.
                            ILive i = ((ILive)commandInfo.Command);

                            // ディスプレイ型番号を計算する
                            int initProcNo = 0;
                            // The display number is offset by process: _ProcNo 0 gives areaNo, 1
                            // gives areaNo+4, 2 gives areaNo+32 and 3 gives areaNo+36. For
                            // example, area 2 under _ProcNo 1 gives 6. Any other _ProcNo leaves
                            // the value at 0.
                            switch (_ProcNo)
                            {
                                case 0:
                                    initProcNo = areaNo;
                                    break;

                                case 1:
                                    initProcNo = areaNo + 4;
                                    break;

                                case 2:
                                    initProcNo = areaNo + 32;
                                    break;

                                case 3:
                                    initProcNo = areaNo + 36;
                                    break;
                            }

                            // The boolean result of StartLive becomes
                            // _area[areaNo].imageInfo.isLive, which the closing log line prints.
                            APLog.RnoteOverLIVEIP();

                            // リトライオーバーしていないカメラの場合は、アクティブ化する。また、ブラックイメージを消去する。
                            bool result = i.StartLive(list.ToArray(),
                                _parentimageCount, //FM対応で追加
                                _shareMemName, initProcNo, _shareMemMutex, notStartSST);

                            // 状態を保持
                            _area[areaNo].imageInfo.isLive = result;

                            i = null;
                        }
                    }
                    else
                    {
                        // A camera in errorCameraList is not started: its retained image is turned
                        // off and its picture is cleared, and its isLive flag is left unchanged.
                        ivideoactiveX.LeaveImageEnable = 0;
                        ivideoactiveX.ClearVideoImage();
                    }
                }

                args = null;
                commandInfo = null;
            }

            // キャッシュをクリアする
            ivideoactiveX = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StartLiveSelectArea() End area=" + areaNo.ToString("d") + " ●result=" + _area[areaNo].imageInfo.isLive.ToString());
        }

        /// <summary>
        /// 指定されたイメージエリアにおいて、ライブ映像を開始する。（LIVEコマンド画像取得、共通IF経由）
        /// </summary>
        private void StartLiveAllArea(bool notStartSST = false, List<int> errorCameraList = null)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StartLiveAllArea() Start");

            // Each VideoCtrs entry carries an equipment id, an area number and its video controls.
            // The live command is queried once per entry, and one StartLive call covers all of
            // that entry's accepted controls.
            List<VideoCtrs> vcList = GetVideoCtrList();

            // 全エリアのカメラをループ
            foreach (VideoCtrs vc in vcList)
            {
                // コマンドでStartLiveを呼びだし
                QueryCommandParameter args = new QueryCommandParameter();
                args.EquipmentId = vc.EquipmentId;
                CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, args);

                List<IVideoActiveX> list = new List<IVideoActiveX>();       // 確認済みカメラリスト

                // An entry whose live command is not Available is skipped whole, and its area's
                // isLive flag is not touched.
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    // 対象のカメラの数だけ, 表示処理を実行する
                    foreach (IVideoActiveX ivideoactiveX in vc.iVideoActiveX)
                    {
                        // リトライオーバーしているカメラの場合は、動画表示を停止する。
                        if (errorCameraList == null || !errorCameraList.Contains(ivideoactiveX.CameraId))
                        {
                            // Cameras in errorCameraList are skipped here, but unlike
                            // StartLiveSelectArea their images are not cleared.
                            list.Add(ivideoactiveX);        // 確認済みカメラリストに格納

                            SetFishEyeCropBeforeStartLive(ivideoactiveX,PlayStateType.Live);

                            if (_pcMorCheckFlag)
                            {
                                // 在席検出
                                if (ivideoactiveX.PCMORLearnStat == -1
                                    && ivideoactiveX.MorTextEnable
                                    && ivideoactiveX.MORInitialLearnMode != 2
                                    )
                                {
                                    // 在席解析中のメッセージが表示されている場合、
                                    // こちらでメッセージを表示ON/OFF制御を行っているので
                                    // 画像が正しく表示された場合はOFFに。
                                    ivideoactiveX.DeleteTitle(
                                        (int)ImageInformationBar.PriorityOrder.InitialLearningStat);
                                    ivideoactiveX.MorTextEnable = false;
                                }
                            }

                            // 20120803 START
                            if (_liveIndex == MIN_TIMER_INTERVAL && this._areaMode == AreaModeType.Normal && 
                                _imageDisplayMethod != 2)
                            {
                                SetFixedZoomEnable(ivideoactiveX);
                            }
                            // 20120803 END
                        }
                    }

                    // If every control of the entry is in errorCameraList, StartLive is not called
                    // and the area's isLive keeps its earlier value.
                    if (list.Count >= 1)
                    {
                        // Here vc.AreaNo is passed directly as the display number, without the
                        // _ProcNo offset that StartLiveSelectArea applies.
                        APLog.RnoteOverLIVEIP();

                        // リトライオーバーしていないカメラの場合は、アクティブ化する。また、ブラックイメージを消去する。
                        bool result = ((ILive)commandInfo.Command).StartLive(list.ToArray(),
                            _parentimageCount,  //FM対応で追加
                            _shareMemName, vc.AreaNo,  _shareMemMutex, notStartSST);

                        // 状態を保持
                        _area[vc.AreaNo].imageInfo.isLive = result;
                    }
                }

                // キャッシュをクリアする
                args = null;
                commandInfo = null;
            }

            // The list is cleared after all entries have been handled, so the controls are
            // released in one step.
            vcList.Clear();
            vcList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "StartLiveAllArea() End");
        }

        #endregion  //回線切断以外のカメラ画像を開始する処理

        #region [特定カメラの映像消去処理]
        /// <summary>
        /// 指定カメラのイメージエリアのイメージを消去する
        /// 再生画像の消去用に作った。
        /// </summary>
        /// <param name="equipmentId"></param>
        public void ClearImageAllArea(int equipmentId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "ClearImageAllArea() Start");

            List<VideoCtrs> vcList = GetVideoCtrList();

            // 全エリアのカメラをループ
            foreach (VideoCtrs vc in vcList)
            {
                // Only entries whose EquipmentId matches are cleared; if none match, the method
                // only writes its two log lines.
                if (equipmentId == vc.EquipmentId)
                {
                    // ライブコマンドを取得
                    QueryCommandParameter args = new QueryCommandParameter();
                    args.EquipmentId = vc.EquipmentId;
                    CommandInfo commandInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, args);

                    if (commandInfo.CommandStatus == CommandStatus.Available)
                    {
                        // Clearing uses the live command even for a playback image, because that
                        // command provides both the multi-live control and the monitor selection.
                        ILive liveCommand = ((ILive)commandInfo.Command);

                        IVideoActiveX[] ivideoactivex = vc.iVideoActiveX.ToArray();

                        // マルチライブ用コントロールを取得
                        IVideoActiveX multi = liveCommand.getASR500MultiLiveUC();
                        // For each area control, setASR500CurrentMonitor first selects that
                        // control's window handle, and then ClearImage is called on the multi-live
                        // control. This order must be kept. If there is no multi-live control,
                        // nothing is cleared.
                        if (ivideoactivex != null && multi != null)
                        {
                            for (int i = 0; i < ivideoactivex.Length; i++)
                            {
                                if (ivideoactivex[i].UserControl != null)
                                {
                                    // The exact type comparison does not match subclasses: any
                                    // UserControl that is not exactly VIVideo goes to the EvVideo
                                    // branch.
                                    if (ivideoactivex[i].UserControl.GetType() == typeof(VIVideo))
                                    {
                                        // OpenGLの表示
                                        VIVideo activex = (VIVideo)ivideoactivex[i].UserControl;
                                        if (activex != null)
                                        {
                                            // A return of -1 is only logged; ClearImage is still
                                            // called afterwards for this control.
                                            if (liveCommand.setASR500CurrentMonitor(activex.Handle) == -1)
                                            {
                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "Multi UserEvAPI SetCurrentMonitor error(ClearImageAllArea) area=" + ivideoactivex[i].Tag.ToString());
                                            }

                                            ((UserVIAPI)(VIVideo)multi).ClearImage();
                                        }
                                    }
                                    else
                                    {
                                        // GDIの表示
                                        EvVideo activex = (EvVideo)ivideoactivex[i].UserControl;
                                        if (activex != null)
                                        {
                                            if (liveCommand.setASR500CurrentMonitor(activex.Handle) == -1)
                                            {
                                                APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "Multi UserEvAPI SetCurrentMonitor error(ClearImageAllArea) area=" + ivideoactivex[i].Tag.ToString());
                                            }

                                            ((UserEvAPI)(EvVideo)multi).ClearImage();
                                        }
                                    }
                                }

                            }
                        }
                    }

                    // キャッシュをクリアする
                    args = null;
                    commandInfo = null;

                }
            }

            vcList.Clear();
            vcList = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "ClearImageAllArea() End");
        }

        #endregion  //特定カメラの映像消去処理

        #region [カメラ情報の設定を行います]
        /// <summary>
        /// カメラ情報の設定を行います
        /// </summary>
        /// <param name="imageInfo">カメラの配置情報</param>
        private void SetCameraInfo(ImageInfo[] imageInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "SetCameraInfo()");
            // The camera count chosen by the caller drives everything that follows, while
            // GetScreenCount may change the screen count according to _areaMode before areaSet is
            // built.
            int cameraCount = imageInfo.Length;
            int screenCount = cameraCount;

            // スクリーンの設定（デフォルト）
            screenCount = GetScreenCount(screenCount, this._areaMode);

            // エリア番号の取得
            int[] areaSet = this._screenComponent.GetAreaNo(screenCount);

            switch (cameraCount)
            {
                // A single camera always goes to area 0, and the selected position is reset to 0
                // to match it.
                case 1:

                    // 選択位置を初期化する
                    this._selectPositon = 0;

                    // カメラ情報を保持
                    this.SetCameraInfo(imageInfo[0], 0);
                    break;

                // For these counts, the camera at index i goes to area areaSet[i], so imageInfo
                // must have at least areaSet.Length entries; for example, with 4 cameras,
                // imageInfo[3] goes to areaSet[3].
                case 2:
                case 4:
                case 5:
                case 6:
                case 9:
                case 16:

                    // カメラ情報を保持
                    for (int index = 0; index < areaSet.Length; index++)
                    {
                        this.SetCameraInfo(imageInfo[index], areaSet[index]);
                    }

                    break;

                // With 64 cameras, areaSet is not used: camera index i goes straight to area i,
                // from 0 to 63.
                case 64:

                    // カメラ情報を保持
                    for (int index = 0; index < cameraCount; index++)
                    {
                        this.SetCameraInfo(imageInfo[index], index);
                    }

                    break;

                // These counts use the same areaSet mapping as the group above, each camera going
                // to the area number at its own index.
                case 3:
                case 7:
                case 10:
                case 13:

                    // カメラ情報を保持
                    for (int index = 0; index < areaSet.Length; index++)
                    {
                        this.SetCameraInfo(imageInfo[index], areaSet[index]);
                    }

                    break;

                // For any other camera count, including 0, only an error line is logged and no
                // camera information is stored.
                default:
                    //エラー処理を実行
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Function, "SetCameraInfo() ERROR");
                    break;
            }
        }
        #endregion
    }
}
