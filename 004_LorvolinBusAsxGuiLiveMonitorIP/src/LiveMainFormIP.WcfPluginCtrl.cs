/*
 * Turns remote notifications and requests for the live monitor form into calls on the image area
 * control uiaImageArea. Handlers that change the display use BeginInvoke to queue their work onto
 * the form's UI thread and return at once. The others, including every handler that returns a
 * value, run on the calling thread. Most audio handlers act only in the quad or single layout and
 * in live mode, as held in _LiveMonitorIdx and _LiveMonitorIPIdx. The shared fields _prevState and
 * _prevSpeed are cleared here and read by the visibility enhancement handler to choose between
 * applying settings and only storing them. Each handler catches every exception and writes it to a
 * fatal log line, so no error reaches the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region WcfPluginイベント関数

        /// <summary>
        /// 再生状態を取得が有った
        /// </summary>
        /// <param name="data">通知データ</param>
        public void GetPlayStatus(ref ClGetStatusNtyData data)
        {
            // The result goes back through the ref parameter. When no frame is selected, the
            // method returns without touching data, so the caller keeps the values it passed in.
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] GetPlayStatus() ");

                if (this.uiaImageArea.SelectFrame)
                {
                    // The -1 defaults mean no equipment. They are what the trace line below shows
                    // whenever the area is not playing back, because GetPlayStatus on the control
                    // is only called in the play branch.
                    int playMode = -1;
                    int playSpeed = -1;
                    int unifiedEquipmentID = -1;

                    // Asking for the play status clears the remembered operation panel state and
                    // speed. SvVisibleEnhancementNtyEvent compares these values before it applies
                    // enhancement or mask settings.
                    _prevState = 0;
                    _prevSpeed = 0;

                    // 選択中の映像機器IDを取得
                    unifiedEquipmentID = this.uiaImageArea.GetPlayEquipmentID();

                    // アイコンタイプを取得
                    if (unifiedEquipmentID != -1)
                    {
                        EquipmentManager.Instance.GetInfo(unifiedEquipmentID, "IconType", null);
                    }

                    // Real values are reported only while the area is playing back with a selected
                    // equipment. In live mode, or when GetPlayEquipmentID gives -1, all three
                    // fields become -1, so the caller always gets one uniform "nothing playing"
                    // answer.
                    if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play) && (unifiedEquipmentID != -1))
                    {
                        this.uiaImageArea.GetPlayStatus(unifiedEquipmentID, out playMode, out playSpeed);

                        data.PlaytimeData.equipmentID = unifiedEquipmentID;
                        data.PlaytimeData.mode = playMode;
                        data.PlaytimeData.speed = playSpeed;
                    }
                    else
                    {
                        data.PlaytimeData.equipmentID = -1;
                        data.PlaytimeData.mode = -1;
                        data.PlaytimeData.speed = -1;
                    }

                    // The log shows the locals, not data. After a live-mode query this prints the
                    // selected ID with mode -1 and speed -1, even though data holds -1 for all
                    // three.
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GetPlayStatus() unifiedEquipmentID = " + unifiedEquipmentID + " , mode = " + playMode + " , speed = " + playSpeed);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed. data then keeps whichever fields were
                // written before the failure.
                APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] GetPlayStatus()" + ex.Message);
            }
        }

        /// <summary>
        /// 音響分離イベント受信
        /// </summary>
        /// <param name="type">音響分離通知タイプ</param>
        /// <param name="data">音響分離通知データ</param>
        public void SvExtractionAudioNtyEvent(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // BeginInvoke posts the work to the thread that owns the form's handle and returns
            // without waiting, so the sender is never blocked and the controls are touched only
            // from the UI thread. type and data are captured by the lambda and read when it runs.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvExtractionAudioNtyEvent() ");  
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // Most cases share one gate: the form must be in quad or single layout and in
                    // live mode, or the notification is dropped without any log beyond start and
                    // end. COMPLETE is the only case without this gate.
                    switch (type)
                    {
                        // 音声機能
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_AUDIO_GROUP:
                            // AUDIO_GROUP is the only gated case that reads data.settingMode
                            // without first checking data for null. A null there throws, and the
                            // catch below logs it.
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定
                                    var mode = Convert.ToInt32(data.settingMode);
                                    // The image area is asked whether the new mode makes its open
                                    // menu invalid. If so, cmnImageArea is closed before the mode
                                    // changes, so the menu cannot stay up with stale options.
                                    if (this.uiaImageArea.CheckMenuClose(mode))
                                    {
                                        cmnImageArea.Close();
                                    }

                                    // Mode 1 enables the audio feature. Mode 2 enables it and pins
                                    // the icon to always show. Mode 3 only switches the icon back
                                    // to popup display and leaves the enabled state as it was. Any
                                    // other value, for example 0, disables the feature.
                                    switch (mode)
                                    {
                                        // 音声機能有効
                                        case 1:
                                            this.uiaImageArea.SetExtractionAudioMode(true);
                                            break;
                                        // 音声機能(常時表示)
                                        case 2:
                                            this.uiaImageArea.SetExtractionAudioMode(true);
                                            // The always-display flag is read later by the
                                            // VISIBLE_ENHANCEMENT case, which uses it to decide
                                            // whether to re-apply the audio mode after a camera
                                            // switch.
                                            _exAudioIconAlwaysDispleayMode = true;
                                            break;
                                        // 音声機能(ポップアップ)
                                        case 3:
                                            _exAudioIconAlwaysDispleayMode = false;
                                            break;
                                        // 音声機能無効
                                        default:
                                            this.uiaImageArea.SetExtractionAudioMode(false);
                                            break;
                                    }
                                }
                            }
                            break;

                        // 主音声
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_MASTER_AUDIO:
                            // Master audio switch. settingMode 1 turns it on, and any other value,
                            // such as 0 or 2, turns it off.
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        // 主音声
                                        if (Convert.ToInt32(data.settingMode) == 1)
                                        {
                                            // ExAudioLinksStatus.AX_MASTER picks which channel
                                            // SetExtractionAudio changes. The SUB case below uses
                                            // the same call with AX_SUB.
                                            this.uiaImageArea.SetExtractionAudio((int)ExAudioLinksStatus.AX_MASTER, true);
                                        }
                                        else
                                        {
                                            this.uiaImageArea.SetExtractionAudio((int)ExAudioLinksStatus.AX_MASTER, false);
                                        }
                                    }
                                }
                            }
                            break;

                        // 副音声
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_SUB_AUDIO:
                            // Sub audio switch, with the same 1-means-on rule as master audio.
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        // 副音声
                                        if (Convert.ToInt32(data.settingMode) == 1)
                                        {
                                            this.uiaImageArea.SetExtractionAudio((int)ExAudioLinksStatus.AX_SUB, true);
                                        }
                                        else
                                        {
                                            this.uiaImageArea.SetExtractionAudio((int)ExAudioLinksStatus.AX_SUB, false);
                                        }
                                    }
                                }
                            }
                            break;

                        // 声抽出
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_VOICECLEAR:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        // The raw setting value is passed through unchanged. Its
                                        // range and meaning belong to SetVoiceClear.
                                        int val = Convert.ToInt32(data.settingMode);
                                        this.uiaImageArea.SetVoiceClear(val);
                                    }
                                }
                            }
                            break;

                        // 音声機能情報再読込
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_RELOAD:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // Reload and register carry no payload, so they do not check
                                    // data and run even when it is null.
                                    this.uiaImageArea.ReloadExtractionAudioInfo();
                                }
                            }
                            break;

                        // 音声機能情報登録完了通知
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_REGISTER:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    this.uiaImageArea.RegExtractionAudioInfo();
                                }
                            }
                            break;

                        // 表示映像の映像機器／カメラ切換
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_CHGEQ:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        // Convert.ToBoolean on an int is true for any non-zero
                                        // value. So settingMode 1, 2 or -1 all count as enabled,
                                        // and only 0 disables.
                                        bool isMenuEnable = Convert.ToBoolean(Convert.ToInt32(data.settingMode));
                                        // The bool returned here is not used. The
                                        // VISIBLE_ENHANCEMENT case makes the same call and passes
                                        // its result on to ExecExtractionAudio.
                                        this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(isMenuEnable);
                                    }
                                }
                            }
                            break;

                        //ノイズ低減(slow再生対応)
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_NOISECLEAR:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        int val = Convert.ToInt32(data.settingMode);
                                        // Noise reduction level, passed through unconverted apart
                                        // from the int conversion.
                                        this.uiaImageArea.SetNoiseReduction(val);
                                    }
                                }
                            }
                            break;

                        //操作パネルの再生状態
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_COMPLETE:
                            // Not gated by layout or live mode. Whenever a non-null completion
                            // arrives, the remembered operation panel state and speed are reset to
                            // 0, the values the visibility enhancement gate compares.
                            if (data != null)
                            {
                                // 再生状態をクリア
                                _prevState = 0;
                                _prevSpeed = 0;
                            }
                            break;

                        //アイコンの有効化無効化(slow再生対応)
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_INPUT_SOURCE:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    if (data != null)
                                    {
                                        int val = Convert.ToInt32(data.settingMode);
                                        // The setting value is used as the audio group ID for the
                                        // image area.
                                        this.uiaImageArea.SetExtractionAudioGroupID(val);
                                    }
                                }
                            }
                            break;

                        //見えやす化の有効化無効化通知の後に来ます。
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_VISIBLE_ENHANCEMENT:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    if (data != null)
                                    {
                                        // The enable flag follows the same non-zero rule as CHGEQ.
                                        // The control then answers whether audio can really be
                                        // used for the selected area, and that answer drives
                                        // ExecExtractionAudio.
                                        bool isMenuEnable = Convert.ToBoolean(Convert.ToInt32(data.settingMode));
                                        var isAudioEnable = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(isMenuEnable);
                                        this.uiaImageArea.ExecExtractionAudio(isAudioEnable);

                                        // 先頭区画の魚眼モードを取得
                                        ImageAreaUC.FishEyeReceiveModeType fishEyeMode;
                                        ImageAreaUC.FishEyeDecodeModeType fisheyeDecodeMode;
                                        // A screen count is first derived from the current area
                                        // mode, then recomputed by GetScreenCount with a fixed
                                        // one-screen mode. The first area number in the resulting
                                        // list is used for the fish-eye lookup.
                                        var screenCnt = this.AreaModeToScreenCnt(this.uiaImageArea.AreaMode);
                                        ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;
                                        screenCnt = this.GetScreenCount(screenCnt, areaMode);
                                        int[] areaNoList = this.uiaImageArea.ScreenCompnent.GetAreaNo(screenCnt);
                                        // Only areaNoList[0], the first area, is looked up. An
                                        // empty list would throw here, and the handler's catch
                                        // block would log it.
                                        this.uiaImageArea.GetFishEyeMode(areaNoList[0], out fishEyeMode, out fisheyeDecodeMode);

                                        // 4分割1ch表示中、ｶﾒﾗ切換でのｸﾘｱ参照処理でバグ修正(ID:139789)
                                        if (_exAudioIconAlwaysDispleayMode)
                                        {
                                            // With the icon pinned to always display, the audio
                                            // mode is re-applied only when the first area shows a
                                            // panorama, or a normal image with no fish-eye
                                            // decoding. For other fish-eye combinations, or in
                                            // popup mode, the mode is left as it was.
                                            if (((fishEyeMode == ImageAreaUC.FishEyeReceiveModeType.Panorama) ||
                                                ((fishEyeMode == ImageAreaUC.FishEyeReceiveModeType.Normal) && (fisheyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.None))))
                                            {
                                                this.uiaImageArea.SetExtractionAudioMode(isAudioEnable);
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        // 音声機能選択カメラ情報のマイク入力レベル通知
                        case SvExtractionAudioNtyData.AudioType.AX_WINMSG_NTY_MICLEVEL:
                            if ((_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD) ||
                                (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_SINGLE))
                            {
                                if (_LiveMonitorIPIdx == (int)LiveMonitorIPServer.AplIndex.IDX_LIVE)
                                {
                                    // 音声機能設定(nullチェック)
                                    if (data != null)
                                    {
                                        int val = Convert.ToInt32(data.settingMode);
                                        // Microphone input level for the camera selected for the
                                        // audio feature, handed straight to ChgMicVolume.
                                        this.uiaImageArea.ChgMicVolume(val);
                                    }
                                }
                            }
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception ex)
                {
                    // The sender returned long before the queued work ran, so an exception here
                    // can only be logged.
                    APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvExtractionAudioNtyEvent()" + ex.Message);
                }

                return;
            }));
        }


        /// <summary>
        /// パワーＰＴＺ制御 endviewイベント受信
        /// </summary>
        public void SvASR500PantiltCloseNtyEvent()
        {
            // Unlike most notification handlers, this one runs directly on the calling thread
            // without BeginInvoke.
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvASR500PantiltCloseNtyEvent() ");  
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // パワーパンチルトリセット
                this.uiaImageArea.ASR500PanTiltReset();

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (System.Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvASR500PantiltCloseNtyEvent()" + ex.Message);
            }
        }


        /// <summary> ライフチェックAPL返信イベント受信 </summary>
        public int SvLifeCheckReqEvent()
        {
            APLog.RnoteOverLIVEIP();
            // ret starts at -1, so any path that does not reach the reply, an exception included,
            // answers the life check as failed.
            int ret = -1;
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvLifeCheckReqEvent() ");  
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // While a window message timeout is flagged, the form reports itself unhealthy
                // with -1. Otherwise it replies with its own application index; in live mode that
                // is the IDX_LIVE value.
                if (_wndMsgTimeoutError)
                {
                    ret = -1;
                }
                else
                {
                    // ライフチェック返信
                    ret = _LiveMonitorIPIdx;
                }

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (System.Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvLifeCheckReqEvent()" + ex.Message);
                // Set again here because an exception may come after ret was assigned.
                ret = -1;
            }

            return ret;
        }


        /// <summary>画面リセットイベント受信</summary>
        public void SvAreaClearNtyEvent(SvAreaClearNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            // Marshalled to the UI thread, because clearing an area restarts image display on the
            // control.
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                // This builds a blank image description: zero IDs, empty names and alarm text,
                // camera equipment type, a single target, the maximum stream type and not live.
                // Starting it on an area replaces whatever that area showed.
                ImageAreaUC.ImageInfo img = new ImageAreaUC.ImageInfo();

                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvAreaClearNtyEvent() ");  
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // パワーパンチルトリセット
                    this.uiaImageArea.ASR500PanTiltReset();

                    img.equipmentID = 0;
                    img.equipmentName = "";
                    img.equipmentType = (int)EquipmentManager.EquipmentIndex.CAMERA;
                    img.cameraID = 0;
                    img.cameraCH = 0;
                    img.cameraName = "";
                    img.type = "";
                    img.iconType = "";
                    img.additionImageInfo.alarmMessage = "";
                    img.getTarget = (int)ImageAreaUC.GetTargetType.SINGULAR;
                    img.streamType = (int)ImageAreaUC.ReceiveImageType.MAXIMUM;
                    img.isLive = false;

                    // data is read only inside the delegate. A null data therefore throws here,
                    // and the catch block logs it.
                    this.uiaImageArea.StartLiveSingularImage(img, data.area);

                    // The play state is forced back to live after the clear. Later GetPlayStatus
                    // calls then report -1 values rather than a stale playback.
                    this.uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;

                    // The fish-eye display is checked against the default parent position, and the
                    // returned count is stored in _fishEyeFormCloseCount.
                    _fishEyeFormCloseCount = this.CheckDisplayFishEye((int)ImageAreaUC.PositionType.DEFAULT_PARENT);

                    APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvAreaClearNtyEvent()" + ex.Message);
                }

                return;
            }));
        }

        /// <summary>見えやす化処理設定反映通知受信</summary>
        /// <param name="type">見えやす化通知タイプ</param>
        /// <param name="data">見えやす化通知データ</param>
        public void SvVisibleEnhancementNtyEvent(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data)
        {
            // Area mode and selected area are copied out before queuing. Both stay -1 when data is
            // null, and then the later >= 0 check skips the crop update.
            int iAreaMode = -1;
            int iSelectArea = -1;
            if (data != null)
            {
                iAreaMode = data.areaMode;
                iSelectArea = data.selectArea;
            }

            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvVisibleEnhancementNtyEvent() ");  
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    switch (type)
                    {
                        // 見えやす化有効無効
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_SHINEMODE:

                            if (data != null)
                            {
                                bool mode = data.settingMode;

                                // 再生速度をチェックする。任意スロー再生でのプレビュー受信対策
                                if ((_prevState <= (int)ImageAreaUC.MOP_STATUS.STOP) && (_prevSpeed <= (int)ImageAreaUC.MOP_SPEED.REALTIME))
                                {
                                    // settingMode true applies the enhancement to the display.
                                    // false only stores its parameters.
                                    if (mode)
                                    {
                                        this.uiaImageArea.SetVisibilityEnhancement(data);
                                    }
                                    else
                                    {
                                        this.uiaImageArea.SetVisibilityEnhancementParam(data);
                                    }
                                }
                                else
                                {
                                    // Outside the full apply path, the parameters are stored
                                    // whatever settingMode says.
                                    this.uiaImageArea.SetVisibilityEnhancementParam(data);

                                }

                                // 「ドットバイドット」以外の場合はクロップ機能への反映を行う
                                if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                                {
                                    // areaMode,selectAreaの整合性チェック
                                    if (iAreaMode >= 0 && iSelectArea >= 0)
                                    {
                                        // FULL区画⇒子表示面座標変換
                                        var layoutMode = (ImageAreaUC.AreaModeType)iAreaMode;
                                        // The area mode from the notification is cast straight to
                                        // AreaModeType. A result of -1 means the selected
                                        // full-layout area has no child area here, and the crop is
                                        // then left alone.
                                        var newSelectArea = this.FullAreaNoToChildLayoutNo(layoutMode, iSelectArea);

                                        // 区画選択しているときだけ
                                        if (newSelectArea != (-1))
                                        {
                                            // 見えやすかを通知をクロップへ反映
                                            this.uiaImageArea.CheckSelectedAreaCroppingEnable(true, _selectCameraID);
                                        }
                                    }
                                }
                            }

                            break;
                        // 見えやす化クリア
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_CLEAR:



                            // CLEAR mirrors SHINEMODE: the same state and speed gate and the same
                            // crop update, but it clears instead of setting and passes false to
                            // the crop.
                            if (data != null)
                            {
                                bool mode = data.settingMode;

                                // 再生速度をチェックする。任意スロー再生でのプレビュー受信対策
                                if ((_prevState <= (int)ImageAreaUC.MOP_STATUS.STOP) && (_prevSpeed <= (int)ImageAreaUC.MOP_SPEED.REALTIME))
                                {
                                    if (mode)
                                    {
                                        this.uiaImageArea.ClearVisibilityEnhancement(true);
                                    }
                                    else
                                    {
                                        this.uiaImageArea.SetVisibilityEnhancementClear();
                                    }
                                }
                                else
                                {
                                    // Outside the full apply path only the stored enhancement is
                                    // cleared, whatever settingMode says.
                                    this.uiaImageArea.SetVisibilityEnhancementClear();

                                }



                                // 「ドットバイドット」以外の場合はクロップ機能への反映を行う
                                if (SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot)
                                {
                                    // areaMode,selectAreaの整合性チェック
                                    if (iAreaMode >= 0 && iSelectArea >= 0)
                                    {
                                        // FULL区画⇒子表示面座標変換
                                        var layoutMode = (ImageAreaUC.AreaModeType)iAreaMode;
                                        var newSelectArea = this.FullAreaNoToChildLayoutNo(layoutMode, iSelectArea);

                                        // 区画選択しているときだけ
                                        if (newSelectArea != (-1))
                                        {
                                            // 見えやすかをクリア通知をクロップへ反映
                                            this.uiaImageArea.CheckSelectedAreaCroppingEnable(false, _selectCameraID);
                                        }
                                    }
                                }
                            }

                            break;
                        // モザイク
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_MASC_AREA:
                            if (data != null)
                            {
                                // The start and end ratios go into Points as they arrive, with no
                                // scaling. Both mask methods receive the area in this ratio form.
                                System.Drawing.Point startArea = new System.Drawing.Point(data.startRatioX, data.startRatioY);
                                System.Drawing.Point endArea = new System.Drawing.Point(data.endRatioX, data.endRatioY);

                                bool mode = data.settingMode;

                                // 再生速度をチェックする。任意スロー再生でのプレビュー受信対策
                                if ((_prevState <= (int)ImageAreaUC.MOP_STATUS.STOP) && (_prevSpeed <= (int)ImageAreaUC.MOP_SPEED.REALTIME))
                                {
                                    // true applies the mask area to the display. false, or any
                                    // time the gate fails, only records the mask parameters.
                                    if (mode)
                                    {
                                        this.uiaImageArea.SetVisibilityEnhancementMaskArea(startArea, endArea);
                                    }
                                    else
                                    {
                                        this.uiaImageArea.SetMaskParam(startArea, endArea);
                                    }
                                }
                                else
                                {
                                    this.uiaImageArea.SetMaskParam(startArea, endArea);

                                }
                            }
                            break;
                        // モザイククリア
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_MASC_CLEAR:

                            if (data != null)
                            {

                                bool mode = data.settingMode;

                                // 再生速度をチェックする。任意スロー再生でのプレビュー受信対策
                                if ((_prevState <= (int)ImageAreaUC.MOP_STATUS.STOP) && (_prevSpeed <= (int)ImageAreaUC.MOP_SPEED.REALTIME))
                                {
                                    // true clears the mask shown on the display. Otherwise only
                                    // the stored mask parameters are cleared.
                                    if (mode)
                                    {
                                        this.uiaImageArea.ClearVisibilityEnhancementMaskArea();
                                    }
                                    else
                                    {
                                        this.uiaImageArea.SetMaskClear();
                                    }
                                }
                                else
                                {
                                    this.uiaImageArea.SetMaskClear();

                                }
                            }
                            break;
                        // カメラテキスト表示
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_REVERSE_TEXT:
                            if (data != null)
                            {
                                // Camera text display skips the playback state gate. The text
                                // comes from the localized resource key and uses the form's font
                                // name.
                                bool visible = data.textDisp;
                                int pos = data.pos;

                                this.uiaImageArea.SetVisibilityEnhancementText(visible, pos, this.LocRM.GetString("COM_MSG_VISIBILITY_ENHANCEMENT_TEXT"), this.Font.Name);
                            }
                            break;

                        // カメラメニューから「カメラテキスト表示設定」にチェック (#363764対応)
                        case SvVisibleEnhancementNtyData.EnhancementType.AX_WINMSG_NTY_CAMERATEXT:
                            if (data != null)
                            {
                                // The three camera text properties are set one after another. pos
                                // is cast straight to CameraTextPositionType, so its number must
                                // match a value of that enum.
                                uiaImageArea.CameraTextVisible = data.textDisp;
                                uiaImageArea.CameraTextSize = data.fontSize;
                                uiaImageArea.CameraTextPosition = (ImageAreaUC.CameraTextPositionType)data.pos;
                            }
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvVisibleEnhancementNtyEvent()" + ex.Message);
                }

                return;
            }));
        }

        /// <summary>
        /// 画像配信通知受信
        /// </summary>
        /// <param name="type">画像配信タイプ</param>
        public void SvImageSendNtyEvent(SvImageSendNtyData.SendType type)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvImageSendNtyEvent() ");  
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // Only START and STOP act. Any other SendType value just logs start and end.
                    switch (type)
                    {
                        // 画像配信開始
                        case SvImageSendNtyData.SendType.START:
                            this.uiaImageArea.StartSendImage();
                            break;

                        // 画像配信停止
                        case SvImageSendNtyData.SendType.STOP:
                            this.uiaImageArea.StopSendImage();
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvImageSendNtyEvent()" + ex.Message);
                }

                return;
            }));
        }

        /// <summary>
        /// 歪み補正機能状態要求イベント
        /// </summary>
        public SvDistortionCorrectionReqDataRes SvDistortionCorrectionReqEvent(SvDistortionCorrectionReqData data)
        {
            APLog.RnoteOverLIVEIP();
            // result starts false. A non-quad form, null data, an area that does not map, or an
            // exception all answer with result false and getDisioration left at its default.
            var ret = new SvDistortionCorrectionReqDataRes();
            ret.result = false;

            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvDistortionCorrectionReqEvent() ");  
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // Only the quad layout answers. The request gives the area in full-layout terms,
                // which must be mapped to this form's child layout.
                if (_LiveMonitorIdx == (int)LiveMonitorIPServer.LiveMonitorIPKindIndex.IDX_QUAD)
                {
                    if (data != null)
                    {
                        var layoutMode = (ImageAreaUC.AreaModeType)data.areaMode;
                        int fullLayoutNo = data.selectArea;

                        // Full区画⇒子表示面区画に変換
                        int childLayoutNo = this.FullAreaNoToChildLayoutNo(layoutMode, fullLayoutNo);
                        if (childLayoutNo != (-1))
                        {
                            // For example, if the selected full area maps to child area 2,
                            // getDisioration takes the distortion correction state of child area 2
                            // and result becomes true. If it maps to -1, result stays false.
                            ret.getDisioration = this.uiaImageArea.GetDistortionCorrectionEnable(childLayoutNo);
                            ret.result = true;
                        }
                        else
                        {
                            ret.result = false;
                        }
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (System.Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvDistortionCorrectionReqEvent()" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// SDバックアップ閲覧イベント受信
        /// </summary>
        public void SvSdBackupNtyEvent(SvSdBackupNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            try
            {
                APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvSdBackupNtyEvent() ");  
                APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                // Runs on the calling thread. It acts only while an area is selected, and both
                // actions use that area's position.
                if (this.uiaImageArea.SelectFrame)
                {
                    // data.val chooses between opening the SD backup view and only checking
                    // whether the main screen is shown for the selected area. Other values do
                    // nothing.
                    if (data.val == (int)WCF_SvSdBackupNtyData_Type.SD_BACKUP_OPEN)
                    {
                        // SDバックアップ閲覧
                        this.uiaImageArea.SdBackup(this.uiaImageArea.SelectPositon);
                    }
                    else if (data.val == (int)WCF_SvSdBackupNtyData_Type.CHECK_MAIN_OPEN)
                    {
                        // メイン画面表示チェック
                        this.uiaImageArea.HasQuerySdBackup(this.uiaImageArea.SelectPositon);
                    }
                }

                APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (System.Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvSdBackupNtyEvent()" + ex.Message);
            }
        }

        /// <summary>
        /// 選択時解除操作設定イベント受信
        /// </summary>
        /// <param name="type">解除操作種類</param>
        /// <param name="data">設定データ</param>
        public void SvResetSelNtyEvent(SvResetSelNtyData.ResetType type, SvResetSelNtyData data)
        {
            APLog.RnoteOverLIVEIP();
            this.BeginInvoke(new Action(() =>
            {
                APLog.RnoteOverLIVEIP();
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "[WCF] SvResetSelNtyEvent() ");  
                    APLog.Print("WCF   ←", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " START");

                    // Alarm reset, failure reset and manual alarm act only on a selected area.
                    // ONLY_SELECT needs no selection.
                    switch (type)
                    {
                        // 警報解除
                        case SvResetSelNtyData.ResetType.RELEASE_WARNING:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.AlarmResetSelectArea();
                            }
                            break;
                        // 故障解除(故障確認中からの解除操作もこちら)
                        case SvResetSelNtyData.ResetType.RELEASE_BREAKDOWN:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.ErrorResetSelectArea();
                            }
                            break;
                        // 手動警報
                        case SvResetSelNtyData.ResetType.MANUAL_ALARM:
                            if (this.uiaImageArea.SelectFrame)
                            {
                                this.uiaImageArea.ManualAlarmSelectArea();
                            }
                            break;
                        // 選択区画のみ選択時解除説明
                        case SvResetSelNtyData.ResetType.ONLY_SELECT:
                            // data is read only in this case, so the other reset types also work
                            // when data is null.
                            this.uiaImageArea.Mute = data.val;
                            break;
                    }

                    APLog.Print("WCF   　", APLog.LogLevel.DEBUG, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (System.Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.FATAL, "[WCF] SvResetSelNtyEvent()" + ex.Message);
                }

                return;
            }));
        }

        #endregion
    }
}
