/*
 * Popup-menu and form-event handlers for the live monitor window. Most menu actions become
 * notifications sent to every WCF client in ServerImpl.Clients. Several handlers first await
 * uiaImageArea.CheckExclusionControl and send nothing when it returns false. The sequence,
 * information, close and exit broadcasts run on a new thread and catch each client's exception,
 * while the alarm-reset, full-screen and clear-all broadcasts loop on the UI thread with no catch.
 * The Opening handler sets which rotation submenu items are shown for the selected image area,
 * Resize refits the image area and its overlays, and a timer forces garbage collection and logs
 * resource counts.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.GuiLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブモニタの本体処理
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region シーケンス精査

        /// <summary>
        /// シーケンスклик処理
        /// </summary>
        //【引数】
        //  object sender:発生イベント情報
        //  EventArgs e:　空情報
        //
        //【戻り値】
        //  なし
        //
        private void mnuSequenceToolStripMenuItem_Click(object sender, System.EventArgs e, Lorvolin.Bus.Asx.FW.Common.ConstantManager.CallControls callControl)
        {
            //システムタイトルバー制御関連
            string sBanner = this.Text;
            // With the CMSwitcherMode option the title is cut at the first "-", so the window text
            // must contain "-" here. Otherwise IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                // Example: a text of "Live (A-B)" gives "Live (A", and the next line makes it
                // "Live (A)".
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                // Without CMSwitcherMode the cut is at the first "(", so "Live (Cam1)" gives "Live
                // ". A text with no "(" throws here.
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }

            // The cast throws InvalidCastException unless the sender is a SequenceListMenuItem.
            // The value is kept in a field, and the worker thread reads that field when it runs
            // rather than at click time.
            _sequenceListMenuItem = (SequenceListMenuItem)sender;

            // Each client notification runs on a new thread so a slow or unreachable WCF client
            // does not freeze the UI; an exception thrown by any client is logged and the
            // remaining clients are still notified.
            System.Threading.Thread th = new System.Threading.Thread(delegate()
            {
                // Records the notification in the sequence log before the data is built and sent.
                APLog.SeqArrowLiveIpToOpe("ClSequenceNty");
                // The same data object goes to every client, carrying the clicked item's sequence
                // number and the call control chosen by the caller.
                ClSequenceNtyData data = new ClSequenceNtyData();
                data.SequenceSeq = _sequenceListMenuItem.SequenceSeq;
                data.callControl = callControl;
                // 参加者全員に配信
                foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                {
                    try
                    {
                        // Marks the notification as a sequence start, unlike the stop and resume
                        // paths below, which send SequenceType.Stop.
                        client.ClSequenceNty(data, ClSequenceNtyData.SequenceType.Start);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceNty()" + ex.Message);
                    }
                }
            });
            // A new Thread is a foreground thread by default, so the process does not end until
            // this broadcast loop has finished.
            th.Start();
        }

        /// <summary>
        /// シーケンス「開始・停止」ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void mnuSequenceStartStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 応談型リモートを取得
            bool exclusionFlg = false;

            // Traces entry before the title check and the exclusion check, so the trace appears
            // even when nothing is sent.
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuSequenceStartStopToolStripMenuItem_Click()");

            //システムタイトルバー制御関連
            string sBanner = this.Text;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }

            // tmrSequenceEnabled picks the action. When true the running sequence is stopped; when
            // false it is resumed.
            if (tmrSequenceEnabled)
            {
                APLog.RnoteOverUSER("シーケンス 停止");//★右Btn
                //応談型リモート取得チェック
                exclusionFlg = await uiaImageArea.CheckExclusionControl();
                if (!exclusionFlg)
                    return;

                System.Threading.Thread th = new System.Threading.Thread(delegate()
                {
                    APLog.SeqArrowLiveIpToOpe("ClSequenceNty");
                    ClSequenceNtyData data = new ClSequenceNtyData();
                    // The stop and resume branches build the same data and differ only in
                    // SequenceSeq: 1 here and 0 in the resume branch.
                    data.SequenceSeq = 1;
                    data.callControl = ConstantManager.CallControls.Stop;
                    // 参加者全員に配信
                    foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                    {
                        try
                        {
                            // Both branches send SequenceType.Stop together with
                            // CallControls.Stop.
                            client.ClSequenceNty(data, ClSequenceNtyData.SequenceType.Stop);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceNty()" + ex.Message);
                        }
                    }
                });
                // The thread is started only after the exclusion check passes. Failures of single
                // clients are logged and do not reach the UI.
                th.Start();
            }
            else
            {
                // Resume path, taken when tmrSequenceEnabled is false. It has the same exclusion
                // gate as the stop path.
                APLog.RnoteOverUSER("シーケンス 再開");//★右Btn
                //応談型リモート取得チェック
                exclusionFlg = await uiaImageArea.CheckExclusionControl();
                // Returns without sending when exclusive control is not granted.
                if (!exclusionFlg)
                    return;

                System.Threading.Thread th = new System.Threading.Thread(delegate()
                {
                    APLog.SeqArrowLiveIpToOpe("ClSequenceNty");
                    ClSequenceNtyData data = new ClSequenceNtyData();
                    // SequenceSeq 0 is the only value that tells this resume notification apart
                    // from the stop notification above.
                    data.SequenceSeq = 0;
                    data.callControl = ConstantManager.CallControls.Stop;
                    // 参加者全員に配信
                    foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClSequenceNty(data, ClSequenceNtyData.SequenceType.Stop);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceNty()" + ex.Message);
                        }
                    }
                });
                // The handler returns right after starting the thread and does not wait for the
                // clients to answer.
                th.Start();
            }
        }

        #endregion

        /// <summary>
        /// インフォメーショングループのチェック変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuInfomationGroupToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Traced before the m_parentMessage check, so a change pushed from the main side is
            // still logged.
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuInfomationGroupToolStripMenuItem_CheckStateChanged()");

            // When m_parentMessage is set, the check change comes from the main side and is not
            // broadcast back out to the clients.
            if (m_parentMessage)
                return; // メインから伝播

            //システムタイトルバー制御関連
            string sBanner = this.Text;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }
            {
                // Checked is read on the UI thread, and each branch gives its thread only a
                // literal flag. The worker thread never touches the control.
                if (mnuInfomationGroupToolStripMenuItem.Checked)
                {
                    System.Threading.Thread th = new System.Threading.Thread(delegate()
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");
                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = true;
                        // 参加者全員に配信
                        foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                // VisibleType.Information tells clients which overlay the
                                // visibleFlg applies to. The camera handler sends the same data
                                // with VisibleType.Camera.
                                client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.Information);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                            }
                        }
                    });
                    th.Start();
                }
                else
                {
                    // Unchecked path: it sends visibleFlg false with the same Information type.
                    System.Threading.Thread th = new System.Threading.Thread(delegate()
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");
                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = false;
                        // 参加者全員に配信
                        foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.Information);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                            }
                        }
                    });
                    th.Start();
                }

            }
        }

        /// <summary>
        /// インフォメーションカメラのチェック変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuInfomationCameraToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Traced before the m_parentMessage check, the same as the information-group handler.
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuInfomationCameraToolStripMenuItem_CheckStateChanged()");

            // The same guard as the information-group handler: a state set from the main side is
            // applied without being sent again.
            if (m_parentMessage)
                return; // メインから伝播

            //システムタイトルバー制御関連
            string sBanner = this.Text;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }
            {
                if (mnuInfomationCameraToolStripMenuItem.Checked)
                {
                    // The local image area is updated on the UI thread before the broadcast, so
                    // this window shows the camera information at once.
                    uiaImageArea.ImageInformation = true;
                    System.Threading.Thread th = new System.Threading.Thread(delegate()
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");
                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = true;
                        // 参加者全員に配信
                        foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                // VisibleType.Camera marks this as the camera-information overlay.
                                client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.Camera);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                            }
                        }
                    });
                    th.Start();
                }
                else
                {
                    // Hides the local camera information before telling the clients.
                    uiaImageArea.ImageInformation = false;
                    System.Threading.Thread th = new System.Threading.Thread(delegate()
                    {
                        APLog.SeqArrowLiveIpToOpe("ClMoniVisibleNty");
                        ClMoniVisibleNtyData data = new ClMoniVisibleNtyData();
                        data.visibleFlg = false;
                        // 参加者全員に配信
                        foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {
                            try
                            {
                                client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.Camera);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClMoniVisibleNty()" + ex.Message);
                            }
                        }
                    });
                    th.Start();
                }
            }
        }

        /// <summary>
        /// インフォメーショングループOn/Offに関するオペレーションログの出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //【引数】
        //  object sender:発生イベント情報
        //  EventArgs e:　空情報
        //
        //【戻り値】
        //  なし
        //
        private void mnuInfomationGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the operation log is written on Click. The broadcast is done in the
            // CheckStateChanged handler. The key depends on the Checked value the item has when
            // Click is raised.
            if (mnuInfomationGroupToolStripMenuItem.Checked)
            {
                //オペレーションログを書き込み
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                //オペレーションログを書き込み
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        ///PopUpメニューチェックが変更された時点でオペレーションログ出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //【引数】
        //  object sender:発生イベント情報
        //  EventArgs e:　空情報
        //
        //【戻り値】
        //  なし
        //
        private void mnuInfomationCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //ON、OFFに応じたオペレーションログ出力
            if (mnuInfomationCameraToolStripMenuItem.Checked)
            {
                //オペレーションログを書き込み
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                //オペレーションログを書き込み
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_OFF", 0, 0, OPELOG_FORM_LIVE);
            }

        }

        private void mnuAllScreenToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the alarm reset without any exclusion check.
        /// </summary>
        private void mnuAlarmModeCancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //システムタイトルバー制御関連
            string sBanner = this.Text;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }
            // Records the notification in the sequence log before the loop.
            APLog.SeqArrowLiveIpToOpe("ClAlarmResetNty");
            // 参加者全員に配信
            foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
            {
                // Called on the UI thread with no try/catch. An exception from one client leaves
                // the handler, and the clients after it in the loop get no reset.
                client.ClAlarmResetNty();
            }
        }

        /// <summary>
        /// AllScreenのチェック変更・フルスクリーン設定／解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuAllScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //システムタイトルバー制御関連
            string sBanner = this.Text;
            // The same title cut as the other handlers: "-" with CMSwitcherMode, "(" without it.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CMSwitcherMode))
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("-"));
                sTitle = sTitle + ")";
            }
            else
            {
                string sTitle = sBanner.Substring(0, sBanner.IndexOf("("));
            }

            //スクリーニングPlusの場合はフルスクリーンメニューのチェックを反転
            if (ConstantManager.Lineup == ConstantManager.LineupName.ScreeningPlus)
            {
                // On ScreeningPlus the full-screen item is toggled here, before the sender check,
                // so it flips even when the handler returns early below.
                mnuFullScreenToolStripMenuItem.Checked = !mnuFullScreenToolStripMenuItem.Checked;
            }

            // A sender that is not a ToolStripMenuItem ends the handler with no log and no
            // broadcast.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
                return;

            // The requested state comes from the clicked item's Checked value, not from the form's
            // current size.
            bool fullScreenFlg = menuItem.Checked;

            APLog.SeqArrowLiveIpToOpe("ClFullScreenNty");

            //オペレーションログを書き込み
            string opeLogKey = fullScreenFlg ? "OPE_LOG_LIVE_FULL_SCREEN" : "OPE_LOG_LIVE_FULL_SCREEN_OFF";
            // Example: when _LiveMonitorIdx is 10 on ASM300 the log goes under OPELOG_FORM_MAIN.
            // Any other index, or any other lineup, uses OPELOG_FORM_LIVE.
            string opeLogForm = (_LiveMonitorIdx == 10 && ConstantManager.Lineup == ConstantManager.LineupName.ASM300)
                ? OPELOG_FORM_MAIN
                : OPELOG_FORM_LIVE;
            // The log is written before any client is told, so it is recorded even if a client
            // call throws.
            OperationLogWriter.Write(opeLogKey, 0, 0, opeLogForm);

            ClFullScreenNtyData data = new ClFullScreenNtyData();
            data.fullScreenFlg = fullScreenFlg;
            // 参加者全員に配信
            foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
            {
                // Sent one client at a time on the UI thread. A slow client holds up the UI, and
                // an exception stops the loop.
                client.ClFullScreenNty(data);
            }
        }

        /// <summary>
        /// 表示全消去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void mnuAllScreenClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 応談型リモート取得チェック
            bool exclusionFlg = await uiaImageArea.CheckExclusionControl();
            // Returns without clearing when exclusive control is not granted.
            if (!exclusionFlg)
                return;

            // After the exclusion check passes, every client is told to turn its video off.
            APLog.SeqArrowLiveIpToOpe("ClVideoOffNty");
            // 参加者全員に配信
            foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
            {
                // No try/catch here. The first client that throws ends the loop and the exception
                // leaves the handler.
                client.ClVideoOffNty();
            }
        }

        /// <summary>
        /// 終了のclick処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item closes only this form and sends no client notification. The exit item
            // below does the reverse.
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuEndToolStripMenuItem_Click()");

            //クローズ
            this.Close();

            return;
        }

        /// <summary>
        /// 戻るclick処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private async void mnuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The "back" item. It notifies the clients that the sequence view is closing, then
            // clears full screen locally.
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuCloseToolStripMenuItem_Click()");

            // Records the user's right-click "back" action before the exclusion check.
            APLog.RnoteOverUSER("右クリック　戻る");//★右Btn

            // 応談型リモート取得チェック
            bool exclusionFlg = await uiaImageArea.CheckExclusionControl();
            // If exclusive control is not granted, neither the notification nor the full-screen
            // reset happens.
            if (!exclusionFlg)
                return;

            // Started before the full-screen reset below, so the reset does not wait for the
            // clients to answer.
            System.Threading.Thread th = new System.Threading.Thread(delegate()
            {
                APLog.SeqArrowLiveIpToOpe("ClSequenceCloseNty");
                // 参加者全員に配信
                foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                {
                    try
                    {
                        client.ClSequenceCloseNty();
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSequenceCloseNty()" + ex.Message);
                    }
                }
            });
            // The thread runs by itself. Its per-client exceptions are logged, not raised on the
            // UI thread.
            th.Start();

            //フルスクリーン解除
            if (_LiveMonitorIdx == 10)
            {
                //OptionがスクリーニングPlus以外の場合
                if (ConstantManager.Lineup != ConstantManager.LineupName.ScreeningPlus)
                {
                    // Setting Checked in code raises the item's CheckedChanged and
                    // CheckStateChanged events but not Click, so the full-screen broadcast and log
                    // in mnuAllScreenToolStripMenuItem_Click do not run.
                    cmnAllScreenStripMenuItem.Checked = false;
                }
                else
                {
                    // ScreeningPlus keeps full screen on a different menu item, so that item is
                    // cleared instead.
                    mnuFullScreenToolStripMenuItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// 終了のclick処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.NORMAL, "LiveMainFormIP.mnuCloseToolStripMenuItem_Click()");

            // 参加者全員に配信
            System.Threading.Thread th = new System.Threading.Thread(delegate()
            {
                // There is no exclusion check and no Close here. The clients are notified on a
                // background-started thread and the form stays open.
                APLog.SeqArrowLiveIpToOpe("ClMainExitNty");                
                foreach (Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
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
            });
            // Returns at once, and the notification continues on the started thread.
            th.Start();
        }

        /// <summary>
        /// 回転角度設定メニュー展開時の処理
        /// </summary>
        private void mnuPopUp_Opening(object sender, CancelEventArgs e)
        {
            // Runs on each popup opening, so the rotation submenu state is rebuilt from the
            // selected area every time.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.NORMAL,"★★★mnuPopUp_Opening()");
            // 水平旋回・回転角度設定（サブメニュー）
            if (ConstantManager.Lineup != ConstantManager.LineupName.ScreeningPlus)
            {
                // On any lineup other than ScreeningPlus the rotation submenu is hidden and no
                // more checks run.
                mnuPopUpRotation.Visible = false;
                return;
            }
            // PopUpメニューの設定を一時的に変える
            int idx = uiaImageArea.SelectPositon;
            ImageAreaUC.FishEyeReceiveModeType mode;
            ImageAreaUC.FishEyeDecodeModeType decodeMode;
            // Gets the receive mode and the decode mode for the selected position. They drive the
            // fisheye condition and the switch below.
            uiaImageArea.GetFishEyeMode(idx, out mode, out decodeMode);
            // acquire, together with the single-area mode, gates the equipment query below.
            bool acquire = uiaImageArea.JudgeAcquireImage(idx);

            string iconType = uiaImageArea.SelectAreaInfo.iconType;
            ImageAreaUC.ElectronicZoomType zoom = uiaImageArea.SelectAreaElectronicZoom;
            ImageAreaUC.AreaModeType area = uiaImageArea.AreaMode;
            // Distortion-correction state. The rotation submenu can only appear when this is true.
            bool enable = uiaImageArea.GetDistortionCorrectionEnable(idx);

            // 単画面かつ、アイコンが確定されていない場合
            if (area == ImageAreaUC.AreaModeType.OneMode && acquire == true)
            {
                CommandInfo equipmentInfo;
                // Only runs when the single-area mode and acquire are both true. equipmentInfo
                // stays unusable unless the command is reported Available.
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentInfo);
                if (equipmentInfo != null && equipmentInfo.CommandStatus == CommandStatus.Available)
                {
                    EquipmentModel equipmentModel = null;
                    int equipmentID = uiaImageArea.SelectAreaInfo.equipmentID;
                    // A return of 0 is taken as success. Only then is equipmentModel read.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentModel) == 0)
                    {
                        // For ASR500 equipment the submenu is hidden while getTarget is 1 or the
                        // area is playing.
                        if (equipmentModel.CatalogName.Equals("ASR500"))
                        {
                            if (uiaImageArea.SelectAreaInfo.getTarget == 1 || uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                            {
                                mnuPopUpRotation.Visible = false;
                            }
                        }
                        else if( equipmentModel.CatalogName.Equals("VI") )
                        {
                            // VI equipment always hides the submenu on this path.
                            mnuPopUpRotation.Visible = false;
                        }
                    }
                }
            }

            // NDアイコンかつ（Off時になし：-180～+180(水平旋回を使う前提なので同じにしておく)/On時もあり：-180～+180）
            if ((iconType == "ND400" || iconType == "NV200" ||iconType == "FishEyeCamera" || iconType == "NX400" || iconType == "NX200" || iconType == "NX300" || iconType == "NX100")
                 && enable == true && mode == ImageAreaUC.FishEyeReceiveModeType.FishEye
                 && zoom == ImageAreaUC.ElectronicZoomType.OneTimes && (uiaImageArea.GetFishEyeImageSize(idx)>640))
            {
                // The decode mode decides whether the submenu is shown and which of its items
                // appear.
                switch (decodeMode)
                {
                    // Whole-circle and crop modes show no rotation submenu.
                    case ImageAreaUC.FishEyeDecodeModeType.FishEye:
                    case ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1:
                    case ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4:
                        mnuPopUpRotation.Visible = false;
                        break;

                    // Single panorama shows the left/right 1 and 30 steps and the initial item,
                    // and hides the double-panorama 0/180 pair.
                    case ImageAreaUC.FishEyeDecodeModeType.FishEyeCropPanorama:
                        mnuPopUpRotation.Visible = true;
                        mnuPopUpRotationPanoramaR1.Visible = true;
                        mnuPopUpRotationPanoramaR30.Visible = true;
                        mnuPopUpRotationPanoramaL1.Visible = true;
                        mnuPopUpRotationPanoramaL30.Visible = true;
                        mnuPopUpRotationPanoramaInitial.Visible = true;
                        mnuPopUpRotationDoublePanorama0.Visible = false;
                        mnuPopUpRotationDoublePanorama180.Visible = false;
                        break;
                    // Double panorama shows only the 0/180 pair, with the other items hidden.
                    case ImageAreaUC.FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                        mnuPopUpRotation.Visible = true;
                        mnuPopUpRotationPanoramaR1.Visible = false;
                        mnuPopUpRotationPanoramaR30.Visible = false;
                        mnuPopUpRotationPanoramaL1.Visible = false;
                        mnuPopUpRotationPanoramaL30.Visible = false;
                        mnuPopUpRotationPanoramaInitial.Visible = false;
                        mnuPopUpRotationDoublePanorama0.Visible = true;
                        mnuPopUpRotationDoublePanorama180.Visible = true;
                        // The check marks mirror the current upside-down state: on checks 180, off
                        // checks 0. Exactly one of the two is checked.
                        if( uiaImageArea.IsFishEyeDecodeDoublePaonoramaUpsideDownOn(idx) == true)
                        {
                            mnuPopUpRotationDoublePanorama0.Checked = false;
                            mnuPopUpRotationDoublePanorama180.Checked = true;
                        }
                        else
                        {
                            mnuPopUpRotationDoublePanorama0.Checked = true;
                            mnuPopUpRotationDoublePanorama180.Checked = false;
                        }
                        break;
                    // Any other decode mode ends with the submenu hidden, because the second
                    // assignment wins.
                    default:
                        mnuPopUpRotation.Visible = true;
                        mnuPopUpRotation.Visible = false;
                        break;
                }
                // Without the control command category the submenu is hidden, whatever the switch
                // chose.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) == false)
                {
                    mnuPopUpRotation.Visible = false;
                    return;
                }

            }
            else
            {
                mnuPopUpRotation.Visible = false;
            }
        }

        /// <summary>
        /// フォームのリサイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LiveMainFormIP_Resize(object sender, EventArgs e)
        {
            // Keeps the image area filling the whole client rectangle at the origin after each
            // resize.
            uiaImageArea.Location = new Point(0,0);
            uiaImageArea.Size     = new Size(this.ClientRectangle.Size.Width,this.ClientRectangle.Size.Height);
            // The face frame is cleared on resize only when all of these hold: the FMP option is
            // on, the face-operation category is granted, _LiveMonitorIdx is 10, and face
            // detection has not started.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FMP) &&
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                 _LiveMonitorIdx == 10 &&
                 uiaImageArea.FaceDetectStartFlg == false)
            {
                uiaImageArea.ClearFaceFrameForResize();
            }

            // 音声抽出範囲が画面外に移動した際の補正
            if (uiaImageArea.CheckExtractionAudioIconMode() == true)
            {
                uiaImageArea.SetExtractionAudioMode(true);      // 補正版は引数を指定する
            }

            // クロップ範囲修正
            IVideoActiveX video;
            // The cropping area is rebuilt only when cropping is enabled for the selected
            // position, video is non-null, and both decode dimensions are positive. A 0x0 decode
            // size skips it.
            if (uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out video) == true
                && (video != null) && (video.ImageDecodeWidth > 0) && (video.ImageDecodeHeight > 0))
            {
                // Rebuilds the area for the new size while keeping the current cropping mode.
                CroppingComponent.Instance.CreateCroppingArea(video, CroppingComponent.Instance.CroppingMode);
            }
        }

        /// <summary>
        /// GCメソッド呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _releaseMemorytimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A System.Timers Elapsed handler runs on a thread-pool thread, not the UI thread.
            // GetTotalMemory(false) reads the heap size without waiting for a collection.
            APLog.Print("LiveMonitorMEMORY", APLog.LogLevel.NORMAL, "★ReleaseMemory Before= " + System.GC.GetTotalMemory(false));
            // Forces a blocking collection of all generations, so the before and after lines show
            // how much was freed.
            System.GC.Collect();
            APLog.Print("LiveMonitorMEMORY", APLog.LogLevel.NORMAL, "☆ReleaseMemory After= " + System.GC.GetTotalMemory(false));

            //GDIとUSERリソース数の表示
            int GDIi = GetGuiResourcesGDICount();
            int USER = GetGuiResourcesUserCount();

            APLog.Print("LiveMonitorResource", APLog.LogLevel.NORMAL, "■GDI Resource:" + GDIi + " ■USER Resource:" + USER + "");
        }
    }
}
