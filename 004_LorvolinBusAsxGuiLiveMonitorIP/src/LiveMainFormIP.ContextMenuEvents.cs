/*
 * Handles the live monitor form's context-menu, window and keyboard events. Most actions either
 * drive the image area control directly (stream switching, fisheye decode modes, panorama
 * rotation, lock-on, face tracking) or send a notification to every connected WCF client in
 * ServerImpl.Clients. Download, clear and Alt+F4 exit notifications run on a new thread that logs
 * each client's failure and moves on; face-track, full-screen, live-close and group notifications
 * loop on the UI thread without a catch. Group, sequence and clear actions first await the image
 * area's exclusion check and do nothing further if it fails. Handlers share the current selection
 * in uiaImageArea, the monitor indices _LiveMonitorIdx and _LiveMonitorIPIdx, and the
 * always-display audio flag.
 */
#region Using

using System;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AsLogicMain = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain;

#endregion Using

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region Method

        #region イベント（メニュー関係）
        /// <summary>
        /// ストリーム制御ボタンクリック処理（従来）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStreamControlorg_Click(object sender, EventArgs e)
        {
            const bool usbMemoryFlag = false; // #56753対応に合わせ、force指定
            // Both flags are fixed false values that are only passed on to the operation log call
            // below.
            const bool JPEG2000 = false;
            // The operation is logged before the play-state check, so it is recorded even when the
            // area is neither stopped nor playing and nothing else happens.
            OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_ORG", true, true, usbMemoryFlag, JPEG2000);
            // In the stopped state the selected area is restarted as live video with a stream type
            // taken from the camera record; in the playing state playback is restarted at the
            // current time instead.
            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Stop)
            {
                // The selected area's info is the base, and only its streamType is changed before
                // it is handed to StartLiveSingularImage.
                ImageAreaUC.ImageInfo imageInfo = uiaImageArea.SelectAreaInfo;
                CameraModel cameraInfo = null;
                // Camera info is filled through the ref argument; if nothing is filled it stays
                // null and the else branch falls back to stream type 0.
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraInfo);
                int intStreamType;
                if (cameraInfo != null)
                {
                    //ストリーム情報選択
                    if (cameraInfo.StreamType != (int)StreamType.Auto1)
                    {
                        // A camera whose stream type is anything other than Auto1 uses that type
                        // as it is.
                        imageInfo.streamType = cameraInfo.StreamType;
                    }
                    else
                    {
                        // For Auto1 the type is the Stream_auto_1 constant plus one; for example a
                        // constant of 1 gives streamType 2.
                        intStreamType = ConstantManager.Instance.GetAsInt(@"Stream_auto_1");
                        imageInfo.streamType = intStreamType + 1;
                    }

                    // #51317 マスキング用ストリーム
                    if (cameraInfo.AIPrivacyGuard >= 1)
                    {
                        // AIPG機能で且つAIPGがやチャンネルが含まれている場合、マスキング用ストリームに切替え
                        imageInfo.streamType = (int)StreamModeCalculation.ConvertToStreamTypeUsedInMosaic((StreamType)imageInfo.streamType,
                            cameraInfo.AIPrivacyGuardCh != AIPGType.ACh); // AIPG（Aチャンネル）の場合はfalse（AIPG（Bチャンネル）はtrue）

                        // AIPGに合わせたメニューの表示に切り替え #51317
                        if ((imageInfo.streamType == (int)StreamType.PrivacyGuardOff) || (imageInfo.streamType == 4))
                        {
                            // cameraInfo.AIPrivacyGuard が 1 or 3 SplitPixel&PrivacyGuard ON(1)か、Auto(3) の場合
                            //   StreamType は 2(PrivacyGuardOff)
                            cmnPrivacyGuardOn.Checked = false;
                            // The two privacy-guard items are always set opposite to each other,
                            // so exactly one of them is checked after this block.
                            cmnPrivacyGuardOff.Checked = true;
                        }
                        else
                        {
                            // Any other mosaic stream type shows privacy guard as on.
                            cmnPrivacyGuardOn.Checked = true;
                            cmnPrivacyGuardOff.Checked = false;
                        }

                    }

                }
                else
                {
                    // カメラが存在しない場合もしくは、切り替えたストリーム情報でアーカイブ映像の取得がされなかった時のケア
                    // 従来の挙動の通りにしておく
                    imageInfo.streamType = 0;
                }

                // The area is started live with the adjusted info whether or not the camera was
                // found.
                uiaImageArea.StartLiveSingularImage(imageInfo);
            }
            else if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
            {
                // Playtime can be null, in which case a click in the playing state does nothing
                // beyond the log entry above.
                AsDateTime time = uiaImageArea.Playtime;
                if (time != null)
                {
                    bool playStreamMode = false;

                    // Play is stopped and then resumed from the saved time, which reopens playback
                    // with the stream mode chosen below.
                    uiaImageArea.StopPlay();
                    // The alternate stream mode is used only outside NormalMode and only when the
                    // PlayStreamMode setting is 1; in every other case the standard mode is kept.
                    if ((uiaImageArea.AreaMode != ImageAreaUC.AreaModeType.NormalMode) && (SettingData.Instance.PlayStreamMode == 1))
                    {
                        playStreamMode = true;
                    }
                    uiaImageArea.GoToPlay(time, SdSearchStatus.Standard, playStreamMode);
                    // The two stream menu items are set opposite to each other to match the mode
                    // just passed to GoToPlay.
                    cmnStreamControl1.Checked = !playStreamMode;
                    cmnStreamControl2.Checked = playStreamMode;
                }
            }
        }
        /// <summary>
        /// ダウンロードボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnDownload_Click(object sender, EventArgs e)
        {
            // The wait cursor is not reset in this method; the worker thread resets it through
            // BeginInvoke after all clients have been notified.
            this.Cursor = Cursors.WaitCursor;

            // The selected area's time is captured on the UI thread before the worker starts,
            // while the area's IDs and play state are read inside the worker.
            AsDateTime mosaicTime = uiaImageArea.SelectAreaTime;

            // Client notifications run on a new thread, so the click handler returns at once while
            // each WCF call is made.
            Thread thr = new Thread(
                new ThreadStart(
                () =>
                {
                    // One ClDownloadNtyData is built and sent unchanged to every client;
                    // DownloadAll marks it apart from the quick download requests.
                    ClDownloadNtyData data = new ClDownloadNtyData();
                    data.equipmentID = uiaImageArea.SelectAreaInfo.equipmentID;
                    data.cameraID = uiaImageArea.SelectAreaInfo.cameraID;
                    data.cameraCH = uiaImageArea.SelectAreaInfo.cameraCH;
                    data.playState = (int)uiaImageArea.PlayState;
                    // The time is split into its GMT value, time zone and summer-time flag, the
                    // three parts AsDateTime exposes.
                    data.selectAreaTime = mosaicTime.Gmt;
                    data.timeZone = mosaicTime.TimeZone;
                    data.summertime = mosaicTime.Summertime;
                    data.downloadType = ClDownloadNtyData.DownloadType.DownloadAll;

                    // The sequence log entry is written once per notification, not once per
                    // client.
                    APLog.SeqArrowLiveIpToOpe("ClDownloadNty");
                    // Each client is called in turn; an exception from one is logged and the loop
                    // continues with the next client.
                    foreach (IClient client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClDownloadNty(data);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClDownloadNty()" + ex.Message);
                        }
                    }

                    // The worker thread cannot change the cursor directly, so the reset is
                    // marshalled back to the UI thread. A client call that throws is logged, so
                    // this line is still reached.
                    this.BeginInvoke(new Action(() => { this.Cursor = Cursors.Default; }));
                }
                ));
            // The thread is started and not joined, so the handler returns while the wait cursor
            // is still shown.
            thr.Start();
        }

        /// <summary>
        /// クイックダウンロードボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnQuickDownload_Click(object sender, EventArgs e)
        {
            // Unlike the plain download, quick download takes its time from Playtime rather than
            // SelectAreaTime and needs it to be non-null.
            this.Cursor = Cursors.WaitCursor;

            AsDateTime mosaicTime = uiaImageArea.Playtime;
            // With no play time there is nothing to send, so the cursor is reset here and no
            // thread is started.
            if (mosaicTime == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            Thread thr = new Thread(
                new ThreadStart(
                () =>
                {
                    ClDownloadNtyData data = new ClDownloadNtyData();
                    data.equipmentID = uiaImageArea.SelectAreaInfo.equipmentID;
                    data.cameraID = uiaImageArea.SelectAreaInfo.cameraID;
                    data.cameraCH = uiaImageArea.SelectAreaInfo.cameraCH;
                    data.playState = (int)uiaImageArea.PlayState;
                    data.selectAreaTime = mosaicTime.Gmt;
                    data.timeZone = mosaicTime.TimeZone;
                    data.summertime = mosaicTime.Summertime;
                    // Apart from the time source, QuickDownload is the only value that differs
                    // from what the plain download sends.
                    data.downloadType = ClDownloadNtyData.DownloadType.QuickDownload;

                    APLog.SeqArrowLiveIpToOpe("ClDownloadNty");
                    foreach (IClient client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClDownloadNty(data);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClDownloadNty()" + ex.Message);
                        }
                    }

                    this.BeginInvoke(new Action(() => { this.Cursor = Cursors.Default; }));
                }
                ));

            thr.Start();
        }

        /// <summary>
        /// クイックダウンロード（全画面）ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnQuickDownloadAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // The same Playtime value, read once here, is sent for every qualifying area.
            AsDateTime mosaicTime = uiaImageArea.Playtime;
            if (mosaicTime == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            // One worker thread sends a separate quick download notification for each qualifying
            // area of the current area mode.
            Thread thr = new Thread(
                new ThreadStart(
                () =>
                {
                    // GetAreaNo returns the area numbers for the current mode, and each number
                    // indexes AreaImageData.
                    foreach (int mosac in uiaImageArea.GetAreaNo(uiaImageArea.AreaMode))
                    {
                        IVideoActiveX subImageInfo;

                        ImageAreaUC.ImageInfo subImage = uiaImageArea.AreaImageData[mosac].imageInfo;
                        // An area is sent only if it holds equipment (ID not zero), that equipment
                        // is a camera, and cropping is not enabled on it. For example, in a
                        // four-area layout with one empty area and one cropped camera, two
                        // notifications go out.
                        if (subImage.equipmentID != 0 && subImage.equipmentType == (int)EquipmentTypeCategory.Camera
                            && !uiaImageArea.CheckCroppingAreaEnable(mosac, out subImageInfo)) // Cropped Image Export
                        {
                            ClDownloadNtyData data = new ClDownloadNtyData();
                            data.equipmentID = subImage.equipmentID;
                            data.cameraID = subImage.cameraID;
                            data.cameraCH = subImage.cameraCH;
                            // Every area gets the same overall play state of the image area, not a
                            // per-area state.
                            data.playState = (int)uiaImageArea.PlayState;
                            data.selectAreaTime = mosaicTime.Gmt;
                            data.timeZone = mosaicTime.TimeZone;
                            data.summertime = mosaicTime.Summertime;
                            data.downloadType = ClDownloadNtyData.DownloadType.QuickDownload;

                            // The log entry is written once per qualifying area, before that
                            // area's clients are called.
                            APLog.SeqArrowLiveIpToOpe("ClDownloadNty");
                            foreach (IClient client in ServerImpl.Clients)
                            {
                                try
                                {
                                    client.ClDownloadNty(data);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClDownloadNty()" + ex.Message);
                                }
                            }
                        }
                    }

                    // The cursor reset runs even when no area qualified and nothing was sent.
                    this.BeginInvoke(new Action(() => { this.Cursor = Cursors.Default; }));
                }
                ));
            thr.Start();
        }

        /// <summary>
        /// 映像クリアボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cmnClear_Click(object sender, EventArgs e)
        {
            try
            {
                APLog.RnoteOverUSER("映像OFF");

                // The cursor set here is reset by the finally block on every path, including an
                // early return.
                this.Cursor = Cursors.WaitCursor;

                // If the exclusion check fails, the handler returns before logging or notifying.
                if (!await uiaImageArea.CheckExclusionControl())
                {
                    return;
                }

                // The clear is logged only after the exclusion check has passed.
                OperationLogWriterLap("OPE_LOG_CLEAR");

                // The worker picks the notification by area mode: FourMMode sends ClVideoOffNty,
                // and every other mode sends ClAreaClearNty.
                Thread thr = new Thread(
                new ThreadStart(
                () =>
                {
                    if (uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.FourMMode)
                    {
                        APLog.SeqArrowLiveIpToOpe("ClVideoOffNty");
                    }
                    else
                    {
                        APLog.SeqArrowLiveIpToOpe("ClAreaClearNty");
                    }

                    foreach (IClient client in ServerImpl.Clients)
                    {
                        // The area mode is read again for each client on the worker thread, so it
                        // is checked at call time rather than fixed when the thread starts.
                        if (uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.FourMMode)
                        {
                            try
                            {
                                client.ClVideoOffNty();
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClVideoOffNty()" + ex.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                client.ClAreaClearNty();
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClAreaClearNty()" + ex.Message);
                            }
                        }
                    }
                }
                ));
                // The finally block runs as soon as the thread has started, so the cursor returns
                // to default without waiting for the notifications to finish.
                thr.Start();
            }
            catch
            {
                // Any exception is rethrown as it is; the finally block still resets the cursor.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ロックオンボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnLockOn_Click(object sender, EventArgs e)
        {
            try
            {
                // uiaImageArea.SelectPositionを指定してカメラの制御を実行
                uiaImageArea.OperatesCameraManualLockOn(uiaImageArea.SelectPositon);
                // The lock-on is logged only after the camera call returns; if that call throws,
                // the log is skipped but the finally block still runs.
                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The cursor is reset on every exit from this handler, including when the lock-on
                // call throws.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion イベント（メニュー関係）

        #region フィッシュアイメニュー

        /// <summary>
        /// フィッシュアイ機能呼出しボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDisplay_Click(object sender, EventArgs e)
        {
            // The handler's class and method name are logged at Debug level; the same line opens
            // each fisheye and panorama handler below.
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");

            //Mainform専用なのでContorolメニューにあるフィッシュアイコントロール表示
            DisplayFishEyeControl(MaintenanceData.Instance.FishEyeFormWindowPoint, MaintenanceData.Instance.FishEyeFormImageSize);
            // The control is shown at the position and size kept in MaintenanceData and then
            // updated.
            UpdateFishEyeControl(true);

            OperationLogWriterLap("OPE_LOG_FISHEYE_CONTROL", true, true);

        }

        /// <summary>
        /// フィッシュアイ映像メニュー-魚眼表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDecodeFishEye_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // The decode mode is applied to the area at SelectPositon.
            uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, ImageAreaUC.FishEyeDecodeModeType.FishEye);

            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_FISHEYE", true, true);
            // 抽出音声Iconの常時表示　参考(generic_resources_001)
            // 複合機（4MM）の時で、フィッシュアイの場合（カメラの場合）は、常時表示Modeにより表示を変更する
            //okするか、選択画像を変更した時に再度チェックする
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W && _LiveMonitorIPIdx == 0)
            {
                //main画面
                bool selectAreaEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                // The audio icon is changed only for the main mosaic window (TYPE_MOSAIC_W with IP
                // index 0), and only when always-display mode is on.
                if (_exAudioIconAlwaysDispleayMode)
                {
                    // In plain fisheye mode the icon follows whether the selected area supports
                    // extraction audio, while the PTZ and panorama handlers below switch it off.
                    uiaImageArea.SetExtractionAudioMode(selectAreaEnable);
                }
            }
        }

        /// <summary>
        /// フィッシュアイ映像メニュー-1画面PTZ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDecode1PTZ_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // This handler differs from the plain fisheye handler in its decode mode, its log key
            // and its icon handling.
            uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1);

            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_1PTZ", true, true);

            // 抽出音声Iconの常時表示
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W && _LiveMonitorIPIdx == 0)
            {
                //main画面
                bool selectAreaEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);//音声表示のチェックはする
                // The same main-window and always-display conditions as in fisheye mode decide
                // whether the icon is changed.
                if (_exAudioIconAlwaysDispleayMode)
                {
                    uiaImageArea.SetExtractionAudioMode(false);//音声表示は常に消灯
                }
            }
        }

        /// <summary>
        /// フィッシュアイ映像メニュー-4画面PTZ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDecode4PTZ_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // The four-area PTZ mode is applied to the area at SelectPositon.
            uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4);

            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_4PTZ", true, true);

            // 抽出音声Iconの常時表示
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W && _LiveMonitorIPIdx == 0)
            {
                //main画面
                bool selectAreaEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);//音声表示のチェックはする
                // The icon is switched off here under the same conditions used by the other PTZ
                // and panorama handlers.
                if (_exAudioIconAlwaysDispleayMode)
                {
                    uiaImageArea.SetExtractionAudioMode(false);//音声表示は常に消灯
                }
            }
        }

        /// <summary>
        /// フィッシュアイ映像メニュー-1画面パノラマ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDecodePanorama_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // The single panorama mode is applied to the area at SelectPositon.
            uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, ImageAreaUC.FishEyeDecodeModeType.FishEyeCropPanorama);

            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_PANORAMA", true, true);

            // 抽出音声Iconの常時表示
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W && _LiveMonitorIPIdx == 0)
            {
                //main画面
                bool selectAreaEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);//音声表示のチェックはする
                // The panorama mode handles the icon the same way as the PTZ modes.
                if (_exAudioIconAlwaysDispleayMode)
                {
                    uiaImageArea.SetExtractionAudioMode(false);//音声表示は常に消灯
                }
            }
        }

        /// <summary>
        /// フィッシュアイ映像メニュー-ダブルパノラマ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFishEyeDecodeDoublePanorama_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // The double panorama mode is applied to the area at SelectPositon.
            uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, ImageAreaUC.FishEyeDecodeModeType.FishEyeCropDoublePanorama);

            OperationLogWriterLap("OPE_LOG_FISHEYE_DEC_DOUBLE_PANORAMA", true, true);

            // 抽出音声Iconの常時表示
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W && _LiveMonitorIPIdx == 0)
            {
                //main画面
                bool selectAreaEnable = uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);//音声表示のチェックはする
                // The double panorama mode also switches the icon off rather than following the
                // area's audio support.
                if (_exAudioIconAlwaysDispleayMode)
                {
                    uiaImageArea.SetExtractionAudioMode(false);//音声表示は常に消灯
                }
            }
        }

        #endregion フィッシュアイ映像メニュー

        #region パノラマ回転メニュー

        /// <summary>
        /// パノラマ回転メニュー-時計回転 +1度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationPanoramaR1_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // The rotation handlers differ only in the FishEyePanoramaRotateType value they pass,
            // converted to int, and all act on the selected position.
            uiaImageArea.OperatesFishEyeDecodePanoramaRotate(uiaImageArea.SelectPositon, (int)FishEyePanoramaRotateType.R1);
        }

        /// <summary>
        /// パノラマ回転メニュー-時計回転 30度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationPanoramaR30_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            uiaImageArea.OperatesFishEyeDecodePanoramaRotate(uiaImageArea.SelectPositon, (int)FishEyePanoramaRotateType.R30);
        }

        /// <summary>
        /// パノラマ回転メニュー-反時計回転 1度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationPanoramaL1_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            uiaImageArea.OperatesFishEyeDecodePanoramaRotate(uiaImageArea.SelectPositon, (int)FishEyePanoramaRotateType.L1);
        }

        /// <summary>
        /// パノラマ回転メニュー-反時計回転 30度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationPanoramaL30_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            uiaImageArea.OperatesFishEyeDecodePanoramaRotate(uiaImageArea.SelectPositon, (int)FishEyePanoramaRotateType.L30);
        }

        /// <summary>
        /// パノラマ回転メニュー-パノラマ初期位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationPanoramaInitial_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // Unlike the step handlers, this one calls the Set variant with 0 instead of passing
            // an enum step.
            uiaImageArea.OperatesFishEyeDecodePanoramaRotateSet(uiaImageArea.SelectPositon, 0);
        }

        /// <summary>
        /// ダブルパノラマ映像メニュー-逆さまにしない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationDoublePanorama0_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // Upside-down off and on are two separate calls rather than one call with a flag.
            uiaImageArea.OperatesFishEyeDecodeDoublePaonoramaUpsideDownOff(uiaImageArea.SelectPositon);
        }

        /// <summary>
        /// ダブルパノラマ映像メニュー-逆さまにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnRotationDoublePanorama180_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");
            // This handler pairs with the one above and acts on the same selected position.
            uiaImageArea.OperatesFishEyeDecodeDoublePaonoramaUpsideDownOn(uiaImageArea.SelectPositon);
        }

        #endregion パノラマ回転メニュー

        #region 顔画像選択メニュー(胡桃専用)
        /// <summary>
        /// 顔画像選択メニューボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnFaceImageSelect_Click(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, "★★★" + MethodBase.GetCurrentMethod().Name + "()");

            // Clients are notified before tracking starts locally; these calls have no try/catch,
            // so an exception from a client ends the handler before StartFaceTrack and the log
            // entry run.
            APLog.SeqArrowLiveIpToOpe("ClFaceTrackStartNty");
            foreach (IClient client in ServerImpl.Clients)
            {
                client.ClFaceTrackStartNty();
            }

            //追跡IF起動
            uiaImageArea.StartFaceTrack();
            
            // The face image selection is logged after tracking has been started.
            OperationLogWriterLap("OPE_LOG_FACE_IMAGE_SELECT", true, true);
        }
        #endregion 顔画像選択メニュー(胡桃専用)

        #region イベント（画面関係）

        /// <summary>
        /// フォームロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_Load(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + "()");

            //カレントモニタタイトルに値を追加
            this.Text += "(" + (_LiveMonitorIdx + 1).ToString() + "-" + (_LiveMonitorIPIdx + 1).ToString() + ")";

            // The group and sequence menus are filled only when the permission controller allows
            // the default command category; otherwise they are not filled here.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                SetGroupList();
                SetSequenceList();
            }
        }

        /// <summary>
        /// フォームShown処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_Shown(object sender, EventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + "()");

            // VS1のみクローズメニューを使用する
            if (ConstantManager.Lineup == LineupDefinition.VS1)
            {
                // VS1の場合Callメニューのクローズを使う
                mnuCloseToolStripMenuItem.Visible = false;
            }
            else
            {
                // VS1以外の場合Callメニューのクローズを使わない
                mnuExitToolStripMenuItem.Visible = false;

                // Outside VS1 both the Exit and Full Screen items are hidden, while VS1 hides only
                // the Close item.
                mnuFullScreenToolStripMenuItem.Visible = false;
            }
        }
        /// <summary>
        /// フォームクローズ時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shutdown runs in this order: registry cleanup, timer stop, notifying the main
            // application, then closing the WCF channel.
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + "()");

            // #63518 WPF版ライブビュー 後処理
            if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W || 
                _LiveMonitorIdx == (int)GRID_TYPE.TYPE_SINGULAR_W)
            {
                // Fisheye crop position registry entries are deleted only for the two W grid
                // types.
                FishEyeCropPosManager.Instance.DeleteRegistry();
            }

            // The timer is stopped and then disposed; it is not used again after this point.
            _releaseMemorytimer.Stop();
            _releaseMemorytimer.Dispose();

            this.Cursor = Cursors.WaitCursor;

            //Mainのリモートオブジェクトがある場合はLiveモニタ終了を通知
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                // The client is fetched by the same name that was just checked.
                MainAPRemoteObject MainAPRemoteObjectClient = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                try
                {
                    // Setting this remote property tells the main application that the monitor is
                    // no longer shown; a failure is logged at Debug level and the close continues.
                    MainAPRemoteObjectClient.DisplayLiveMonitorState = false;
                }
                catch (Exception)
                {
                    APLog.Print(@"TRACE", APLog.LogLevel.Debug, @"LiveMonitor.LiveMainFormIP_FormClosed(){MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAPRemoteObject)}でエラー");
                }
            }
            // The WCF channel (null when its host failed to open) is closed last, after the main application has been told the monitor
            // is no longer shown.
            _wcfCtl?.Close();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// フォームKeyPress時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + "()");

            //ESCキーが押下されたとき
            if (e.KeyChar == (char)Keys.Escape)
            {
                //フルスクリーンが有効なとき
                if (this.WindowState == FormWindowState.Maximized)
                {
                    // When maximized, Escape only unchecks the lineup's full-screen menu item
                    // (Full Screen for VS1, All Screen otherwise); WindowState is not changed in
                    // this method.
                    if (ConstantManager.Lineup == LineupDefinition.VS1)
                    {
                        mnuFullScreenToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                }
                else
                {
                    // When not maximized, every client is sent fullScreenFlg false; these calls
                    // are made on the UI thread without a catch.
                    APLog.SeqArrowLiveIpToOpe("ClFullScreenNty");

                    ClFullScreenNtyData fullScreenNtyData = new ClFullScreenNtyData();
                    fullScreenNtyData.fullScreenFlg = false;

                    foreach (IClient client in ServerImpl.Clients)
                    {
                        client.ClFullScreenNty(fullScreenNtyData);
                    }
                }

                //シーケンス
                if (uiaImageArea.Sequence)
                {
                    // During a sequence the Escape press is logged as a sequence stop; otherwise a
                    // back-from-full-screen entry is logged only when the check below passes.
                    OperationLogWriterLap("OPE_LOG_SEQ_CLICK_SEQ_STOP");
                }
                else
                {
                    //フルスクリーンが有効なとき
                    bool blnTmp = false;
                    // The mosaic window checks whether the area shows the Mosaic app type. Other
                    // windows use the All Screen item's checked state, which has already been
                    // cleared above when the form was maximized outside VS1, so no entry is logged
                    // in that case.
                    if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W)
                    {
                        if (uiaImageArea.Monitor == AsLogicMain.AppType.Mosaic)
                        {                                               // モザイクかどうかの判断
                            blnTmp = true;
                        }
                    }
                    else
                    {
                        blnTmp = mnuAllScreenToolStripMenuItem.Checked;
                    }
                    if (blnTmp)
                    {
                        OperationLogWriterLap("OPE_LOG_BACK_FULLSCREEN");
                    }
                }
            }
                
        }
        /// <summary>
        /// フォームKeyDown時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_KeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print(MethodBase.GetCurrentMethod().ReflectedType.Name, APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + "()");

            // KeyData includes the modifiers, so only exactly Alt+F4 matches; for example
            // Alt+Shift+F4 does not.
            if (e.KeyData == (Keys.F4 | Keys.Alt))
            {
                // The mosaic window sends ClMainExitNty on a worker thread with per-client error
                // logging. Other windows, except TYPE_SINGULAR_W, send ClLiveCloseNty on the UI
                // thread, and the singular window sends nothing.
                if (_LiveMonitorIdx == (int)GRID_TYPE.TYPE_MOSAIC_W)
                {
                    Thread thr = new Thread(
                    new ThreadStart(
                    () =>
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMainExitNty");
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClMainExitNty();
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMainExitNty()" + ex.Message);
                            }
                        }
                    }
                    ));
                    thr.Start();
                }
                else if (_LiveMonitorIdx != (int)GRID_TYPE.TYPE_SINGULAR_W)
                {
                    APLog.SeqArrowLiveIpToOpe("ClLiveCloseNty");
                    foreach (IClient client in ServerImpl.Clients)
                    {
                        client.ClLiveCloseNty();
                    }
                }

                // The key is marked handled in all three cases, including the singular window
                // where nothing is sent.
                e.Handled = true;
            }
        }
        #endregion イベント（画面関係）

        #region イベント（メニュー関係）
        /// <summary>
        /// 右クリックメニュー表示開始

        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuLiveMainPopUp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //画面クリアメニューの制御
            if (cameraExists == true)
            {
                // The clear-all item is enabled exactly when cameraExists is true.
                this.mnuAllScreenClearToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.mnuAllScreenClearToolStripMenuItem.Enabled = false;
            }
            //Ev画面のメニューの制御
            if (this.uiaImageArea.ImageCount <= this.uiaImageArea.EvModeScreenNumber)
            {
                // EV mode is offered only while the image count is at most EvModeScreenNumber; for
                // example, with 4 images and a limit of 9 it is enabled, and with 16 it is not.
                this.mnuEvMode.Enabled = true;
            }
            else
            {
                this.mnuEvMode.Enabled = false;
            }
            //Ev画面のときは屋内P画像表示を不可にする。
            if (this.uiaImageArea.EvModeValid == 1)
            {
                // An EvModeValid value of 1 disables both the face frame and AVMD info items, and
                // any other value enables them.
                this.mnuFaceFrame.Enabled = false;
                this.mnuAvmdInfo.Enabled = false;
            }
            else
            {
                this.mnuFaceFrame.Enabled = true;
                this.mnuAvmdInfo.Enabled = true;
            }
        }
        /// <summary>
        /// グループメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void mnuGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.RnoteOverUSER("右クリック　グループ切り換え");
            // If the exclusion check passes, the overload runs with ContextMenu as the caller.
            // Otherwise nothing is sent, and the sender's Checked state is inverted if it is a
            // GroupListMenuItem.
            if (await uiaImageArea.CheckExclusionControl())
            {
                mnuGroupToolStripMenuItem_Click(sender, e, ConstantManager.CallControls.ContextMenu);
            }
            else
            {
                var menuItem = sender as GroupListMenuItem;

                if (menuItem != null)
                    menuItem.Checked = !menuItem.Checked;
            }
        }



        /// <summary>
        /// グループメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="callControl"></param>
        private void mnuGroupToolStripMenuItem_Click(object sender, EventArgs e, ConstantManager.CallControls callControl)
        {
            // 選択したメニューのみチェックを付ける

            ClearsCheckingOfGroupMnue();
            // All group and sequence checks are cleared first, so afterwards only the clicked item
            // is checked.
            ClearsCheckingOfGroupSequence();

            ((ToolStripMenuItem)sender).Checked = true;

            // Only a GroupListMenuItem causes a notification; any other menu item sender is
            // checked but nothing is sent.
            var menuItem = sender as GroupListMenuItem;

            if (menuItem != null)
            {
                // ナビゲーションバーで選択されたグループを表示する

                APLog.SeqArrowLiveIpToOpe("ClGroupChangeNty");

                ClGroupChangeNtyData data = new ClGroupChangeNtyData();
                // The item's GroupSeq is sent as the group number, and callControl tells the
                // receiver which control the change came from.
                data.GroupNo = menuItem.GroupSeq;
                data.callControl = callControl;// 上位装置からの操作かどうか判定する

                // Every connected client gets the same data object, called in turn on the UI
                // thread.
                foreach (IClient client in ServerImpl.Clients)
                {
                    client.ClGroupChangeNty(data);
                }
            }
        }

        /// <summary>
        /// シーケンスメニュークリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void mnuSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same gate as the group menu, and the sequence start is logged only when
            // the exclusion check passes.
            if (await uiaImageArea.CheckExclusionControl())
            {
                mnuSequenceToolStripMenuItem_Click(sender, e, ConstantManager.CallControls.ContextMenu);

                OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START");
            }
            else
            {
                // On refusal nothing is logged, and the sender's Checked state is inverted if it
                // is a SequenceListMenuItem.
                var menuItem = sender as SequenceListMenuItem;

                if (menuItem != null)
                    menuItem.Checked = !menuItem.Checked;
            }
        }

        #endregion イベント（メニュー関係）

        #endregion Method
    }
}
