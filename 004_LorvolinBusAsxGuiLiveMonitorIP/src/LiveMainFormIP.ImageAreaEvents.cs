/*
 * Event handlers for the live monitor main form. A WCF notification rebuilds the group-change menu
 * and reloads extraction-audio group info. The setup helpers sync the face-frame and EvMode menus
 * with constant and maintenance settings. The snapshot, print and error-message flows run in a
 * fixed order: notify every client in ServerImpl.Clients to disable on a background thread,
 * disable the form, run the operation, re-enable the form, then notify the clients again with an
 * enable flag. The image-area handlers turn wheel, click and drag input into camera PTZ,
 * electronic zoom, cropping or 3D centering for the area at uiaImageArea.SelectPositon.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin360UnWarpWpfControl;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using static Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain;
using WcfLiveIP = Lorvolin.Bus.Asx.Logic.WcfLiveIP;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// クラス名称:LiveMainFormIP
    /// <para>
    /// クラス説明:LiveMonitorIPのメインフォーム
    /// </para>
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// グループチェンジ用コンテキストメニューイベント
        /// </summary>
        public void SvChangeIndividualGroupInfoNtyEvent()
        {
            
            //START OutputLog
            APLog.RnoteOverLIVEIP();
            // Each WCF-triggered handler brackets its work with START and END entries that carry
            // the method name from reflection, so the pair can be matched in the log.
            APLog.Print("WCF   ←", APLog.LogLevel.Info,
                MethodBase.GetCurrentMethod().Name + " START");
            //END OutputLog

            //GroupChangでmnuGroupChangToolStripMenuItemの表示更新
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                // The existing entries are cleared before SetGroupList runs, so the submenu holds
                // only what is added after this notification. The rebuild happens only when the
                // default command category is permitted; otherwise the menu is left as it was.
                this.mnuGroupChangToolStripMenuItem.DropDownItems.Clear();
				this.SetGroupList();
            }

            //音声再生再取得
            if (_LiveMonitorIdx == (int)WindowFormLiveIPControlType.ExtractionAudioLive ||
                _LiveMonitorIdx == (int)WindowFormLiveIPControlType.OperationExtractionAudioLive)
            {
                // The extraction-audio group info is reloaded only in the two extraction-audio
                // monitor modes and only for the Android monitor type; every other combination
                // skips the reload.
                if (_LiveMonitorIPIdx == (int)LiveMonitorIPType.Android)
                {
                    ExtractionAudioManager.Instance.ReadExtractionAudioGroupInfo();
                }
            }

            //START OutputLog
            APLog.Print("WCF   \u3000", APLog.LogLevel.Info,
                MethodBase.GetCurrentMethod().Name + " END");
            //END OutputLog
        }

        #region フォームのイベント

        /// <summary>
        /// XMLの整数データが存在するかを確認する
        /// </summary>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // This returns true only when the key exists and its string value parses as an int.
            // For example, "12" gives true, while "1.5" or "abc" gives false. The parsed number
            // itself is discarded, so callers must fetch the value again.
            bool _check = ConstantManager.Instance.CheckKey(xmlKeyName);
            if (_check == true)
            {
                // The value is read only after CheckKey succeeds, so GetAsString is never called
                // for a key that does not exist.
                string getXmlData = ConstantManager.Instance.GetAsString(xmlKeyName);
                int intData = 0;
                if (int.TryParse(getXmlData, out intData) == true)
                {
                    _check = true;
                }
                else
                {
                    _check = false;
                }
            }
            else
            {
                _check = false;
            }

            return _check;
        }

        /// <summary>
        /// フォームにFaceFrame用のセットを行う
        /// </summary>
        private void SetFaceFrame()
        {
            // If the FaceMatching option is missing or the face-operation category is not
            // permitted, the menu item is hidden and the method returns without assigning
            // FaceFrameValid.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching) ||
                !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                // オプションで使用が登録されていない、またはコマンドのカテゴリのオペレーション権限が設定されていない場合
                // 「顔検出枠表示」項目を表示しない
                this.mnuFaceFrame.Visible = false;
                return;
            }

            // In the extraction-audio modes the operation maintenance value is used, and the
            // method returns before touching the menu check state or its handler.
            if (this._LiveMonitorIdx == (int)WindowFormLiveIPControlType.ExtractionAudioLive ||
                this._LiveMonitorIdx == (int)WindowFormLiveIPControlType.OperationExtractionAudioLive)
            {
                // メンテナンス設定－オペレーション
                this.uiaImageArea.FaceFrameValid = MaintenanceData.Instance.OpeFaceFrameDisplay;
                return;
            }

            this.uiaImageArea.FaceFrameValid = MaintenanceData.Instance.LiveFaceFrameDisplay;
            // The handler is detached before Checked is set programmatically, so
            // mnuFaceFrame_CheckedChanged does not fire for this sync. It is reattached after the
            // check state has been written.
            this.mnuFaceFrame.CheckedChanged -= mnuFaceFrame_CheckedChanged;

            // Only a value of exactly 1 checks the item; 0 or any other number leaves it
            // unchecked.
            if (this.uiaImageArea.FaceFrameValid == 1)
            {
                this.mnuFaceFrame.Checked = true;
            }
            else
            {
                this.mnuFaceFrame.Checked = false;
            }

            this.mnuFaceFrame.CheckedChanged += mnuFaceFrame_CheckedChanged;
        }

        /// <summary>
        /// フォームにEvMode用のセットを行う
        /// </summary>
        private void SetEvMode()
        {

            //Windows7以降を対象
            var evVersion = (double)(
                (System.Environment.OSVersion.Version.Major * 10) + System.Environment.OSVersion.Version.Minor) / 10.0D;

            // EvModeが未定義または0、OSバージョン6.1未満、CropModeがDotByDotのときは、 OO表示が無いので無効にする。 
            if (!ConstantManager.Instance.CheckKey("EvMode") || ConstantManager.Instance.GetAsInt("EvMode") == 0 || 
                    SettingData.Instance.ImageDisplayMethod == SettingData.ImageDisplayMethodType.DotByDot || evVersion < 6.1)
            {
                // OO表示設定が１つもなければ、０を入力で無効化
                this.uiaImageArea.EvModeScreenNumber = 0;
                // メニュー項目を表示しない
                this.mnuEvMode.Visible = false;
            }
            else
            {
                // XMLの値をセット
                this.uiaImageArea.EvModeScreenNumber = ConstantManager.Instance.GetAsInt("EvModeScreenNumber");

                // This branch is reached only when EvMode is defined and nonzero, the display
                // method is not DotByDot, and the OS version value is at least 6.1. That value is
                // computed as (Major*10+Minor)/10.0: version 6.1 gives 61/10.0 = 6.1, while 6.0
                // gives 6.0 and hides the menu with EvModeScreenNumber set to 0. _LiveMonitorIdx
                // values 10 or 11 take the operation maintenance value and return without syncing
                // the menu.
                if (this._LiveMonitorIdx == 10 || this._LiveMonitorIdx == 11)
                {
                    // メンテナンスの値をセット
                    this.uiaImageArea.EvModeValid = MaintenanceData.Instance.OpeEvModeDisplay;
                    return;
                }
                else
                {

                    this.uiaImageArea.EvModeValid = MaintenanceData.Instance.LiveEvModeDisplay;
                    // This uses the same detach, set and reattach pattern as the face-frame menu,
                    // so the EvMode CheckedChanged handler does not run for the programmatic
                    // Checked change. As before, only a value of 1 checks the item.
                    this.mnuEvMode.CheckedChanged -= mnuEvMode_CheckedChanged;

                    if (this.uiaImageArea.EvModeValid == 1)
                    {
                        this.mnuEvMode.Checked = true;
                    }
                    else
                    {
                        this.mnuEvMode.Checked = false;
                    }

                    this.mnuEvMode.CheckedChanged += mnuEvMode_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// スナップショット保存スレッド
        /// </summary>
        private void ThreadSaveSnapshot()
        {
            //画像保存時に再生している動画を停止
            Focus();
            // The disable notification is sent on a separate thread, so a slow or failing client
            // does not block the UI. Each client call has its own try/catch, so one failure is
            // logged and the loop continues with the next client.
            Thread tempScan = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                {
                    var instance = new ClFormEnableSetNtyData();
                    instance.enabledFlag = false;
                    try
                    {
                        item.ClFormEnableSetNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                    }
                }
            });
            // The thread is started but not joined, so the disable notifications may still be in
            // flight while the form is disabled and the snapshot is being saved.
            tempScan.Start();
            this.Enabled = false;
            // The save runs on the calling thread between the two Enabled assignments, so the form
            // accepts no input until it returns.
            this.stillPicturePreservation();
            this.Enabled = true;
            // The enable notification is sent only after the form itself is re-enabled. It mirrors
            // the earlier loop, with enabledFlag set to true.
            Thread tempScan2 = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                {
                    var instance = new ClFormEnableSetNtyData();
                    instance.enabledFlag = true;
                    try
                    {
                        item.ClFormEnableSetNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                    }
                }
            });
            tempScan2.Start();
        }

        /// <summary>
        /// メッセージ表示タイマ終了イベント
        /// </summary>
        private void msgTimerstillErrorMessage_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so this handler does not tick again before it is
            // restarted elsewhere.
            this.msgTimerstillErrorMessage.Stop();

            //エラーメッセージ表示時に再生している動画を停止
            Focus();
            // Focus and Activate bring the form forward before the error message is shown.
            Activate();
            Thread tempScan1 = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                {
                    var instance = new ClFormEnableSetNtyData();
                    instance.enabledFlag = false;
                    try
                    {
                        item.ClFormEnableSetNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                    }
                }
            });
            // The order matches the snapshot flow: notify disable asynchronously, disable the
            // form, show the message, re-enable, then notify enable.
            tempScan1.Start();
            this.Enabled = false;
            stillErrorMessage();
            this.Enabled = true;
            Thread tempScan2 = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                {
                    var instance = new ClFormEnableSetNtyData();
                    instance.enabledFlag = true;
                    try
                    {
                        item.ClFormEnableSetNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                    }
                }
            });
            tempScan2.Start();
        }
        /// <summary>
        /// 印刷スレッド
        /// </summary>
        private void ThreadPrint()
        {
            // BeginInvoke posts the whole sequence to the form's UI thread and returns at once.
            // The print therefore runs later on the UI thread, even when ThreadPrint is called
            // from another thread.
            this.BeginInvoke(new Action(() =>
            {
                //印刷時に再生している動画を停止
                Focus();
                Thread tempScan1 = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                    foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                    {
                        var instance = new ClFormEnableSetNtyData();
                        instance.enabledFlag = false;
                        try
                        {
                            item.ClFormEnableSetNty(instance);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                        }
                    }
                });
                tempScan1.Start();
                this.Enabled = false;
                // imagePrint runs on the UI thread with the form disabled. The clients are told to
                // re-enable only after it returns.
                imagePrint();
                this.Enabled = true;
                Thread tempScan2 = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                    foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                    {
                        var instance = new ClFormEnableSetNtyData();
                        instance.enabledFlag = true;
                        try
                        {
                            item.ClFormEnableSetNty(instance);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                        }
                    }
                });
                tempScan2.Start();
            }));
        }

        #endregion

        #region 動画処理のイベント

        /// <summary>
        /// 動画のマウスダウン動作
        /// </summary>
        private void uiaImageArea_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// クラス名称:uiaImageArea_AreaMouseWheel
        /// 入力　　　:object sender
        /// 　　　　　:MouseEventArgs e
        ///<para>
        /// 機能　　　:エリアマウスホイールイベント
        /// </para>
        ///</summary>
        private void uiaImageArea_AreaMouseWheel(object sender, MouseEventArgs e)
        {
            // The out parameter receives the video for the selected position even when cropping is
            // not enabled. It may be null, which is why the paths below test it before use.
            IVideoActiveX video;
            if (this.uiaImageArea.CheckCroppingAreaEnable(this.uiaImageArea.SelectPositon, out video))
            {
                // Cropping エリアの マウス座標を取得する
                // オーバーレイ表示に アスペクト比を加味した 表示領域の座標の中心を取る
                int offset_w = (this.uiaImageArea.Size.Width - video.AxHost.Size.Width) / 2;
                // These offsets shift mouse coordinates into the video host, which is centered
                // inside the image area. For example, an 800x600 area with a 640x480 host gives
                // offsets of 80 and 60, so a wheel at (100,100) becomes (20,40). With image
                // information shown, offset_h becomes 68 and the y value becomes 32. An odd size
                // difference is truncated by integer division.
                int offset_h = (this.uiaImageArea.Size.Height - video.AxHost.Size.Height) / 2;

                // 画像情報表示 がある場合は 座標をずらす
                if (this.uiaImageArea.ImageInformation == true)
                {
                    offset_h = offset_h + 8;
                }
                // Cropping consumes the wheel event. The return keeps it from also driving camera
                // zoom or electronic zoom.
                CroppingComponent.Instance.MouseWheel(video, e.X - offset_w, e.Y - offset_h, e.Delta);
                return;
            }

            // Both zoom paths below require control permission. Without it, the wheel does nothing
            // outside cropping.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                // Camera zoom is used only at 1x electronic zoom, outside sequence mode, on
                // NMP/LMP monitors or under live monitor operation. The lineup must also be
                // ASM300, or ASM290 with ASM20PTZEnable nonzero.
                if (this.uiaImageArea.SelectAreaElectronicZoom
                    == ImageAreaUC.ElectronicZoomType.OneTimes)
                {
                    if (this.uiaImageArea.Sequence == false)
                    {
                        if (this.uiaImageArea.Monitor == AppType.NMP ||
                            this.uiaImageArea.Monitor == AppType.LMP ||
                            this.uiaImageArea.GetLiveMonitorOperation() == true)
                        {
                            if (ConstantManager.Lineup == ConstantManager.LineupKind.ASM300
                              || (ConstantManager.Lineup == ConstantManager.LineupKind.ASM290
                              && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                            {
                                // The camera zoom path requires FixedEleZoomEnable to be false,
                                // while the block at 418 requires it to be true. At most one of
                                // the two zoom paths runs per wheel event.
                                if (video != null && video.FixedEleZoomEnable == false)
                                {
                                    // A positive Delta zooms in. Zero or a negative Delta zooms
                                    // out.
                                    if (e.Delta > 0)
                                    {
                                        this.uiaImageArea.OperatesCameraZoomPlus(this.uiaImageArea.SelectPositon, true);
                                        // The operation log entry is skipped while the 3D fisheye
                                        // view is visible; the zoom itself still runs.
                                        if (!video.Fish3DVisible)
                                        {
                                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false, false);
                                        }
                                    }
                                    else
                                    {
                                        this.uiaImageArea.OperatesCameraZoomMinus(this.uiaImageArea.SelectPositon, true);
                                        if (!video.Fish3DVisible)
                                        {
                                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false, false);
                                        }
                                    }

                                    // ZoomEnd is called after either direction, so each wheel
                                    // event is sent as a complete start and stop zoom step.
                                    this.uiaImageArea.OperatesCameraZoomEnd(this.uiaImageArea.SelectPositon);
                                }
                            }
                        }
                    }
                }

                // Fixed electronic zoom does not depend on the electronic zoom factor, unlike the
                // camera path. It needs ASM300 or a fisheye panorama or double panorama decode at
                // the selected position.
                if (video != null)
                {
                    if (video.FixedEleZoomEnable == true)
                    {
                        if (this.uiaImageArea.Sequence == false)
                        {
                            if (this.uiaImageArea.Monitor == AppType.NMP ||
                                this.uiaImageArea.Monitor == AppType.LMP ||
                                this.uiaImageArea.GetLiveMonitorOperation() == true)
                            {
                                if (ConstantManager.Lineup == ConstantManager.LineupKind.ASM300 ||
                                    this.uiaImageArea.IsFisheyeDecodePanoramaOrDoublePanorama(
                                        this.uiaImageArea.SelectPositon) == true)
                                {
                                    // The raw mouse position and wheel Delta are passed unchanged,
                                    // along with the constant 110 as a double. The log entry is
                                    // chosen by the sign of Delta afterwards.
                                    this.uiaImageArea.EleZoomMouseWheel(this.uiaImageArea.SelectPositon, e.X, e.Y, e.Delta, (double)110);
                                    if (e.Delta > 0)
                                    {
                                        if (!video.Fish3DVisible)
                                        {
                                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false, false);
                                        }
                                    }
                                    else
                                    {
                                        if (!video.Fish3DVisible)
                                        {
                                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// クラス名称:uiaImageArea_AreaPanTiltClick
        /// 入力　　　:object sender
        ///           :ImageClickEventArgs e
        ///<para>
        /// 機能　　　:エリアのパンチルトクリック
        /// </para>
        ///</summary>
        private void uiaImageArea_AreaPanTiltClick(object sender, ImageClickEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★uiaImageArea_AreaPanTiltClick()");

            // sender must be an IVideoActiveX; any other type makes the cast throw. A null sender
            // yields a null video, which the checks below guard against.
            IVideoActiveX video = (IVideoActiveX)sender;
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                // Only the left button triggers camera pan-tilt, and it needs the same permission,
                // zoom factor, sequence, monitor and lineup conditions as camera wheel zoom.
                if (e.Button == MouseButtons.Left)
                {
                    if (this.uiaImageArea.SelectAreaElectronicZoom
                        == ImageAreaUC.ElectronicZoomType.OneTimes)
                    {
                        if (this.uiaImageArea.Sequence == false)
                        {
                            if (this.uiaImageArea.Monitor == AppType.NMP ||
                                this.uiaImageArea.Monitor == AppType.LMP ||
                                this.uiaImageArea.GetLiveMonitorOperation() == true)
                            {
                                if (ConstantManager.Lineup == ConstantManager.LineupKind.ASM300
                                   || (ConstantManager.Lineup == ConstantManager.LineupKind.ASM290
                                   && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                                {
                                    if (video != null)
                                    {
                                        // Camera pan-tilt is allowed when fixed electronic zoom is
                                        // off, or when the position shows a panorama or double
                                        // panorama decode and IsNotEleZoom is true.
                                        if (video.FixedEleZoomEnable == false || 
                                            ((this.uiaImageArea.IsFisheyeDecodePanoramaOrDoublePanorama(this.uiaImageArea.SelectPositon) == true) && 
                                                (this.uiaImageArea.IsNotEleZoom(this.uiaImageArea.SelectPositon) == true)))
                                        {
                                            try
                                            {
                                                // 座標変換
                                                int offsetX = 32 - (32 * e.X / 100);
                                                // The click position is converted with integer
                                                // arithmetic. For example, e.X=50 gives 32-16=16,
                                                // e.X=100 gives 0, and e.X=0 gives 32. e.X=10 gives
                                                // 320/100=3 and so 29, and e.X=150 gives -16. The
                                                // same formula applies to Y.
                                                int offsetY = 32 - (32 * e.Y / 100);
                                                // The converted offsets go along with the original
                                                // and view coordinates from the event arguments, so
                                                // the callee receives both forms.
                                                this.uiaImageArea.OperatesCameraPanTiltScreen
                                                    (this.uiaImageArea.SelectPositon, offsetX, offsetY,
                                                    e.orgX, e.orgY, e.viewX, e.viewY);
                                                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false, false);
                                            }
                                            catch
                                            {
                                                throw;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This centering block is not gated by permission or mouse button. Under fixed
            // electronic zoom it covers the opposite case from 487: a non-panorama position, or a
            // panorama position where IsNotEleZoom is false.
            if (video != null)
            {
                if (video.FixedEleZoomEnable == true)
                {
                    if (this.uiaImageArea.IsFisheyeDecodePanoramaOrDoublePanorama(this.uiaImageArea.SelectPositon) == false || 
                        (this.uiaImageArea.IsFisheyeDecodePanoramaOrDoublePanorama(this.uiaImageArea.SelectPositon) == true &&
                        this.uiaImageArea.IsNotEleZoom(this.uiaImageArea.SelectPositon) == false))
                    {
                        this.uiaImageArea.EleZoomClickCentering(e.viewX, e.viewY);
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false, false);
                    }
                }
            }
            // When the 3D fisheye view is visible, soft centering runs in several cases. It runs
            // for a fixed 360 web view. It runs for the normal, horizon-corner or vertical-corner
            // decodes when electronic zoom is not 1x, and for DotByDot with anything other than
            // the quad decode. It also runs for the wide panorama without fixed electronic zoom
            // and with electronic zoom not 1x. Reaching _fish3D requires the video to be a
            // WebMediaActiveX.
            if (video.Fish3DVisible)
            {
                if (video.DewarpImageType == IMAGE_TYPES.WEB_VIEW_360_FIXED ||
                    (video.DewarpImageType == IMAGE_TYPES.FISH_EYE_DECODE_NORMAL && this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes) ||
                    (video.DewarpImageType == IMAGE_TYPES.FISH_EYE_DECODE_HORIZON_CORNER && this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes) ||
                    (video.DewarpImageType == IMAGE_TYPES.FISH_EYE_DECODE_VERTICAL_CORNER && this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes) ||
                    (this.uiaImageArea.DotByDot == 1 && video.DewarpImageType != IMAGE_TYPES.FISH_EYE_DECODE_QUAD) ||
                    (!video.FixedEleZoomEnable && video.DewarpImageType == IMAGE_TYPES.FISH_EYE_DECODE_WIDE_PANORAMA && this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes))
                {
                    ((WebMediaActiveX)video)._fish3D.SoftClickCentering(e.viewX, e.viewY);
                }
            }
        }

        /// <summary>
        /// クラス名称:uiaImageArea_DragAndZoom
        /// 入力　　　:ImageAreaUC.DragAndZoomInfo info
        ///<para>
        /// 機能　　　:DragAndZoom
        /// </para>
        ///</summary>
        private void uiaImageArea_DragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {

            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★uiaImageArea_DragAndZoom()");


            // Drag zoom uses the wheel's camera conditions and additionally requires AreaMode to
            // be Normal.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                if (this.uiaImageArea.SelectAreaElectronicZoom
                    == ImageAreaUC.ElectronicZoomType.OneTimes)
                {
                    if (this.uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.Normal
                        && this.uiaImageArea.Sequence == false)
                    {
                        if (this.uiaImageArea.Monitor == AppType.NMP ||
                                this.uiaImageArea.Monitor == AppType.LMP ||
                                this.uiaImageArea.GetLiveMonitorOperation() == true)
                        {
                            if (ConstantManager.Lineup == ConstantManager.LineupKind.ASM300
                                || (ConstantManager.Lineup == ConstantManager.LineupKind.ASM290
                                && ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0))
                            {
                                // The start and end drag coordinates from the info are passed
                                // unchanged for the selected position.
                                this.uiaImageArea.DragAndZoom(this.uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
                                this.OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true, false, false);
                            }
                        }
                    }
                }
            }

            // The DRAGANDZOOM_END popup notification is sent to every client whether or not a zoom
            // was performed above.
            Thread tempChan = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClPopupNty");
                ClPopupNtyData instance = new ClPopupNtyData();
                instance.Param = ((int)ClPopupNtyData.POPUPSTATE.DRAGANDZOOM_END);
                foreach (WcfLiveIP.Client.IClient chan in ServerImpl.Clients)
                {
                    try
                    {
                        chan.ClPopupNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClPopupNty()" + ex.Message);
                    }
                }
                // _volume2317 is reset on this background thread, only after every client has been
                // notified or its failure has been logged.
                this._volume2317 = 0;
            });
            tempChan.Start();

        }

        /// <summary>
        /// クラス名称:uiaImageArea_FixedDragAndZoom
        /// 入力　　　:ImageAreaUC.DragAndZoomInfo info
        ///<para>
        /// 機能　　　:FixedDragAndZoom
        /// </para>
        ///</summary>
        private void uiaImageArea_FixedDragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {

            APLog.Print("LiveMainFormIP", APLog.LogLevel.Info, "★★★uiaImageArea_FixedDragAndZoom()");


            // Fixed drag zoom needs control permission and no sequence mode, but it does not check
            // the electronic zoom factor, AreaMode or monitor type. It needs ASM300 or a panorama
            // or double panorama decode at the selected position.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                if (this.uiaImageArea.Sequence == false)
                {
                    if (ConstantManager.Lineup == ConstantManager.LineupKind.ASM300
                        || this.uiaImageArea.IsFisheyeDecodePanoramaOrDoublePanorama(this.uiaImageArea.SelectPositon) == true)
                    {
                        this.uiaImageArea.FixedDragAndZoom(this.uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
                        this.OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true, false, false);
                    }
                }
            }
            // The same end notification and _volume2317 reset follow the fixed drag zoom, again
            // whether or not the zoom ran.
            Thread tempChan = new Thread(() =>
            {
                APLog.SeqArrowLiveIpToOpe("ClPopupNty");
                ClPopupNtyData instance = new ClPopupNtyData();
                instance.Param = ((int)ClPopupNtyData.POPUPSTATE.DRAGANDZOOM_END);
                foreach (WcfLiveIP.Client.IClient chan in ServerImpl.Clients)
                {
                    try
                    {
                        chan.ClPopupNty(instance);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClPopupNty()" + ex.Message);
                    }
                }
                this._volume2317 = 0;
            });
            tempChan.Start();

        }

        /// <summary>
        /// Click イベント・ハンドラ
        /// </summary>
        /// <param name="sender">
        /// 発生源のFormオブジェクト
        /// </param>
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void uiaImageArea_AreaClick(object sender, EventArgs e)
        {

            // Area clicks act only in the two extraction-audio modes; in every other mode the
            // handler does nothing.
            if (this._LiveMonitorIdx == (int)WindowFormLiveIPControlType.ExtractionAudioLive ||
                this._LiveMonitorIdx == (int)WindowFormLiveIPControlType.OperationExtractionAudioLive)
            {

                //自動サーチ禁止するFormオープンされているかどうかを確認する
                _fishEyeFormCloseCount = this.CheckDisplayFishEye(0);

                // Only ExtractionAudioLive broadcasts the area selection.
                // OperationExtractionAudioLive updates the fisheye form count and the selection
                // frame only.
                if (this._LiveMonitorIdx == (int)WindowFormLiveIPControlType.ExtractionAudioLive)
                {
                    ImageAreaUC.FishEyeReceiveModeType receiveType;
                    ImageAreaUC.FishEyeDecodeModeType decodeType;
                    // The fisheye modes are read on the UI thread before the thread starts. The
                    // other fields are read inside the lambda, so they take the values current
                    // when the thread runs.
                    this.uiaImageArea.GetFishEyeMode(this.uiaImageArea.SelectPositon, out receiveType, out decodeType);
                    Thread tempScan3 = new Thread(() =>
                    {
                        APLog.SeqArrowLiveIpToOpe("ClAreaSelectNty");
                        ClAreaSelectNtyData instance = new ClAreaSelectNtyData();
                        instance.liveMonitorIPIdx = this._LiveMonitorIPIdx;
                        instance.selectPositon = this.uiaImageArea.SelectPositon;
                        instance.selectMoveProcessing = this.uiaImageArea.SelectFrameMoveProcessing;
                        instance.isForcedClickFunc = this.uiaImageArea.IsForcedClickFunc;
                        instance.fishEyeReceiveType = (int)receiveType;
                        instance.fishEyedDecodeType = (int)decodeType;
                        instance.fishEyeCropNumber = this.uiaImageArea.FishEyeCropNumber;
                        foreach (WcfLiveIP.Client.IClient item in ServerImpl.Clients)
                        {
                            try
                            {
                                item.ClAreaSelectNty(instance);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClAreaSelectNty()" + ex.Message);
                            }
                        }

                    });
                    tempScan3.Start();
                }

                //frmを最前方に移動させる
                SetWindowPos(this.Handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);

                // This check runs between the HWND_TOPMOST and HWND_NOTOPMOST calls, so the form
                // is held topmost only while the selection frame is updated. SWP_NOSIZE and
                // SWP_NOMOVE make those calls ignore the zero position and size.
                if (this.uiaImageArea.SelectFrame == false)
                {
                    // In SequenceLive full-screen mode the frame stays unselected. The log line is
                    // still written whenever SelectFrame was false.
                    if(this._fullScreenMode != PlayStateType.SequenceLive)
                    {
                        this.uiaImageArea.SelectFrame = true;
                    }

                    APLog.Print("TRACE", APLog.LogLevel.Info,
                     "LiveMainFormIP.uiaImageArea_AreaClick(selectframe=true)");
                }

                //frmの最前面表示を解除する
                SetWindowPos(this.Handle, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE);
            }
        }

        /// <summary>
        /// クラス名称:uiaImageArea_AreaModeChange
        /// 入力　　　:ImageAreaUC.AreaModeType areMode
        ///<para>
        /// 機能　　　:エリアのモードチェンジ
        /// </para>
        ///</summary>
        private void uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType areMode)
        {
        }

        /// <summary>
        /// クラス名称:uiaImageArea_SelectAreaChanging
        /// 入力　　　:object sender
        ///           :EventArgs e
        ///<para>
        /// 機能　　　:エリア選択変更中
        /// </para>
        ///</summary>
        private void uiaImageArea_SelectAreaChanging(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
