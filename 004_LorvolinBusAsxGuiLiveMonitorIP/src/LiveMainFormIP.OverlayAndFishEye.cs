/*
 * Keeps overlay options on the live image area in step with every connected client, and ties a
 * separate fish-eye window to that image area. The AVMD frame, trace line, menu panel, face frame
 * and EV mode menu items set the matching flag on uiaImageArea, then send a visibility
 * notification to each entry in ServerImpl.Clients. The two AVMD frame items uncheck each other
 * with the other handler detached, and EV mode clears the AVMD, trace and face flags and later
 * restores them from the menu check states. Fish-eye events copy the selected crop to the image
 * area and apply finished drags. tmrImageUpdate then counts down _fisheyeSmoothMovingFlag and
 * _fisheyeSmoothMovingTimeoutCount, saves the window's position and size, and rearms itself until
 * FormClosed sets _fishEyeForm to null.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region メニューイベント
        /// <summary>
        /// Sends Param 1 to the clients when checked and Param 0 when unchecked, and when checked
        /// clears mnuAvmdFrame2 so at most one of the two frame items stays checked.
        /// </summary>
        private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
        {
        #region 処理概要  AVMDフレーム表示ボタンチェック変更処理
            /*
             * 〈機能概要〉 
             *    AVMDフレーム表示ボタンのチェックが変更したと同時に下記の処理を行う。
             *    AVMDフレーム表示設定又は非表示設定
            */
            #endregion 処理概要  AVMDフレーム表示ボタンチェック変更処理
            // 起動後初回の動作チェック変更はスキップ
            if (_firstAvmdFrame == true)
            {
                // While _firstAvmdFrame is true the change is ignored entirely: no notification,
                // no operation log and no title handling.
                return;
            }

            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdFrame_CheckedChanged");

            string nowFormText = this.Text;
            // The title must contain "-" when the IPREC option is present and "(" otherwise,
            // because IndexOf returns -1 and Substring then throws, ending the handler before any
            // client is notified. For example, with IPREC "Live (Cam-1)" gives "Live (Cam" plus
            // ")", i.e. "Live (Cam)", and without it gives "Live ".
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPREC) == true)
            {
                //受信オプションあり
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //受信オプションなし
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            if (mnuAvmdFrame.Checked == true)
            {
                // Records the notification name in the sequence log before the clients are called.
                APLog.SeqArrowLiveIpToOpe("ClAVMDFrameVisibleNty");

                ClAVMDFrameVisibleNtyData data = new ClAVMDFrameVisibleNtyData();
                // Param is 1 from this item, 2 from mnuAvmdFrame2 and 0 when either one is
                // unchecked.
                data.Param = 1;

                
                // The loop runs on the UI thread with no per-client catch, so an exception from
                // one client ends the loop and the handler, and later clients receive nothing.
                foreach (IClient cb in ServerImpl.Clients)
                {
                    cb.ClAVMDFrameVisibleNty(data);
                }

                OperationLogWriter.Write("OPE_LOG_AVMD_FRAME", 0, 0, OPELOG_FORM_LIVE);
                // The handler is detached first so that unchecking mnuAvmdFrame2 here does not run
                // its handler, which would send Param 0 right after the Param 1 just sent and
                // write a second operation log.
                this.mnuAvmdFrame2.CheckedChanged -= mnuAvmdFrame2_CheckedChanged;
                this.mnuAvmdFrame2.Checked = false;
                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFO, "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                // Reattached at once so that later user clicks on mnuAvmdFrame2 are handled again.
                this.mnuAvmdFrame2.CheckedChanged += mnuAvmdFrame2_CheckedChanged;
            }
            else
            {
                APLog.SeqArrowLiveIpToOpe("ClAVMDFrameVisibleNty");

                ClAVMDFrameVisibleNtyData data = new ClAVMDFrameVisibleNtyData();
                data.Param = 0;

                foreach (IClient cb in ServerImpl.Clients)
                {
                    cb.ClAVMDFrameVisibleNty(data);
                }

                OperationLogWriter.Write("OPE_LOG_AVMD_NOT_FRAME", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        /// Mirror of mnuAvmdFrame_CheckedChanged for the second frame style. It sends Param 2 when
        /// checked and clears mnuAvmdFrame with that item's handler detached. It shares the
        /// _firstAvmdFrame guard with the first item.
        /// </summary>
        private void mnuAvmdFrame2_CheckedChanged(object sender, EventArgs e)
        {
        #region 処理概要  AVMDフレーム2表示ボタンチェック変更処理
            /*
             * 〈機能概要〉 
             *    AVMDフレーム2表示ボタンのチェックが変更したと同時に下記の処理を行う。
             *    AVMDフレーム2表示設定又は非表示設定
            */
            #endregion 処理概要  AVMDフレーム2表示ボタンチェック変更処理
            // 起動後初回の動作チェック変更はスキップ
            if (_firstAvmdFrame == true)
            {
                return;
            }

            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdFrame2_CheckedChanged");

            string nowFormText = this.Text;
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPREC) == true)
            {
                //受信オプションあり
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //受信オプションなし
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            // Runs only for a real user change. When this item is cleared from
            // mnuAvmdFrame_CheckedChanged, its handler is detached and this code does not run.
            if (mnuAvmdFrame2.Checked == true)
            {
                APLog.SeqArrowLiveIpToOpe("ClAVMDFrameVisibleNty");

                ClAVMDFrameVisibleNtyData data = new ClAVMDFrameVisibleNtyData();
                // Value 2 tells clients to use the second frame style, unlike the 1 sent by
                // mnuAvmdFrame.
                data.Param = 2;

                foreach (IClient cb in ServerImpl.Clients)
                {
                    cb.ClAVMDFrameVisibleNty(data);
                }

                OperationLogWriter.Write("OPE_LOG_AVMD_FRAME2", 0, 0, OPELOG_FORM_LIVE);
                // Same detach, set, reattach order as in mnuAvmdFrame_CheckedChanged, so only one
                // notification with Param 2 goes out.
                this.mnuAvmdFrame.CheckedChanged -= mnuAvmdFrame_CheckedChanged;
                this.mnuAvmdFrame.Checked = false;
                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFO, "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                this.mnuAvmdFrame.CheckedChanged += mnuAvmdFrame_CheckedChanged;
            }
            else
            {
                APLog.SeqArrowLiveIpToOpe("ClAVMDFrameVisibleNty");

                ClAVMDFrameVisibleNtyData data = new ClAVMDFrameVisibleNtyData();
                // Unchecking either frame item sends the same 0, so clients get no way to tell
                // which style was turned off.
                data.Param = 0;

                foreach (IClient cb in ServerImpl.Clients)
                {
                    cb.ClAVMDFrameVisibleNty(data);
                }

                OperationLogWriter.Write("OPE_LOG_AVMD_NOT_FRAME", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        /// Sets TraceLineValid on the image area at once on the UI thread, then notifies clients
        /// with VisibleType.TraceLine on a new thread so that slow client calls do not hold up the
        /// menu.
        /// </summary>
        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
        #region 処理概要  AVMD軌跡表示ボタンチェック変更処理
            /*
             * 〈機能概要〉 
             *    AVMD軌跡表示ボタンのチェックが変更したと同時に下記の処理を行う。
             *    AVMD軌跡表示設定又は非表示設定
            */
            #endregion 処理概要  AVMD軌跡表示ボタンチェック変更処理
            // 起動後初回の動作チェック変更はスキップ
            if (_firstAvmdTraceLine == true)
            {
                // Uses its own guard, _firstAvmdTraceLine, separate from the AVMD frame items.
                return;
            }

            // ログ出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuAvmdTraceLine_CheckedChanged");

            string nowFormText = this.Text;
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPREC) == true)
            {
                //受信オプションあり
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //受信オプションなし
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            if (mnuAvmdTraceLine.Checked == true)
            {
                // The local overlay changes before any client hears of it, and even if every
                // client call fails.
                this.uiaImageArea.TraceLineValid = 1;

                // Each change starts a new foreground thread, so quick toggles can run
                // notifications at the same time with no set order, and a pending call keeps the
                // process alive until it returns.
                Thread t = new Thread(() =>
                {
                    // One try around the whole loop, so the first client that throws stops the
                    // notification for the clients after it; the error is only logged.
                    try
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = true;

                        foreach (IClient cb in ServerImpl.Clients)
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.TraceLine);
                        }
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMainFormIP.mnuAvmdTraceLine_CheckedChanged " + ex.Message);
                    }
                });
                t.Start();
            }
            else
            {
				this.uiaImageArea.TraceLineValid = 0;

                Thread t = new Thread(() =>
                {
                    try
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = false;

                        foreach (IClient cb in ServerImpl.Clients)
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.TraceLine);
                        }
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "LiveMainFormIP.mnuAvmdTraceLine_CheckedChanged " + ex.Message);
                    }
                });
                t.Start();
            }
        }

        /// <summary>
        /// Has no start-up guard and changes nothing on uiaImageArea; it only notifies clients with
        /// VisibleType.MenuPanel on a new thread.
        /// </summary>
        private void mnuMenuPanel_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuMenuPanel_CheckedChanged");

            string nowFormText = this.Text;
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPREC) == true)
            {
                //受信オプションあり
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //受信オプションなし
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            if (mnuMenuPanel.Checked == true)
            {
                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = true;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        // Here the try is inside the loop, so a failing client is logged and the
                        // rest are still notified.
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.MenuPanel);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
            else
            {
                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = false;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.MenuPanel);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
        }

        /// <summary>
        /// Sets FaceFrameValid on the image area to 1 or 0, then sends VisibleType.FaceFrame on a
        /// worker thread with one catch per client.
        /// </summary>
        private void mnuFaceFrame_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuFaceFrame_CheckedChanged");

            string nowFormText = this.Text;
            if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.IPREC) == true)
            {
                //受信オプションあり
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //受信オプションなし
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            if (mnuFaceFrame.Checked == true)
            {
                this.uiaImageArea.FaceFrameValid = 1;

                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = true;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.FaceFrame);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
            else
            {
                this.uiaImageArea.FaceFrameValid = 0;

                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = false;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.FaceFrame);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
        }

        /// <summary>
        /// Turns EV mode on or off on the image area and sends VisibleType.EvMode to clients. While
        /// it is on, the AVMD, trace and face overlays are forced off locally and their menu check
        /// states are left as they are.
        /// </summary>
        private void mnuEvMode_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.mnuEvMode_CheckedChanged");

            string nowFormText = this.Text;
            // Builds Major*10+Minor divided by 10.0. For example, version 6.1 gives 61/10.0 = 6.1,
            // which passes the 6.1 test, and 10.0 gives 100/10.0 = 10.0.
            double win32_7 = (double)(((Environment.OSVersion.Version.Major * 10) + Environment.OSVersion.Version.Minor) / 10.0);
            // Title precondition as above: "-" is needed when the display method is not DotByDot
            // and the OS value is at least 6.1, otherwise "(" is needed.
            if (!(SettingData.Instance.ImageDisplayMethod == SettingData.ImageDisplayMethodType.DotByDot) && (win32_7 >= 6.1))
            {
                //EVSモード有効
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("-")) + ")";
            }
            else
            {
                //EVSモード無効
                string tmpFormText = nowFormText.Substring(0, nowFormText.IndexOf("("));
            }

            if (mnuEvMode.Checked == true)
            {
                this.uiaImageArea.EvModeValid = 1;

                // EVSモードではAVMD、顔認識は使えないため
                this.uiaImageArea.AvmdFrameValid = 0;
                this.uiaImageArea.TraceLineValid = 0;
                this.uiaImageArea.FaceFrameValid = 0;

                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = true;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.EvMode);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
            else
            {
                // Each overlay is restored from its menu item's Checked state, so a change made to
                // those items while EV mode was on is applied here.
                this.uiaImageArea.EvModeValid = 0;

                if (mnuAvmdFrame.Checked == true)
                {
                    this.uiaImageArea.AvmdFrameValid = 1;
                }

                // Runs after the mnuAvmdFrame test, so if both items were checked the value 2
                // would win. Normally the two handlers keep at most one of them checked.
                if (mnuAvmdFrame2.Checked == true)
                {
                    this.uiaImageArea.AvmdFrameValid = 2;
                }

                if (mnuAvmdTraceLine.Checked == true)
                {
                    this.uiaImageArea.TraceLineValid = 1;
                }

                if (mnuFaceFrame.Checked == true)
                {
                    this.uiaImageArea.FaceFrameValid = 1;
                }

                Thread t = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");

                    ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                    data.visibleFlg = false;

                    foreach (IClient cb in ServerImpl.Clients)
                    {
                        try
                        {
                            cb.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.EvMode);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                        }
                    }
                });
                t.Start();
            }
        }
        #endregion

        #region FishEyeForm - Event
        /// <summary>
        /// Acts only when the fish-eye window and the image area have the same position selected;
        /// events for any other position are dropped without a refresh.
        /// </summary>
        private void _fishEyeForm_SelectAreaChanged(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "_fishEyeForm_SelectAreaChanged()");

            if (uiaImageArea.SelectPositon == _fishEyeForm.SelectPositon)
            {
                ImageAreaUC.FishEyeReceiveModeType fisheyemode;
                ImageAreaUC.FishEyeDecodeModeType decodemode;
                uiaImageArea.GetFishEyeMode(_fishEyeForm.SelectPositon, out fisheyemode, out decodemode);
                // The crop number is copied only in Decode mode with the Crop1 or Crop4 layout,
                // and only Crop4 redraws the four PTZ frames for that position.
                if (fisheyemode == ImageAreaUC.FishEyeReceiveModeType.Decode)
                {
                    if (decodemode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 || decodemode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        uiaImageArea.FishEyeCropNumber = _fishEyeForm.SelectedCropNumber;
                        if (decodemode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                        {
                            uiaImageArea.Draw4PtzFrame(_fishEyeForm.SelectPositon);
                        }
                    }
                }

                UpdateFishEyeControl(true);
            }
        }
        /// <summary>
        /// Refreshes the fish-eye control with false on every drag step, but only when both the
        /// position and the crop number match the image area.
        /// </summary>
        private void _fishEyeForm_CropAreaMoving(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "_fishEyeForm_CropAreaMoving()");

            if (uiaImageArea.SelectPositon == _fishEyeForm.SelectPositon && uiaImageArea.FishEyeCropNumber == _fishEyeForm.SelectedCropNumber)
            {
                UpdateFishEyeControl(false);
            }
        }
        /// <summary>
        /// Applies the final drag position (e.X, e.Y), together with the fish-eye window's image
        /// size, to the matching crop in Decode Crop1 or Crop4 mode. The refresh and the operation
        /// log below run even when nothing matched.
        /// </summary>
        private void _fishEyeForm_CropAreaMoved(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "_fishEyeForm_CropAreaMoved()");


            if (uiaImageArea.SelectPositon == _fishEyeForm.SelectPositon && uiaImageArea.FishEyeCropNumber == _fishEyeForm.SelectedCropNumber)
            {
                ImageAreaUC.FishEyeReceiveModeType fisheyemode;
                ImageAreaUC.FishEyeDecodeModeType decodemode;
                uiaImageArea.GetFishEyeMode(_fishEyeForm.SelectPositon, out fisheyemode, out decodemode);
                if (fisheyemode == ImageAreaUC.FishEyeReceiveModeType.Decode)
                {
                    if (decodemode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 || decodemode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        bool cmdret;
                        uiaImageArea.SetFishEyeCropPosFishEyeControl(_fishEyeForm.SelectPositon, _fishEyeForm.SelectedCropNumber, e.X, e.Y, _fishEyeForm.ImageAreaSize.Width, _fishEyeForm.ImageAreaSize.Height, out cmdret);
                        // On failure the image area is told to keep its crop info for that
                        // position. On success the flag is set to 2, and tmrImageUpdate_Tick
                        // lowers it by one per tick, so it is back to 0 after two ticks.
                        if (!cmdret)
                        {
                            uiaImageArea.KeepFishEyeCropInfo(_fishEyeForm.SelectPositon, true);
                        }
                        else
                        {
                            _fisheyeSmoothMovingFlag = 2;
                        }
                    }
                }

            }

            UpdateFishEyeControl(true);

            OperationLogWriterLap("OPE_LOG_FISHEYE_CROPPOS", true, true, false, false);
        }
        /// <summary>
        /// Saves the window's location and current image size to the maintenance data for this
        /// monitor index, then stops the timer and releases the form.
        /// </summary>
        private void _fishEyeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "_fishEyeForm_FormClosed()");
            MaintenanceData.Instance.FishEyeFormWindowPoint = _fishEyeForm.Location;
            MaintenanceData.Instance.FishEyeFormImageSize = _fishEyeForm.ImageAreaSizeCurrent;
            MaintenanceData.Instance.WriteMaintenanceData(_LiveMonitorIdx);

            // The timer is stopped before Dispose and before the field is set to null; the tick
            // handler also checks for null, so no later tick touches the closed window.
            tmrImageUpdate.Enabled = false;
            _fishEyeForm.Dispose();
            _fishEyeForm = null;
            // Both counters are reset so that a newly opened fish-eye window starts with no
            // leftover smooth-move state.
            _fisheyeSmoothMovingFlag = 0;
            _fisheyeSmoothMovingTimeoutCount = 0;

            // Venusメイン画面をアクティブにしておく
            Activate();
        }
        /// <summary>
        /// Disables itself at the start and rearms only while _fishEyeForm is non-null. Each wait
        /// therefore starts after the work is done, and the loop ends once the window is closed.
        /// </summary>
        private void tmrImageUpdate_Tick(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "★★★tmrImageUpdate_Tick()");
            tmrImageUpdate.Enabled = false;

            if (_fishEyeForm != null)
            {
                if (_fisheyeSmoothMovingFlag > 0)
                {
                    _fisheyeSmoothMovingFlag--;
                }
                // Counts down a smooth-move timeout. If the image area already reports smooth
                // moving off, the count drops to 0. If the count reaches 0 while smooth moving is
                // still on, it is turned off. For example, with a count of 2 and moving still on,
                // the first tick leaves 1 and the second tick forces it off.
                if (_fisheyeSmoothMovingTimeoutCount > 0)
                {
                    _fisheyeSmoothMovingTimeoutCount--;
                    if (uiaImageArea.GetFishEyeSmoothMoving(uiaImageArea.SelectPositon) == false)
                    {
                        _fisheyeSmoothMovingTimeoutCount = 0;
                    }
                    else if (_fisheyeSmoothMovingTimeoutCount == 0)
                    {
                        uiaImageArea.SetFishEyeSmoothMoving(uiaImageArea.SelectPositon, false);
                    }
                }

                // Saves the window's position and size on every tick, so the stored values stay
                // current even if the window never closes normally.
                MaintenanceData.Instance.FishEyeFormWindowPoint = this._fishEyeForm.Location;
                MaintenanceData.Instance.FishEyeFormImageSize = this._fishEyeForm.ImageAreaSizeCurrent;
                MaintenanceData.Instance.WriteMaintenanceData(this._LiveMonitorIdx);

                UpdateFishEyeControl(true);

                // The interval is set again from _fishEyeFormUpdateInterval before each restart,
                // so a change to that field takes effect on the next tick.
                tmrImageUpdate.Interval = _fishEyeFormUpdateInterval;
                tmrImageUpdate.Enabled = true;
            }
        }
        #endregion
    }
}
