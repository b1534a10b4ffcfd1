/*
 * Handles notifications that arrive over the WCF live-monitor link and applies them to the main
 * form's menus, flags and image area. Most handlers first call APLog.RnoteOverLIVEIP on the
 * calling thread and then use BeginInvoke to queue the real work on the form's UI thread, so the
 * caller returns at once. Each queued step runs in the order it was posted and logs START and END
 * around its work. Errors inside a queued step are logged and not rethrown. SvGroupChangeNtyEvent
 * runs directly on the calling thread and rethrows, and SvCamTextReqEvent sends its reply to every
 * connected client from a separate worker thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMonitor(IP)のメイン画面です。
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region WCF受け取りクラスの実装

        /// <summary>
        /// SvSequenceNtyEvent
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public void SvSequenceNtyEvent(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type )
        {

            // Runs on the WCF caller's thread before the work is queued. The same call is made
            // again inside the delegate, on the UI thread.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvSequenceNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Sets the UI culture from SettingData on the UI thread before LocRM.GetString
                // looks up the start/stop menu text below, so the text follows the configured
                // culture.
                Thread.CurrentThread.CurrentUICulture
                              = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

                // Only Started and Used are handled. Any other SequenceType skips both cases and
                // only writes the START and END log lines.
                switch (type)
                {
                //シーケンス
                    case SvSequenceNtyData.SequenceType.Started:


                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");
                        try
                        {
                            // Shows the wait cursor while the menus and image dictionary are
                            // rebuilt. The finally block restores it even if a step throws.
                            Cursor = Cursors.WaitCursor;

                            //チェック解除
                            ClearsCheckingOfGroupMnue();

                            //チェック解除
                            ClearsCheckingOfGroupSequence();

                            // Finds the first sequence menu item whose SequenceSeq matches the
                            // notified one. If several items share the number, only the earliest
                            // in DropDownItems is chosen.
                            SequenceListMenuItem selectedMenuItem = null;
                            foreach (SequenceListMenuItem item in mnuSequenceChangToolStripMenuItem.DropDownItems)
                            {
                                if (item.SequenceSeq == data.SequenceSeq)
                                {
                                    selectedMenuItem = item;

                                    break;
                                }
                            }

                            // If no item matches, no item is checked, because both groups were
                            // just cleared, and _sequenceListMenuItem keeps whatever it held
                            // before.
                            if (selectedMenuItem != null)
                            {
                                selectedMenuItem.Checked = true;
                                _sequenceListMenuItem = selectedMenuItem;
                            }

                            // Switches the monitor into sequence state before
                            // SetSeqImageInfoDictionary rebuilds the image info and before the
                            // sequence timer is re-enabled.
                            _monitaStateType = MonitaStateType.SequenceState;

                            //送られてくるたびに毎回実施というのはどうも無駄に足が重い、使ってるのが一回だけなことを考えるとそもそも別にしとくべき
                            //いいかんじにシーケンス指定して表示するコマンドでも探すべきだった
                            SetSeqImageInfoDictionary();
                            //全表示画面でのクリック実施時にグループ表示に戻す設定

                            uiaImageArea.ClickScreenChanges = false;


                            //以下メニュー
                            mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                            // After a Started notification the menu offers "stop", and
                            // tmrSequenceEnabled is set to true so the sequence runs.
                            mnuSequenceStartStopToolStripMenuItem.Enabled = true;
                            // シーケンス再開
                            tmrSequenceEnabled = true;
                        }
                        catch
                        {
                            //ここまぁなんか他に入れるものがありそうですが。
                            throw;
                        }
                        finally
                        {
                            // The inner catch only rethrows, so an exception from the Started
                            // block still restores the cursor here and is then logged by the outer
                            // catch.
                            Cursor = Cursors.Default;
                        }



                        break;


                    // Used picks the run state from the sequence number alone. For example,
                    // SequenceSeq 1 stops the timer and the menu offers "resume", while
                    // SequenceSeq 2 or any other value starts it and the menu offers "stop".
                    case SvSequenceNtyData.SequenceType.Used:

                        //シーケンスの二回目以降は一番最初は停止 それ以降は動くという仕様なので番号で処理を分けているところがので見受けられる
                        //安直だ・・・
                        if (data.SequenceSeq == 1)//1は止まるのがデフォルトなので。
                        {
                            // シーケンス停止
                            tmrSequenceEnabled = false;
                            mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCERESUMPTION");
                        }
                        else
                        {
                            // シーケンス再開
                            tmrSequenceEnabled = true;
                            mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                        }

                        break;

        
                }
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                // Errors are logged with only the exception message and are not rethrown. The UI
                // thread keeps running and the WCF caller, which has already returned, is not
                // told.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSequenceNtyEvent()" + ex.Message);
            }

            }));

        }

        /// <summary>
        /// SvGroupChangeNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvGroupChangeNtyEvent ( SvGroupChangeNtyData data)
            {
            // Unlike the other handlers here, this one does not go through BeginInvoke. Its work
            // runs on whatever thread calls it, and it changes the cursor and menus there.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvGroupChangeNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                Thread.CurrentThread.CurrentUICulture
                            = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
                // The wait cursor is reset in the finally block, whether the method completes or
                // throws.
                Cursor = Cursors.WaitCursor;
                //選択できなくなった通知なのでねけど、シーケンスもしくは他グループに切り替え

                //スライドショー中だった場合、スライドショー中止は決定か。
                
                
                //WCF用メソッド 指定したグループを除外
                GroupListMenuItem selectedMenuItem = null;

                // シーケンス停止
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                // A group change always disables the sequence start/stop item, even though its
                // text is set to "stop".
                mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                //チェック解除
                ClearsCheckingOfGroupMnue();

                //チェック解除
                ClearsCheckingOfGroupSequence();


                // Separators are filtered out, and each remaining item is cast to
                // GroupListMenuItem by the foreach. A non-separator item of another type would
                // throw InvalidCastException, which is logged and rethrown below.
                foreach (GroupListMenuItem i in mnuGroupChangToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Where(x => x.GetType() != typeof(ToolStripSeparator)))
                {
                    if (i.GroupSeq == data.groupSeq)
                    {
                        selectedMenuItem = i;
                        break;
                    }
                }

                // The matched group item is only checked. It is not stored in a field, unlike the
                // sequence handler's _sequenceListMenuItem. If no group matches, both groups are
                // left with nothing checked.
                if (selectedMenuItem != null)
                    {
                        selectedMenuItem.Checked = true;

                    }
                    
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
             }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvGroupChangeNtyEvent()" + ex.Message);
                // Rethrows after logging, so the caller of SvGroupChangeNtyEvent receives the
                // exception, and the cursor is still reset by the finally.
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// SvRestartAllAreaNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvRestartAllAreaNtyEvent(SvRestartAllAreaNtyData data)
            {

            // The restart is queued onto the UI thread, so this method returns before the image
            // area is touched.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();


            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

                Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
                try
                {
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvRestartAllAreaNtyEvent() ");
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    //SvRestartAllAreaNtyData.RestartStateTypeが停止の場合、
                    ImageAreaUC.PlayStateType playStateType = (ImageAreaUC.PlayStateType)data.val;

                    // The notified state is applied when it is Stop, or on any state when this
                    // instance is LiveMonitorA. For example, a Play notification on a monitor
                    // whose _LiveMonitorIPIdx is not LiveMonitorA changes nothing apart from the
                    // log lines.
                    if ((int)playStateType == (int)ImageAreaUC.PlayStateType.Stop || _LiveMonitorIPIdx == (int)ImageAreaUC.LiveMonitorType.LiveMonitorA)
                    {
                        this.uiaImageArea.PlayState = playStateType;
                        this.uiaImageArea.Restart();

                        // PlayState is read back after Restart. The stream-checked flags are
                        // cleared only if the image area is in Play at that point.
                        if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
                        {
                            this.ClearStreamCheckedFlag();
                        }
                    }

                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

                }
                catch (Exception ex)
                {
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvRestartAllAreaNtyEvent()" + ex.Message);
                }

            }));


        }


        /// <summary>
        /// SvEvmodeCheckNtyEvent
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public void SvEvmodeCheckNtyEvent( SvEvmodeCheckNtyData.EvmodeCheckType type, SvEvmodeCheckNtyData data)
            {

            // The EV mode change is queued to the UI thread. The type argument only decides
            // whether the menu check mark is updated as well.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvEvmodeCheckNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Only val 1 turns EV mode on. Zero or any other value turns it off.
                if (data.val == 1) //枠切り替えイベント中は1以外 0だった場合はそのまま終了
                    {
                        this.uiaImageArea.EvModeValid = 1;

                        // Turning EV mode on forces the electronic zoom back to one times, using
                        // the 1x zoom click handler with null arguments, unless the zoom is
                        // already one times.
                        if ( this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
                        {
                            cmnElectronicZoom1_Click(null,null);
                        }

                        // mnuEvMode is checked or unchecked only when the notification came from
                        // the Menu type. For other types EvModeValid changes but the menu item
                        // keeps its state.
                        if (type == SvEvmodeCheckNtyData.EvmodeCheckType.Menu)
                        {
                            mnuEvMode.Checked = true;
                        }
                    }
                    else
                    {
                        this.uiaImageArea.EvModeValid = 0;
                        if (type == SvEvmodeCheckNtyData.EvmodeCheckType.Menu)
                        {
                            mnuEvMode.Checked = false;
                        }
                    }
                
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvEvmodeCheckNtyEvent()" + ex.Message);
            }
            }));
        }



        /// <summary>
        /// SvFaceflameCheckNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvFaceflameCheckNtyEvent ( SvFaceflameCheckNtyData data)
        {

            // The face-frame change is queued to the UI thread. Values other than 1 turn the face
            // frame off.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvFaceflameCheckNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                if (data.val == 1) //枠切り替えイベント中は1以外 0だった場合はそのまま終了
                {
                    bool isMove = false;
                    // isMove is true only when _LiveMonitorIdx equals 10 and is false for every
                    // other index. It is passed straight to SetFaceFrameValid.
                    if (_LiveMonitorIdx == 10)
                    {
                        isMove = true;
                    }
                    this.uiaImageArea.SetFaceFrameValid(1, isMove);

                }
                else
                {
                    // Turning the frame off assigns FaceFrameValid directly, without the isMove
                    // argument that SetFaceFrameValid takes when turning it on.
                    this.uiaImageArea.FaceFrameValid = 0;
                }

                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFaceflameCheckNtyEvent()" + ex.Message);
            }

            }));
        }


        /// <summary>
        /// SvSelectFrameModeChangeNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvSelectFrameModeChangeNtyEvent(SvSelectFrameModeChangeNtyData data)
        {
            // The select-frame change is queued to the UI thread. A null data object is accepted
            // and only produces the START and END logs.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
                
                try
                {
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvSelectFrameModeChangeNtyEvent() ");
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    if (data != null)
                    {
                        // data.areaMode is cast to AreaModeType and, together with
                        // data.selectArea, converted to a layout number. The code treats -1 as
                        // meaning the frame is not on screen.
                        ImageAreaUC.AreaModeType areaMode = (ImageAreaUC.AreaModeType)data.areaMode;

                        //指定枠のレイアウト番号を取得する
                        int layoutNo = this.FullAreaNoToChildLayoutNo(areaMode, data.selectArea);

                        //移動値が現在値と違う場合
                        if (data.move != uiaImageArea.SelectFrameMove)
                        {
                            //値を付け替える
                            uiaImageArea.SelectFrameMove = data.move;

                            //指定枠が表示される場合
                            if (layoutNo != -1)
                            {
                                //画像クリックを擬似的に実施する
                                if (data.isClickEvent)
                                {
                                    // The move value is stored before this check. If the move
                                    // value equals the current SelectFrameMove, nothing below
                                    // runs, so the click is not simulated and the PTZ frames are
                                    // not redrawn.
                                    this.uiaImageArea.ForceAreaClick();
                                }

                                //表示モードが1画面のみ または 全表示で指定枠が表示された場合
                                if (areaMode == ImageAreaUC.AreaModeType.FullArea)
                                {
                                    ImageAreaUC.FishEyeReceiveModeType receiveMode;
                                    ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                    // Reads the fish-eye receive and decode modes of the currently
                                    // selected position to decide whether the four-way PTZ frames
                                    // must be redrawn.
                                    uiaImageArea.GetFishEyeMode(uiaImageArea.SelectPositon, out receiveMode, out decodeMode);

                                    //全景切り出し4分割の場合
                                    if ((receiveMode == ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop && decodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                                        || receiveMode == ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4)
                                    {
                                        // 4画面PTZ枠を消して、新しい枠を表示する
                                        uiaImageArea.Delete4PtzFrame(layoutNo);
                                        // In full-area mode with a four-way crop, which is either
                                        // FishEyeCrop receive with FishEyeCrop4 decode or
                                        // FishEyeCrop4 receive, the old four-way PTZ frame is
                                        // deleted before the new one is drawn for the same layout
                                        // number.
                                        uiaImageArea.Draw4PtzFrame(layoutNo);
                                    }
                                }
                            }
                        }
                    }

                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvSelectFrameModeChangeNtyEvent()" + ex.Message);
                }


            }));
        }


        /// <summary>
        /// SvAvmdCheckNtyEvent
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        public void SvAvmdCheckNtyEvent( SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data)
        {

            // The AVMD change is queued to the UI thread. type chooses which image-area flag is
            // set.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {

                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvAvmdCheckNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");


                switch (type)
                {
                    // AngleFrame passes val 1 and 2 through unchanged and maps any other value to
                    // 0. For example, val 3 gives AvmdFrameValid 0.
                    case SvAvmdCheckNtyData.AvmdType.AngleFrame:
                        if (data.val == 1) //枠切り替えイベント中は1以外 0だった場合はそのまま終了
                        {
                            this.uiaImageArea.AvmdFrameValid = 1;
                        }
                        else if (data.val == 2) //2の場合はクリアして1を加味する
                        {
                            this.uiaImageArea.AvmdFrameValid = 2;
                        }
                        else
                        {
                            this.uiaImageArea.AvmdFrameValid = 0;
                        }

                        break;
                    // TraceLine is on only for val 1. val 2 or any other value turns it off,
                    // unlike AngleFrame.
                    case SvAvmdCheckNtyData.AvmdType.TraceLine:
                        if (data.val == 1) //枠切り替えイベント中は1以外 0だった場合はそのまま終了
                        {
                            this.uiaImageArea.TraceLineValid = 1;
                        }
                        else
                        {
                            this.uiaImageArea.TraceLineValid = 0;
                        }

                        break;

                }
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvAvmdCheckNtyEvent()" + ex.Message);
            }
            }));
        }

        
        /// <summary>
        /// SvCamTextReqEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvCamTextReqEvent ( SvCamTextReqData data)
        {

            // Builds a camera-text reply on the UI thread and sends it to every connected client
            // from a new thread.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvCamTextReqEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // The reply starts as failed. It becomes successful only when a select frame
                // exists, and then it carries the text and the TextRet code as an int.
                ClCamTextReqNtyData res = new ClCamTextReqNtyData();
                res.result = false;


                if (this.uiaImageArea.SelectFrame)
                {
                    string str;
                    // GetSelectAreaCameraText fills str through its out parameter, and the
                    // returned TextRet is stored next to it in the reply.
                    TextRet ret = this.uiaImageArea.GetSelectAreaCameraText(out str);
                    res.textRet = ( int)ret;
                    res.cameraText = str;
                    res.result = true;


                }
                else
                {
                    res.result = false;
                }

                // The reply goes out on a separate thread, so outgoing WCF calls do not block the
                // UI thread. If one client's callback throws, it is logged on that thread and
                // the remaining clients still get the reply.
                Thread thr = new Thread(() =>
                {
                    // The lambda captures res, which is fully filled in before thr.Start, so the
                    // worker thread sends the values set above.
                    APLog.SeqArrowLiveIpToOpe("ClCamTextReqEvent");
                    //通知元に返事返さないと怒られるようだ・・・
                    foreach (var client in Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.ServerImpl.Clients)
                    {
                        //さっきの配列でデリゲートよぶ
                        try
                        {
                            // A reply is sent even when result is false, so every client gets an
                            // answer whether or not a select frame exists.
                            client.ClCamTextReqEvent(res);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClCamTextReqEvent()" + ex.Message);
                        }
                    }
                });

                // thr is started without being joined, so END is logged without waiting for the
                // clients to be called.
                thr.Start();


                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvCamTextReqEvent()" + ex.Message);
            }

            }));

        }


        /// <summary>
        /// SvVideoClearNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvVideoClearNtyEvent( SvVideoClearNtyData data)
        {

            // The try only surrounds the BeginInvoke call. The delegate body runs later on the UI
            // thread, outside this catch, and has no try block of its own.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            try
            {
                //該当スレッドで動かすにはこれを使わなければならない
                BeginInvoke(new Action(() =>  //無名関数
                {

                    // The pan/tilt reset runs whenever the queued delegate runs, before the
                    // select-frame check, so it happens even when there is no select frame.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
                    
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvVideoClearNtyEvent() ");
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                    //ASR-500場合は、カメラの向きを正面に戻す
                    uiaImageArea.ASR500PanTiltReset();

                    //全画面表示場合は、選択枠に画像を表示する
                    if (this.uiaImageArea.SelectFrame)
                    {
                        //画像情報 初期化
                        ImageAreaUC.ImageInfo imgInfo = new ImageAreaUC.ImageInfo();

                        // Every field of the image info is set to zero or an empty string, so the
                        // select frame is started with no equipment or camera assigned.
                        imgInfo.equipmentID = 0;
                        imgInfo.equipmentName = "";
                        imgInfo.equipmentType = 0;
                        imgInfo.cameraID = 0;
                        imgInfo.cameraCH = 0;
                        imgInfo.cameraName = "";
                        imgInfo.type = "";
                        imgInfo.iconType = "";
                        imgInfo.additionImageInfo.alarmMessage = "";
                        imgInfo.getTarget = 0;
                        // The stream type is STREAM_LIVE while isLive is false. Both values are
                        // passed as set to StartLiveSingularImage.
                        imgInfo.streamType = JpegStream.IdType.STREAM_LIVE;  //ストリームタイプ
                        imgInfo.isLive = false;

                        //選択枠画像開始
                        this.uiaImageArea.StartLiveSingularImage(imgInfo);
                        // PlayState is set to Live after the blank image has been started.
                        this.uiaImageArea.PlayState =  ImageAreaUC.PlayStateType.Live;

                        // The result of CheckDisplayFishEye(0) replaces _fishEyeFormCloseCount.
                        _fishEyeFormCloseCount =  CheckDisplayFishEye(0);

                    }
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
                }));

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvVideoClearNtyEvent()" + ex.Message);
            }
        }


        /// <summary>
        /// SvStillPictureNtyEvent
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        public void SvStillPictureNtyEvent( SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data)
        {

            // The still-picture request is queued to the UI thread. The save and print work then
            // runs on new named threads.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvStillPictureNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");


                // Picture and Record both do nothing unless a select frame exists. Any other
                // PicutureType only logs START and END.
                switch (type)
                {
                    case SvStillPictureNtyData.PicutureType.Picture: //静止画系リモートオペは選択枠が存在していれば許可

                        //選択枠が存在する場合
                        if (this.uiaImageArea.SelectFrame)
                        {
                            // _imageSaveType is stored in a form field before the snapshot thread
                            // is started, because the thread start takes no argument.
                            _imageSaveType = data.saveType;
                            //クリップボードに保存スレッド
                            (new Thread(ThreadSaveSnapshot) { Name = "Save snapshot." }).Start();

                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(TRUE)");
                        }
                        else
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "LiveMainFormIP.WM_MAIN_P_STILL_PICTURE(FALSE)");
                        }
                        break;

                    // Record starts the print-preview thread. Nothing is logged when no select
                    // frame exists, unlike the Picture case.
                    case SvStillPictureNtyData.PicutureType.Record:  //印刷イベントも選択枠が存在していれば許可

                        //選択枠が存在する場合
                        if (this.uiaImageArea.SelectFrame)
                        {
                            (new Thread(ThreadPrint) { Name = "Show print preview." }).Start();

                        }
                        break;
                }
                
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvStillPictureNtyEvent()" + ex.Message);
            }

            }));

        }


        /// <summary>
        /// SvFlgDownloadNtyEvent
        /// </summary>
        /// <param name="data"></param>
        public void SvFlgDownloadNtyEvent( SvFlgDownloadNtyData data)
        {

            // The flags are updated on the UI thread. This method does not change any control
            // directly.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();

            //該当スレッドで動かすにはこれを使わなければならない
            BeginInvoke(new Action(() =>  //無名関数
            {

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverLIVEIP();
            
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.INFO, "[WCF] SvFlgDownloadNtyEvent() ");
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   ←", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // Only the value 1 sets _flgDownloadForm to true. 0 or any other value sets it to
                // false.
                if (data.flgDlForm == 1) //ダウンロード可能
                {
                    _flgDownloadForm = true;

                }
                else // ダウンロード不可
                {
                    _flgDownloadForm = false;
                }

                // CtlPnlChk is handled the same way: 1 gives true and any other value gives false
                // for _mnuControlPanelChecked.
                if (data.CtlPnlChk == 1) //AsSetup可能
                {
                    _mnuControlPanelChecked = true;

                }
                else // AsSetup不可
                {
                    _mnuControlPanelChecked = false;
                }

                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("WCF   　", APLog.LogLevel.INFO, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");

            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] SvFlgDownloadNtyEvent()" + ex.Message);
            }
            }));

        }



        #endregion
    }
}
