/*
 * Applies server notifications to the live monitor form: it restarts, clears or re-reads camera
 * images in uiaImageArea, switches the monitor state, starts or stops sound send and receive, and
 * syncs menu check marks. Most handlers log on entry and then queue their work with BeginInvoke.
 * They return at once, and control changes happen on the form's thread, where each queued action
 * logs START and END and catches and logs its own exceptions. SvCamDateTimeReqEvent runs
 * synchronously, because its result goes back through a ref argument. The restart handlers share
 * one gate: the area is playing or _LiveMonitorIPIdx is 0. They clear the stream-check flag only
 * if the area is playing after the restart. The handlers read and write form state shared with the
 * rest of the partial class, such as cameraExists, m_parentMessage and _firstAvmdFrame.
 */
#region Using directives.
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
#endregion

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region public method

        #region ●■WCF通知(サーバ)処理

        /// <summary>
        /// 映像NOGOOD/映像復帰報告イベント取得
        /// </summary>
        /// <param name="data"></param>
        public void SvRestartNogoodNtyEvent(SvRestartNogoodNtyData data)
        {
            // Called here and again inside the queued action, so it runs once on the calling
            // thread and once on the form's thread.
            APLog.RnoteOverLIVEIP();
            // BeginInvoke returns without waiting. The lambda captures data and reads it only when
            // the form's thread runs the action, so the caller gets neither a result nor an
            // exception from this work.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvRestartNogoodNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");


                    // Restart only when the area is playing or _LiveMonitorIPIdx is 0; otherwise
                    // the notification is logged and ignored. The same test guards every restart
                    // path in this file.
                    if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                     || (this._LiveMonitorIPIdx == 0))
                    {
                        this.uiaImageArea.RestartFromNoGood(data.equipmentId, data.cameraId);

                        // PlayState is read again after RestartFromNoGood returns, so the flag is
                        // cleared according to the state after the restart, not the state tested
                        // above. For example, an area that passed only because the index is 0 and
                        // is still not playing keeps its flag.
                        if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            // ストリームチェックはクリアする
                            this.ClearStreamCheckedFlag();
                        }

                        // Refresh repaints the form at once instead of waiting for a later paint
                        // message.
                        this.Refresh();
                    }


                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // Only the message is logged and the exception goes no further, so a failure
                    // part way through leaves whatever steps had already run.
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvRestartNogoodNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 受信オンオフ報告/送信オンオフ報告イベント取得
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvSoundNtyEvent(SvSoundNtyData.SoundType type, SvSoundNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvSoundNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                    
                    // Only Receive and Send are handled. A val other than 0 or 1, or any other
                    // type, changes nothing but still logs START and END.
                    switch( type )
                    {
                        case SvSoundNtyData.SoundType.Receive:
                            if( data.val == 0 )
                            {
                                this.uiaImageArea.StopReceive();
                            }
                            else if( data.val == 1 )
                            {
                                this.uiaImageArea.StartReceive();
                            }
                            break;
                        case SvSoundNtyData.SoundType.Send:
                            if( data.val == 0 )
                            {
                                this.uiaImageArea.StopSend();
                            }
                            else if( data.val == 1 )
                            {
                                this.uiaImageArea.StartSend();
                            }
                            break;
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSoundNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 更新依頼イベント取得
        /// </summary>
        /// <param name="data"></param>
        public void SvDelAndRestartNtyEvent(SvDelAndRestartNtyData data)
        {
            // Only the logging and the play-state test run on the calling thread; the restart
            // itself is queued.
            APLog.RnoteOverLIVEIP();

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvDelAndRestartNtyEvent() ");
                APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                // This test runs on the calling thread before queuing, so PlayState is read there
                // and the action is queued only if the test passes.
                if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                 || (this._LiveMonitorIPIdx == 0))
                {
                    // The surrounding try covers only the test and the queuing. The queued action
                    // runs later on the form's thread with no catch or logging of its own, and END
                    // is logged before it runs.
                    this.BeginInvoke(new Action(() =>
                    {
                    // false is passed here; SvDelAreaImageInfoNtyEvent makes the same call with
                    // true.
                    this.uiaImageArea.DeleteAreaAndRestart(data.equipmentId, data.cameraId, false);

                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                    {
                        // ストリームチェックはクリアする
                        this.ClearStreamCheckedFlag();
                    }
                    }));
                }
                APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvDelAndRestartNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 更新依頼イベント取得(エリのみ更新)
        /// </summary>
        /// <param name="data"></param>
        public void SvDelAreaImageInfoNtyEvent(SvDelAndRestartNtyData data)
        {
            // Like SvDelAndRestartNtyEvent, it logs and tests PlayState on the calling thread and
            // queues only the area call.
            APLog.RnoteOverLIVEIP();

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvDelAreaImageInfoNtyEvent() ");
                APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                 || (this._LiveMonitorIPIdx == 0))
                {
                    this.BeginInvoke(new Action(() =>
                    {
                    // The true argument is the only difference from SvDelAndRestartNtyEvent's
                    // call. This path neither clears the stream-check flag nor refreshes the form.
                    this.uiaImageArea.DeleteAreaAndRestart(data.equipmentId, data.cameraId, true);
                    }));
                }
                APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvDelAreaImageInfoNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// カメラ時刻再生依頼イベント取得
        /// </summary>
        /// <param name="statusNtyData"></param>
        public void SvCamDateTimeReqEvent(ref ClGetStatusNtyData statusNtyData)
        {
            // Runs synchronously with no BeginInvoke, because the value must be in statusNtyData
            // when the method returns. As a result, it reads uiaImageArea from the caller's
            // thread.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvCamDateTimeReqEvent() ");
                APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");
                ClCamDateTimeNtyData camDateTimeData = null;

                // With no selected frame, statusNtyData.camDateTimeNtyData is left exactly as the
                // caller passed it.
                if (this.uiaImageArea.SelectFrame)
                {
                    AsDateTime areaTime = this.uiaImageArea.SelectAreaTime;

                    // With a selected frame but no area time, camDateTimeData stays null and null
                    // is written, replacing any value the caller had set.
                    if (areaTime != null)
                    {
                        camDateTimeData = new ClCamDateTimeNtyData();

                        // Copies the GMT value together with its time zone and summertime setting,
                        // not a single converted local time.
                        camDateTimeData.selectAreaTime = areaTime.Gmt;
                        camDateTimeData.timeZone = areaTime.TimeZone;
                        camDateTimeData.summertime = areaTime.Summertime;
                    }

                    statusNtyData.camDateTimeNtyData = camDateTimeData;
                }

                APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // On an exception, statusNtyData keeps whatever was assigned before the failure,
                // and the caller sees a normal return.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamDateTimeReqEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// アラーム連動報告イベント取得
        /// </summary>
        /// <param name="val">0：解除、1：アラーム連動</param>
        public void SvAlarmLinkageNtyEvent(int val)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvAlarmLinkageNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                    // Only 1 selects AlarmState; 0 and any other value, for example 2, fall
                    // through to NothingState.
                    if (val == 1)
                    {
                        this.ChageMonitaState(LiveMainFormIP.MonitaStateType.AlarmState);
                    }
                    else
                    {
                        this.ChageMonitaState(LiveMainFormIP.MonitaStateType.NothingState);
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAlarmLinkageNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 再取得イベント取得
        /// </summary>
        /// <param name="data"></param>
        public void SvMoniRestartNtyEvent(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvMoniRestartNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");


                    // Restart repeats SvDelAndRestartNtyEvent's work, but here the PlayState test
                    // runs on the form's thread. RestartFromNG repeats SvRestartNogoodNtyEvent.
                    // Any other type does nothing. This data type spells its fields EquipmentId
                    // and CameraId.
                    switch( type )
                    {
                        case SvMoniRestartNtyData.RestartType.Restart:
                            if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                             || (this._LiveMonitorIPIdx == 0))
                            {
                                this.uiaImageArea.DeleteAreaAndRestart(data.EquipmentId, data.CameraId, false);

                                // The state is re-read after DeleteAreaAndRestart, so the flag is
                                // cleared only if the area is playing once the restart call
                                // returns.
                                if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                                {
                                    // ストリームチェックはクリアする
                                    this.ClearStreamCheckedFlag();
                                }
                            }
                            break;
                        case SvMoniRestartNtyData.RestartType.RestartFromNG:

                            if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                             || (this._LiveMonitorIPIdx == 0))
                            {
                                this.uiaImageArea.RestartFromNoGood(data.EquipmentId, data.CameraId);

                                if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                                {
                                    // ストリームチェックはクリアする
                                    this.ClearStreamCheckedFlag();
                                }

                                // Only the RestartFromNG branch refreshes; the Restart branch does
                                // not.
                                this.Refresh();
                            }
                            break;
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvMoniRestartNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// カメラ登録変更通知
        /// </summary>
        /// <param name="val">0：無し、1：カメラ登録状態</param>
        public void SvCamLayoutNtyEvent(int val)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvCamLayoutNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                    // 1 sets cameraExists; 0 and any other value clear it.
                    if (val == 1)
                    {
                        this.cameraExists = true;
                    }
                    else
                    {
                        this.cameraExists = false;
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamLayoutNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// アラーム自動復旧通知
        /// </summary>
        /// <param name="val">アラーム自動復旧データ</param>
        public void SvAlarmAutoRetNtyEvent(SvAlarmAutoRetNtyData val)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvAlarmAutoRetNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                    // -1 keeps the current AreaMode. Any other value is cast to AreaModeType as it
                    // is, and a C# enum cast does not check that the number is a defined member.
                    if (val.areaMode != -1)
                    {
                        this.uiaImageArea.AreaMode = (ImageAreaUC.AreaModeType)val.areaMode;
                    }

                    // Only the integer value of NothingState selects NothingState; every other
                    // value switches the monitor to GroupState.
                    if (val.monitaStateType == (int)MonitaStateType.NothingState)
                    {
                        this.ChageMonitaState(LiveMainFormIP.MonitaStateType.NothingState);
                    }
                    else
                    {
                        this.ChageMonitaState(LiveMainFormIP.MonitaStateType.GroupState);
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAlarmAutoRetNtyEvent()" + ex.Message);
                }
            }));
        }

        /// <summary>
        /// 映像取得オフ報告イベント取得
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvVideoOffNtyEvent(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvVideoOffNtyEvent() ");
                    APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");

                    //字幕言語変更（日本語、英語切替え）
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

                    // The UI culture set just above on this thread is what LocRM.GetString uses
                    // below, so the menu text comes out in the language named by
                    // SettingData.Instance.Culture.
                    switch (type)
                    {
                        case SvVideoOffNtyData.VideoOffType.VideoOffGroup:
                            // The trace label names the group menu click handler even though a
                            // notification triggered this; the all-camera case logs the same
                            // label.
                            APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");
                            // In the group case, an operation log entry is written only when
                            // _LiveMonitorIPIdx is 0. _LiveMonitorIdx then picks the form id:
                            // OPELOG_FORM_MAIN for 10, OPELOG_FORM_LIVE for any other value.
                            if (_LiveMonitorIPIdx == 0)
                            {
                                if (_LiveMonitorIdx == 10)
                                {
                                    // オペレーションログ設定
                                    OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_MAIN);
                                }
                                else
                                {
                                    OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_LIVE);
                                }
                            }

                            try
                            {
                                // The wait cursor is reset in finally, so the cursor returns to
                                // default whether clearing succeeds or throws.
                                this.Cursor = Cursors.WaitCursor;
                                // Sets the sequence item to its stop text and disables it, then
                                // clears the group menu and group sequence checks before the image
                                // area is cleared.
                                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                                mnuSequenceStartStopToolStripMenuItem.Enabled = false;
                                ClearsCheckingOfGroupMnue();
                                ClearsCheckingOfGroupSequence();
                                // 画面情報領域をクリア
                                this.uiaImageArea.Clear();
                                this.Refresh();

                                this.cameraExists = false;
                            }
                            catch
                            {
                                // Rethrows after finally has reset the cursor, so the outer catch
                                // logs the error and the END line is skipped.
                                throw;
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                            break;
                        
                        // Unlike the group case, the entry here is logged with OPELOG_FORM_LIVE
                        // whatever the indexes are, and the group menu and sequence checks are
                        // left as they were.
                        case SvVideoOffNtyData.VideoOffType.VideoOffAllCamera:
                            APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "LiveMainFormIP.mnuGroupToolStripMenuItem_Click()");

                            // オペレーションログ設定
                            OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_LIVE);

                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                
                                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                                mnuSequenceStartStopToolStripMenuItem.Enabled = false;
                               
                                // 画面情報領域をクリア
                                this.uiaImageArea.Clear();
                                this.Refresh();

                                this.cameraExists = false;
                            }
                            catch
                            {
                                throw;
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                            break;
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.ERROR,"[WCF] SvVideoOffNtyEvent()"+ ex.Message);
                }
            }));
        }

        /// <summary>
        /// フル画面通知イベント取得
        /// </summary>
        /// <param name="val"></param>
        public void SvFullScreenNtyEvent(int val)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
            try
            {
                // This handler queues its work onto the form's thread with BeginInvoke, so the
                // Checked assignments below touch controls only from the UI thread.
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvFullScreenNtyEvent() ");
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "LiveMainFormIP.mnuAllScreenToolStripMenuItem_CheckStateChanged()");
                APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");


                // 1 checks and any other value unchecks the same item, chosen by index and lineup.
                // For _LiveMonitorIdx 10 it is mnuFullScreenToolStripMenuItem on the Professional
                // lineup and cmnAllScreenStripMenuItem otherwise. For 11 and every other index it
                // is mnuAllScreenToolStripMenuItem.
                if (val == 1)
                {
                    if (_LiveMonitorIdx == 10)
                    {
                        if (ConstantManager.Lineup == ExportConfigInfo.LineupValue.Professional)
                        {
                            mnuFullScreenToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            cmnAllScreenStripMenuItem.Checked = true;
                        }
                    }
                    else if (_LiveMonitorIdx == 11)
                    {
                        mnuAllScreenToolStripMenuItem.Checked = true;
                    }
                    else
                    {
                        //市販モデルでは０(ライブ画面)で五分割以下ボタンのみが使用されているため、そのためだけのトリッキーな処理
                        mnuAllScreenToolStripMenuItem.Checked = true;
                    }
                }
                else
                {
                    if (_LiveMonitorIdx == 10)
                    {
                        if (ConstantManager.Lineup == ExportConfigInfo.LineupValue.Professional)
                        {
                            mnuFullScreenToolStripMenuItem.Checked = false;
                        }
                        else
                        {
                            cmnAllScreenStripMenuItem.Checked = false;
                        }
                    }
                    else if (_LiveMonitorIdx == 11)
                    {
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                    else
                    {
                        //市販モデルでは０(ライブ画面)で五分割以下ボタンのみが使用されているため、そのためだけのトリッキーな処理
                        mnuAllScreenToolStripMenuItem.Checked = false;
                    }
                }

                APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFullScreenNtyEvent()"+ ex.Message);
            }
            }));
        }

        /// <summary>
        /// 表示動作通知
        /// </summary>
        /// <param name="data"></param>
        public void SvMoniCheckNtyEvent(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data)
        {
            APLog.RnoteOverLIVEIP();

            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();

                // These entry lines are written inside the action but before the try, unlike the
                // other handlers, which log inside it.
                APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "[WCF] SvMoniCheckNtyEvent() ");
                APLog.Print("WCF   " + "←", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " START");


                try
                {
                    switch (type)
                    {
                        case SvMoniCheckNtyData.MoniCheckType.Group:
                            // m_parentMessage is true only while the Checked value is set. Code
                            // that runs during that change, such as a CheckedChanged handler
                            // raised by the setter, therefore sees true, and the flag is reset
                            // right after.
                            m_parentMessage = true;
                            if (data.val == 1)
                            {
                                this.mnuInfomationGroupToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                this.mnuInfomationGroupToolStripMenuItem.Checked = false;
                            }
                            m_parentMessage = false;
                            break;

                        case SvMoniCheckNtyData.MoniCheckType.Camera:
                            // Same m_parentMessage bracketing as the group case. The image area's
                            // ImageInformation is set first, so it and the menu check end with the
                            // same value.
                            m_parentMessage = true;
                            if (data.val == 1)
                            {
                                this.uiaImageArea.ImageInformation = true;
                                this.mnuInfomationCameraToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                this.uiaImageArea.ImageInformation = false;
                                this.mnuInfomationCameraToolStripMenuItem.Checked = false;
                            }
                            m_parentMessage = false;
                            break;

                        case SvMoniCheckNtyData.MoniCheckType.Avmd:
                            // _firstAvmdFrame is true for the whole AVMD update and is reset to
                            // false once the menu items are set.
                            this._firstAvmdFrame = true;

                            // val picks the AVMD frame mode. 1 sets AvmdFrameValid to 1 and checks
                            // only mnuAvmdFrame. 2 sets it to 2 and checks only mnuAvmdFrame2. Any
                            // other value sets 0 and unchecks both, so at most one of the two
                            // items ends up checked.
                            if (data.val == 1)
                            {
                                this.uiaImageArea.AvmdFrameValid = 1;

                                // Each Checked value is written only when it differs from the
                                // target state.
                                if (this.mnuAvmdFrame.Checked == false)
                                {
                                    this.mnuAvmdFrame.Checked = true;
                                }
                                if (this.mnuAvmdFrame2.Checked == true)
                                {
                                    this.mnuAvmdFrame2.Checked = false;
                                }

                                // Logs the resulting check states; the path for values other than
                                // 1 and 2 writes no such lines.
                                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFORMATION, "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFORMATION, "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                            }
                            else if (data.val == 2)
                            {
                                this.uiaImageArea.AvmdFrameValid = 2;
                                if (this.mnuAvmdFrame.Checked == true)
                                {
                                    this.mnuAvmdFrame.Checked = false;
                                }
                                if (this.mnuAvmdFrame2.Checked == false)
                                {
                                    this.mnuAvmdFrame2.Checked = true;
                                }

                                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFORMATION, "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                                APLog.PrintEx("AVMD情報変更", APLog.LogLevel.INFORMATION, "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                            }
                            else
                            {
                                this.uiaImageArea.AvmdFrameValid = 0;
                                if (this.mnuAvmdFrame.Checked == true)
                                {
                                    this.mnuAvmdFrame.Checked = false;
                                }
                                if (this.mnuAvmdFrame2.Checked == true)
                                {
                                    this.mnuAvmdFrame2.Checked = false;
                                }
                            }

                            this._firstAvmdFrame = false;

                            break;

                        case SvMoniCheckNtyData.MoniCheckType.AvmdTraceLine:

                            // 1 checks the trace line item and any other value unchecks it. This
                            // case sets no m_parentMessage bracketing.
                            if (data.val == 1)
                            {
                                this.mnuAvmdTraceLine.Checked = true;
                            }
                            else
                            {
                                this.mnuAvmdTraceLine.Checked = false;
                            }
                            break;

                        case SvMoniCheckNtyData.MoniCheckType.FrameDisplayFlag:

                            // FrameDisplayFlag maps to mnuFaceFrame: 1 checks it, and any other
                            // value unchecks it.
                            if (data.val == 1)
                            {
                                this.mnuFaceFrame.Checked = true;
                            }
                            else
                            {
                                this.mnuFaceFrame.Checked = false;
                            }
                            break;
                    }

                    APLog.Print("WCF   " + "　", APLog.LogLevel.INFORMATION, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    // Any exception from the switch is logged by message only, and any menu items
                    // already changed stay changed.
                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvMoniCheckNtyEvent()"+ ex.Message);
                }
            }));
        }

        #endregion

        #endregion

    }
}
