/*
 * Drives one on-screen image area of a multi-camera monitor: pan-tilt standby for the camera in a
 * tile, SD-card playback and its controls, audio and PCMOR setting notices, decoder rate limits,
 * camera name lookup and SD stream error relay. Most actions first map a tile to its video
 * control, then fetch a command object from CommandManager, EquipmentManager or
 * PermissionController, and proceed only when its CommandStatus is OK. Shared instance state such
 * as _area, _playState, _sequence, _ProcNo, the shared-memory name and mutex, and
 * _parentimageCount decides which device and process slot each call targets. Setting changes
 * become ReturnInfo messages for the MainAPRemoteObject client, and they are dropped when that
 * client is not registered. SD stream errors are pushed to every WCF client on a separate thread.
 */
using System;
using ASM970.Lib.VIApi;
using ASM970.Lib.EvApi;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        // Asr500パンチルトスタンバイコマンド切替
        private void Asr500PanTiltStandby(int pos, int act)
        {
            // 機器IDが000000（空き) は無処理
            if (this._area[pos].imageInfo.equipmentID == 0)
            {
                return;
            }

            // The device's IconType string decides the next step. Only the exact values "ASR500"
            // and "VI" go on, and any other type ends the method without sending a command.
            string type = EquipmentManager.Instance.GetInfo(this._area[pos].imageInfo.equipmentID, "IconType") ;

            // 装置クラスタイプを取得し、
            // 機器コレクション：ASR500以外 or VI以外なら、パンチルト操作不可
            if (type == "ASR500" || type == "VI")
            {
                // A cameraID of 0 means no camera is assigned to this area, so nothing is sent.
                if (this._area[pos].imageInfo.cameraID != 0)
                {
                    // find stops the outer scan once the matching video control has been handled.
                    // showPhoto stays false unless that control reports an open stream, and a
                    // false value makes the method return before any pan-tilt command.
                    bool find = false;

                    bool showPhoto = false;

                    foreach (Control ctrl in Controls)
                    {
                        // The tile panel is matched by its control name and by a Tag equal to the
                        // boxed area index pos. For example, the panel for area 2 must carry Tag 2
                        // as an int.
                        if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(pos))
                        {
                            foreach (Control panel in ctrl.Controls)
                            {
                                // Only child controls that implement IVideoActiveX are examined.
                                // Other children, such as labels, are skipped.
                                IVideoActiveX iVideoActiveX = panel as IVideoActiveX;
                                if (iVideoActiveX != null)
                                {
                                    // The control must show the same equipment and camera as the
                                    // area record. This keeps the command from being aimed at a
                                    // stale control left in the panel.
                                    if (iVideoActiveX.EquipmentId == this._area[pos].imageInfo.equipmentID &&
                                        iVideoActiveX.CameraId == this._area[pos].imageInfo.cameraID)
                                    {
                                        // During live playback the open state is read from the
                                        // multi-live control returned by the Live command, not
                                        // from this panel's own control.
                                        if (this._playState == PlayStateType.PlayLive)
                                        {
                                            IVideoActiveX asr500MultiLiveUC = null;
                                            //機器IDの検索条件情報を生成
                                            QueryCommandParameter queryParameter = new QueryCommandParameter();
                                            // A control with no UserControl is taken as
                                            // displayable, and showPhoto is set to true without
                                            // querying the Live command.
                                            if (iVideoActiveX.UserControl != null)
                                            {
                                                // ライブコマンド（Live）を取得
                                                if (iVideoActiveX.GetType() ==
                                                    typeof (VIVideo))
                                                {
                                                    queryParameter.EquipmentId =
                                                        ((VIVideo) iVideoActiveX).EquipmentId;
                                                }
                                                else
                                                {
                                                    queryParameter.EquipmentId =
                                                        ((EvVideo) iVideoActiveX).EquipmentId;
                                                }

                                                CommandInfo commandInfo =
                                                    CommandManager.Instance.QueryCommand(
                                                        COMMANDNAME_LIVE, queryParameter);
                                                // If the Live command status is not OK, or it
                                                // returns no multi-live control, showPhoto stays
                                                // false and the method ends at the showPhoto check.
                                                if (commandInfo.CommandStatus == CommandStatus.OK)
                                                {
                                                    // ライブ画像表示状態をプロパティから取得
                                                    asr500MultiLiveUC =
                                                        ((ILive) commandInfo.Command)
                                                        .getASR500MultiLiveUC();
                                                    if (asr500MultiLiveUC != null)
                                                    {
                                                        // The cast applied to the multi-live control's
                                                        // UserControl is chosen from the panel control's
                                                        // type, not from the multi-live control's own type.
                                                        if (iVideoActiveX.GetType() ==
                                                            typeof (VIVideo))
                                                        {
                                                            showPhoto =
                                                                ((VIVideo) asr500MultiLiveUC.
                                                                 UserControl).
                                                                    ServerOpen;
                                                        }
                                                        else
                                                        {
                                                            showPhoto =
                                                                ((EvVideo) asr500MultiLiveUC.
                                                                 UserControl).
                                                                    ServerOpen;
                                                        }
                                                    }
                                                }

                                                queryParameter = null;
                                                commandInfo = null;
                                            }
                                            else
                                            {
                                                showPhoto = true;
                                            }
                                        }
                                        // カメラ状態モニタ区分判定
                                        else if (iVideoActiveX.GetType() == typeof (VIVideo))
                                        {
                                            showPhoto = ((VIVideo) iVideoActiveX.UserControl).ServerOpen;
                                        }
                                        else
                                        {
                                            showPhoto = ((EvVideo) iVideoActiveX.UserControl).ServerOpen;
                                        }
                                        // After the first match, both the inner loop and the outer
                                        // loop (through find) stop. Later panels with the same Tag
                                        // are never examined.
                                        find = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (find)
                        {
                            break;
                        }
                    }

                    // No pan-tilt command is issued unless a matching video control was found and
                    // its stream is open.
                    if (!showPhoto)
                    {
                        return;
                    }
                    // パンチルトコマンドを取得
                    CommandInfo commandInfoCameraPtz =
                        EquipmentManager.Instance.QueryCommand(
                            this._area[pos].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

                    // 連番状態ではない 
                    // パンチルトコマンドを取得できた、
                    if (!this._sequence && commandInfoCameraPtz.CommandStatus == CommandStatus.OK)
                    {
                        ICameraPanTilt CameraPanTilt = (ICameraPanTilt) commandInfoCameraPtz.Command;
                        // Asr500パンチルトスタンバイコマンド実行
                        if (act == 1)
                        {
                            CameraPanTilt.Asr500PanTiltStandby(this._area[pos].imageInfo.cameraCH);
                        }
                        else
                        {
                            // Asr500パンチルトスタンバイ終了コマンド実行
                            CameraPanTilt.Asr500PanTiltStandbyEnd();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Starts SD-card playback for one tile at a given time. It finds the tile's video control,
        /// queries the SD play command by that control's equipment ID, prepares the display and
        /// calls GoToDate. Nothing happens when there is no control or the command status is not
        /// OK.
        /// </summary>
        private void StartPlaySelectAreaForEdge(int areaNo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus
            , int sdStream, int sdDstType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace,
                        "StartPlaySelectAreaForEdge() Start area=" + areaNo.ToString("d"));
            // 指定した画面番号から機器を特定して、映像表示部品を取得する
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iVideoActiveX != null)
            {
                //機器IDの検索条件情報を生成
                QueryCommandParameter queryParameter = new QueryCommandParameter();
                queryParameter.EquipmentId = iVideoActiveX.EquipmentId;

                // SD再生コマンドを取得
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDPLAY, queryParameter);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    // Fisheye crop is set for the PlaySD state before playback begins, so the
                    // first frames use SD-mode cropping.
                    SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.PlaySD);

                    // The MOR title (title 4) is removed and MOR text turned off only when all
                    // four conditions hold: PCMOR checking is on, learn state is -1, MOR text is
                    // currently shown, and initial learn mode is not 2.
                    if (_pcMorCheckFlag && iVideoActiveX.PCMORLearnStat == -1 &&
                        iVideoActiveX.MorTextEnable && iVideoActiveX.MORInitialLearnMode != 2)
                    {
                        iVideoActiveX.DeleteTitle(4);
                        iVideoActiveX.MorTextEnable = false;
                    }

                    // SD再生コマンド取得
                    IPlay IPlay = (IPlay) commandInfo.Command;
                    // 指定日時へ移動して再生する。
                    // 引数は、第1引数：表示する映像表示部品、第2引数：指定年月日時分秒（スキップ機能）
                    // 第3引数：SDカード映像検索状態、第4引数：画面数
                    // 第5引数：共有メモリID, 第6引数：プロセスID 第7引数：共有メモリ排他用オブジェクト

                    int processID = 0;
                    // Each process gets its own range of shared-memory slot IDs: _ProcNo 0 uses
                    // areaNo, 1 adds 4, 2 adds 32 and 3 adds 36. For example, area 2 in process 3
                    // gives 38. Any other _ProcNo leaves the ID at 0.
                    switch (this._ProcNo)
                    {
                        case 0:
                            processID = areaNo;
                            break;
                        case 1:
                            processID = areaNo + 4;
                            break;
                        case 2:
                            processID = areaNo + 32;
                            break;
                        // LiveIP_Mon
                        case 3:
                            processID = areaNo + 36;
                            break;
                    }

                    // A one-element array targets just this tile. sdStream and sdDstType are
                    // forwarded from the caller, and the final argument is false.
                    IPlay.GoToDate(new IVideoActiveX[] {iVideoActiveX}, gotoTime, sdSearchStatus,
                                   this._parentimageCount, this._shareMemName, processID, this._shareMemMutex, sdStream,sdDstType,false);

                    IPlay = null;

                    // Play status and speed are set to 1 only when the SD play command was
                    // obtained. A failed lookup leaves the previous values in place.
                    this._camPlayStatus = 1;
                    this._camPlaySpeed = 1;
                }
                queryParameter = null;
                commandInfo = null;
            }
            iVideoActiveX = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace,
                        "StartLiveSelectArea() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// Applies one SD playback control to a tile. The lookup and display preparation match
        /// StartPlaySelectAreaForEdge, and they run even when ctrlType matches no case.
        /// </summary>
        private void PlayControlForEdge(int ctrlType, int areaNo,
                                        AsDateTime gotoTime, SdSearchStatus sdSearchStatus, TimeSpan interval, int directStep)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace,
                        "PlayControlForEdge() Start area=" + areaNo.ToString("d"));
            // 指定した画面番号から機器を特定して、映像表示部品を取得する
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iVideoActiveX != null)
            {
                //機器IDの検索条件情報を生成
                QueryCommandParameter queryParameter = new QueryCommandParameter();
                queryParameter.EquipmentId = iVideoActiveX.EquipmentId;

                // SD再生コマンドを取得
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_SDPLAY, queryParameter);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    SetFishEyeCropBeforeStartLive(iVideoActiveX, PlayStateType.PlaySD);

                    if (_pcMorCheckFlag && iVideoActiveX.PCMORLearnStat == -1 &&
                        iVideoActiveX.MorTextEnable && iVideoActiveX.MORInitialLearnMode != 2)
                    {
                        iVideoActiveX.DeleteTitle(4);
                        iVideoActiveX.MorTextEnable = false;
                    }

                    // SD再生コマンド取得
                    IPlay IPlay = (IPlay) commandInfo.Command;

                    // This slot-ID mapping is the same as in StartPlaySelectAreaForEdge. Both must
                    // stay in step so that control requests reach the shared-memory slot playback
                    // was started on.
                    int processID = 0;
                    switch (this._ProcNo)
                    {
                        case 0:
                            processID = areaNo;
                            break;
                        case 1:
                            processID = areaNo + 4;
                            break;
                        case 2:
                            processID = areaNo + 32;
                            break;
                        // LiveIP_Mon
                        case 3:
                            processID = areaNo + 36;
                            break;
                    }

                    // This is called once for every control request that reached this point,
                    // whatever its ctrlType.
                    APLog.RnoteOverLIVEIP();

                    // ctrlType selects the action: 0 stop, 1 play, 2 pause, 3 fast forward, 4
                    // jump, 5 back jump, and 6 or 7 go to a date. Any other value does nothing
                    // beyond the preparation above.
                    switch (ctrlType)
                    {
                        // 停止
                        case 0:
                            // Stop passes NOT_RECEIVE_DATA as the network status along with the
                            // slot ID and shared memory.
                            IPlay.StopPlay(new IVideoActiveX[] { iVideoActiveX },
                                           NetworkErrorStatus.NOT_RECEIVE_DATA, this._shareMemName,
                                           processID, this._shareMemMutex, this._parentimageCount);
                            break;
                        // 再生
                        case 1:
                            // Play restarts with zeros for the stream and destination arguments,
                            // not with the values given to StartPlaySelectAreaForEdge.
                            IPlay.StartPlay(new IVideoActiveX[] { iVideoActiveX }, this._parentimageCount,
                                            this._shareMemName, processID, this._shareMemMutex,0,0,false);
                            break;
                        // 一時停止
                        case 2:
                            IPlay.Pause(new IVideoActiveX[] { iVideoActiveX }, this._parentimageCount,
                                        this._shareMemName, processID, this._shareMemMutex);
                            break;
                        // 早送り
                        case 3:
                            // directStep -1 selects ordinary fast play. Any other value, for
                            // example 4, is passed as the step to DirectFastPlay.
                            if (directStep == -1)
                            {
                                IPlay.FastPlay(new IVideoActiveX[] { iVideoActiveX }
                                               , this._parentimageCount, this._shareMemName, processID
                                               , this._shareMemMutex,0,0);
                            }
                            else
                            {
                                IPlay.DirectFastPlay(new IVideoActiveX[] { iVideoActiveX }, directStep
                                               , this._parentimageCount, this._shareMemName, processID
                                               , this._shareMemMutex, 0, 0);
                            }
                            break;
                        // 日時指定
                        case 6:
                        case 7:
                            // Cases 6 and 7 both seek to gotoTime. Unlike
                            // StartPlaySelectAreaForEdge, they pass 0 for the stream and
                            // destination types.
                            IPlay.GoToDate(new IVideoActiveX[] { iVideoActiveX }, gotoTime,
                                           sdSearchStatus, this._parentimageCount, this._shareMemName,
                                           processID, this._shareMemMutex,0,0,false);
                            break;
                        // ジャンプ
                        case 4:
                            // Jump moves forward by interval. Its argument order differs from
                            // GoToDate, with shared memory before the image count.
                            IPlay.Jump(new IVideoActiveX[] { iVideoActiveX }, interval, sdSearchStatus,
                                       this._shareMemName, processID, this._shareMemMutex,
                                       this._parentimageCount,0,0,false);
                            break;
                        // バックジャンプ
                        case 5:
                            // BackJump takes the same arguments as Jump, but moves backward by
                            // interval.
                            IPlay.BackJump(new IVideoActiveX[] { iVideoActiveX }, interval, sdSearchStatus,
                                           this._shareMemName, processID, this._shareMemMutex,
                                           this._parentimageCount,0,0,false);
                            break;
                    }

                    IPlay = null;
                }
                queryParameter = null;
                commandInfo = null;
            }
            iVideoActiveX = null;

            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace,
                        "StartLiveSelectArea() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// 音声クリア要求
        /// </summary>
        /// <param name="level">音声クリアレベル</param>
        private static void ChangedVoiceClear(int level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetVoiceClearNum()");

            ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.VOICE_CLEAR_CHANGED,
                                                       level);

            // When no MainAPRemoteObject client is registered, the message is discarded and the
            // caller is not told.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
            }
        }

        /// <summary>
        /// 雑音低減要求
        /// </summary>
        /// <param name="level">雑音低減レベル</param>
        private static void ChangedNoiseReduction(int level)
        {
            // Same pattern as ChangedVoiceClear, but the message type is NOISE_REDUCTION_CHANGED.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetNoiseReduction()");

            ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.NOISE_REDUCTION_CHANGED,
                                                       level);

            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
            }
        }

        /// <summary>
        /// 集音感度要求
        /// </summary>
        /// <param name="level">集音感度</param>
        private static void ChangedMicVolume(int level)
        {
            // Same pattern again: a MIC_VOLUME_CHANGED message carries the level unchanged.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ChangedMicVolume()");

            ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.MIC_VOLUME_CHANGED, 
                                                       level);

            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
            }
        }

        /// <param name="level">マイク切替1</param>
        private static void ChangeExtractionAudio1(bool level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ChangeExtractionAudio1()");
            // The flag is inverted for the message: true is sent as 0 and false as 1.
            int set=0;
            if (level)
            {
                set = 0;
            }
            else
            {
                set = 1;
            }

            // Only MIC_CHANGE_01_CHANGED is sent here. The second microphone has its own method.
            ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.MIC_CHANGE_01_CHANGED,
                                                       set);
                
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
            }
        }

        /// <param name="level">マイク切替2</param>
        private static void ChangeExtractionAudio2(bool level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ChangeExtractionAudio2()");
            // Same inversion as ChangeExtractionAudio1: true becomes 0 and false becomes 1, sent
            // as MIC_CHANGE_02_CHANGED.
            int set = 0;
            if(level)
            {
                set = 0;
            }
            else
            {
                set = 1;
            }

            ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.MIC_CHANGE_02_CHANGED,
                                                       set);
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
            }
        }

        /// <summary>
        /// 解像度とフレームレートを定数設定から受け取り設定する
        /// </summary>
        /// <param name="iVideoActiveX">対象機器の映像表示パーツ</param>
        /// <param name="screenNum">タイル表示数パターン</param>
        private void SetH264MaxRate(IVideoActiveX iVideoActiveX, int screenNum)
        {
            // IPPデコード情報設定時に使用するデータ
            // 解像度　定数名称なし、<ほぼ変更しないので名称なし>
            int ippResolution1 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_IPP_" + screenNum + "_1");
            // Each key is built as prefix, screenNum and a suffix from 1 to 4. For example,
            // screenNum 9 reads "FrameSkip_Resolution_IPP_9_1" to "_9_4", so every tile-count
            // pattern needs its own set of constants.
            int ippResolution2 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_IPP_" + screenNum + "_2");
            int ippResolution3 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_IPP_" + screenNum + "_3");
            int ippResolution4 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_IPP_" + screenNum + "_4");
            // フレームレート
            int ippFrameRate1 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_IPP_" + screenNum + "_1");
            int ippFrameRate2 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_IPP_" + screenNum + "_2");
            int ippFrameRate3 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_IPP_" + screenNum + "_3");
            int ippFrameRate4 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_IPP_" + screenNum + "_4");

            // QSVデコード情報設定時に使用するデータ
            // 解像度
            int qsvResolution1 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_QSV_" + screenNum + "_1");
            // QSV limits follow the same key pattern with "QSV" in place of "IPP".
            int qsvResolution2 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_QSV_" + screenNum + "_2");
            int qsvResolution3 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_QSV_" + screenNum + "_3");
            int qsvResolution4 = ConstantManager.Instance.GetAsInt("FrameSkip_Resolution_QSV_" + screenNum + "_4");
            // フレームレート
            int qsvFrameRate1 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_QSV_" + screenNum + "_1");
            int qsvFrameRate2 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_QSV_" + screenNum + "_2");
            int qsvFrameRate3 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_QSV_" + screenNum + "_3");
            int qsvFrameRate4 = ConstantManager.Instance.GetAsInt("FrameSkip_FrameRate_QSV_" + screenNum + "_4");

            // H264情報設定
            // ヘッダタイプ超高分解能（常設定画面で指定２０２０FHD）
            iVideoActiveX.SetH264DecodeMaxRate(1, ippResolution1, ippFrameRate1);
            // ヘッダタイプ高分解能（常設定画面で指定１９２０FHD）
            iVideoActiveX.SetH264DecodeMaxRate(2, ippResolution2, ippFrameRate2);
            // ヘッダタイプ低分解能（常設定画面で指定３２０D１）
            iVideoActiveX.SetH264DecodeMaxRate(3, ippResolution3, ippFrameRate3);
            // ヘッダタイプ超低分解能（常設定画面指定８０）
            iVideoActiveX.SetH264DecodeMaxRate(4, ippResolution4, ippFrameRate4);
            // HEVC slots 1 to 4 reuse the IPP resolution and frame-rate values already applied to
            // H264 slots 1 to 4.
            iVideoActiveX.SetHEVCDecodeMaxRate(1, ippResolution1, ippFrameRate1);
            iVideoActiveX.SetHEVCDecodeMaxRate(2, ippResolution2, ippFrameRate2);
            iVideoActiveX.SetHEVCDecodeMaxRate(3, ippResolution3, ippFrameRate3);
            iVideoActiveX.SetHEVCDecodeMaxRate(4, ippResolution4, ippFrameRate4);
            // QSV limits use H264 slots 11 to 14 and HEVC slots 21 to 24. For example, QSV header
            // type 2 sets H264 slot 12 and HEVC slot 22 from the same _2 values.
            iVideoActiveX.SetH264DecodeMaxRate(11, qsvResolution1, qsvFrameRate1);
            iVideoActiveX.SetH264DecodeMaxRate(12, qsvResolution2, qsvFrameRate2);
            iVideoActiveX.SetH264DecodeMaxRate(13, qsvResolution3, qsvFrameRate3);
            iVideoActiveX.SetH264DecodeMaxRate(14, qsvResolution4, qsvFrameRate4);
            iVideoActiveX.SetHEVCDecodeMaxRate(21, qsvResolution1, qsvFrameRate1);
            iVideoActiveX.SetHEVCDecodeMaxRate(22, qsvResolution2, qsvFrameRate2);
            iVideoActiveX.SetHEVCDecodeMaxRate(23, qsvResolution3, qsvFrameRate3);
            iVideoActiveX.SetHEVCDecodeMaxRate(24, qsvResolution4, qsvFrameRate4);
            // These trace lines only log the values after they have been applied. They have no
            // effect on decoding.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPP解像度_1：" + ippResolution1);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPP解像度_2：" + ippResolution2);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPP解像度_3：" + ippResolution3);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPP解像度_4：" + ippResolution4);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPPフレームレート_1：" + ippFrameRate1);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPPフレームレート_2：" + ippFrameRate2);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPPフレームレート_3：" + ippFrameRate3);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() IPPフレームレート_4：" + ippFrameRate4);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSV解像度_1：" + qsvResolution1);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSV解像度_2：" + qsvResolution2);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSV解像度_3：" + qsvResolution3);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSV解像度_4：" + qsvResolution4);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSVフレームレート_1：" + qsvFrameRate1);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSVフレームレート_2：" + qsvFrameRate2);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSVフレームレート_3：" + qsvFrameRate3);
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SetH264MaxRate() QSVフレームレート_4：" + qsvFrameRate4);
        }

        /// <summary>
        /// カメラ表示名を取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラ表示名 カメラなしの場合は空白で返す</returns>
        private static string GetCameraDispCatalogName(int cameraId)
        {
            // カメラ情報コマンドを取得
            CommandInfo cameraInfoCommandInfo;
            // The command object itself is never used. Only its presence and OK status allow the
            // database lookup.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraInfoCommandInfo);

            // カメラ情報コマンドが取得できた
            if (cameraInfoCommandInfo != null && cameraInfoCommandInfo.CommandStatus == CommandStatus.OK)
            {

                CameraModel info=null;

                // カメラIDが0(なし)の場合は何もしない
                if (cameraId!=0 && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref info) == 0)
                {
                    // A return value of 0 from GetCameraInfo is treated as success, with info
                    // filled in. Any other code, cameraId 0, or an unavailable command returns an
                    // empty string.
                    return info.DispCatalogName;
                }
            }

            return "";
        }

        /// <summary>
        /// SD録画NG通知を送信
        /// </summary>
        /// <param name="e">SD録画NGイベント引数</param>
        public void SDStreamError(NetworkErrorEventArgs e)
        {

            // The event fields are copied into a new data object before the thread starts. The
            // sender thread works only on this copy and never reads the event arguments.
            ClSdStreamErrorNtyData data = new ClSdStreamErrorNtyData();
            data.equipmentID = e.EquipmentId;           // 機器ID
            data.cameraId = e.CameraId;                 // カメラID
            data.messageID = e.MessageId;
            data.networkErrorInfo = (int)e.NetworkErrorInfo;
            // The error time is sent as separate GMT, time zone and summer-time fields.
            data.occurTime = e.RiseNetworkErrorTime.Gmt;
            data.timeZone = e.RiseNetworkErrorTime.TimeZone;
            data.summertime = e.RiseNetworkErrorTime.Summertime;
            data.appExeState = e.ApplicationExecutionStatus;

            // The delegate sends the notice to each connected client in turn. An exception from
            // one client is logged and the loop continues with the next.
            ThreadStart threadStart = delegate
                    {
                        APLog.SeqArrowLiveIpToOpe("ClSdStreamErrorNty");
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            // _LiveMonitorIdx is read when the thread runs. Index 11 tags the
                            // notice LIVEIP_MON_TO_LIVEIP, and any other index tags it
                            // NOT_LIVEIP_MON_TO_LIVEIP_MON.
                            if (_LiveMonitorIdx == 11)
                            {
                                //LiveIpMonのプロセスからはLiveIpのプロセスへ送信
                                try
                                {
                                    client.ClSdStreamErrorNty(data, ClSdStreamErrorNtyData.SdStreamErrType.LIVEIP_MON_TO_LIVEIP);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSdStreamErrorNty()" + ex.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    client.ClSdStreamErrorNty(data, ClSdStreamErrorNtyData.SdStreamErrType.NOT_LIVEIP_MON_TO_LIVEIP_MON);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClSdStreamErrorNty()" + ex.Message);
                                }
                            }
                        }
                    };
            // The caller does not wait for the sends. A new Thread is a foreground thread by
            // default, so it can keep the process running until its client loop ends.
            Thread thread = new Thread(threadStart);
            thread.Start();
        }

        /// <summary>
        /// PCMOR開始コマンドの発行
        /// </summary>
        /// <param name="iActiveX">表示対象iActiveX</param>
        /// <param name="cameraID">カメラID</param>
        /// <returns>実行結果</returns>
        public int StartPCMOR(IVideoActiveX iActiveX, int cameraID)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "StartPCMOR()");
            // ret stays 0 when the PCMOR licence option is missing or PCMOR is disabled for this
            // camera, and no PCMOR state changes.
            int ret = 0;

            // Inside, the first branch runs only when the tile count is at or below PcMorMaxScreen
            // and the PCMOR check flag is set. It turns fisheye decode off and starts with true.
            // Otherwise it starts with false and follows DistortionCorrectionEnable. For example,
            // a max of 4 with 9 tiles takes the false path.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR) &&
                PCMORComponent.Instance.GetPCMOREnable(cameraID) )
                {
                // 分割数がPCMOR最大画面数以下、かつこの画面がPCMORチェック対象
                if ((this._parentimageCount <= PCMORComponent.Instance.PcMorMaxScreen && this._pcMorCheckFlag))
                {
                    //歪み補正を非表示に変更
                    iActiveX.FishEyeDecodeEnabled = 0;
                    // 画面生成モードをEvで開始
                    ret = PCMORComponent.Instance.StartPCMOR(iActiveX, cameraID,true,this._imageCount);
                }
                // (画面数がPCMOR最大画面数を超える)もしくは(この画面がPCMOR表示対象外)
                else
                {
                    // 画面生成モードにNormalで開始
                    ret = PCMORComponent.Instance.StartPCMOR(iActiveX, cameraID, false, this._imageCount);

                    // 歪み補正ONの場合は歪み補正ON状態で表示
                    if(iActiveX.DistortionCorrectionEnable){ iActiveX.FishEyeDecodeEnabled = 1; }

                    // それ以外は歪み補正OFF状態で表示
                    else { iActiveX.FishEyeDecodeEnabled = 0; }

                }

                // 現在選択しているカメラと一致する場合は学習状態を通知
                if (iActiveX.CameraId == this._area[this._selectPositon].imageInfo.cameraID){
                    // The learn state is reported only when this control's camera matches the
                    // camera of the selected area. It goes as a DISPLAY_PCMOR message, and only if
                    // the MainAPRemoteObject client is registered.
                    ReturnInfo returnInfo = new ReturnInfo((int)ReturnInfo.NotifyMessageType.DISPLAY_PCMOR, iActiveX.PCMORLearnStat);

                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                                .NotifyMessageReturn(returnInfo);
                    }
                }
            }
            // Returns the value from PCMORComponent.StartPCMOR, or 0 when PCMOR was not started.
            return ret;
        }
    }
}
