/*
 * Routes operations on this control's display areas to equipment commands: alarm, error and
 * manual-alarm triggers, SD backup queries, still-image captures, audio receive, send and volume,
 * and the alarm frame display state. Most methods follow one path. They resolve the video control
 * for an area, usually the selected one held in _selectPositon, and pick an equipment or camera
 * id. They then query a command by name and, only when its status is OK, cast it to the matching
 * interface and call it. The capture methods return null whenever any step fails. During live
 * playback, audio receive and volume are redirected to the multi-live control returned by the live
 * command.
 */
using System;
using ASM970.Lib.EvApi;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 大エリアコントロールクラス
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// アラームリセット（選択エリアのみ）
        /// </summary>
        public void AlarmResetSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AlarmResetSelectArea()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // Only the selected area is acted on, and nothing happens when no video control is
            // found there or its equipment id is 0. Alarm-type commands are looked up through
            // EquipmentManager with a null parameter, unlike the image and audio commands further
            // down, which go through CommandManager.
            if (video != null && video.EquipmentId != 0)
            {
                // アラームリセットコマンドの初期化を行う
                var cmd = EquipmentManager.Instance.QueryCommand(video.EquipmentId, COMMANDNAME_ALARMRESET, null);

                // The reset is sent only when the lookup reports OK; any other status leaves the
                // equipment untouched, and the caller gets no indication because the method
                // returns nothing.
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    // 実行
                    (cmd.Command as IReset).Reset();
                }
            }
        }

        /// <summary>
        /// エラーリセット（選択エリアのみ）
        /// </summary>
        public void ErrorResetSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ErrorResetSelectArea()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // Same gate and lookup as the alarm reset, but with the error-reset command name; both
            // end in IReset.Reset, so which reset happens depends only on the command name
            // queried.
            if (video != null && video.EquipmentId != 0)
            {
                // エラーリセットコマンドの初期化を行う
                var cmd = EquipmentManager.Instance.QueryCommand(video.EquipmentId, COMMANDNAME_ERRRESET, null);

                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    // 実行
                    (cmd.Command as IReset).Reset();
                }
            }
        }

        /// <summary>
        /// 手動アラーム（選択エリアのみ）
        /// </summary>
        public void ManualAlarmSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "ManualAlarmSelectArea()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (video != null && video.EquipmentId != 0)
            {
                // 手動アラームコマンドの初期化を行う
                var cmd = EquipmentManager.Instance.QueryCommand(video.EquipmentId, COMMANDNAME_MANUALALARM, null);

                // The video control's channel number is passed as an int, so the manual alarm is
                // raised for that channel of the equipment rather than for the whole unit.
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    // 実行
                    (cmd.Command as IManualAlarm).Send((int)video.ChannelNo);
                }
            }
        }

        /// <summary>
        /// SDバックアップ情報照会（指定エリアのみ）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void HasQuerySdBackup(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "HasQuerySdBackup() area=" + areaNo.ToString("d"));

            // Works on the given areaNo rather than the selected area, so areaNo must be a valid
            // index into _area. The gate checks the area's camera id, while the command is looked
            // up by the area's equipment id.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // SDバックアップコマンドの初期化を行う
                var cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);

                // This only asks the equipment whether SD data exists; the method returns nothing,
                // so no answer reaches the caller through it.
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    // 実行
                    (cmd.Command as ISdBackup).QueryHasSdData();
                }
            }
        }

        /// <summary>
        /// SDバックアップ（指定エリアのみ）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void SdBackup(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SdBackup() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // SDバックアップコマンドの初期化を行う
                var cmd = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);

                // Same gate and command name as HasQuerySdBackup; the two methods differ only in
                // which ISdBackup call they make, here starting the backup itself.
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    // 実行
                    (cmd.Command as ISdBackup).BeginSdBackup();
                }
            }
        }

        /// <summary>
        /// 静止画を取得できるかどうか
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public bool JudgeAcquireImage(int areaNo)
        {
            // Returns true whenever a video control exists for the area; it does not check the
            // image command status, so GetVideoImage can still return null after this returns
            // true.
            if (GetIVideoActiveXOfSpecifiedArea(areaNo) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 静止画キャプチャ
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public VideoImage GetVideoImage(int areaNo)
        {
            if (this.InvokeRequired == true)
            {
                // Control.Invoke runs this same method on the thread that owns the control and
                // blocks until it returns. The nested call then sees InvokeRequired as false and
                // does the actual capture.
                return (VideoImage)this.Invoke(new DelegateGetVideoImage(GetVideoImage), new object[] { areaNo });
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoImage() area=" + areaNo.ToString("d"));
            VideoImage img = null;

            try
            {
                // エリアに対応するIVideoActiveXのインスタンスを取得
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    QueryCommandParameter param = new QueryCommandParameter();
                    param.EquipmentId = video.EquipmentId;

                    // The image command is looked up through CommandManager with a parameter
                    // carrying only the equipment id of the area's video control.
                    CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, param);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        // For a 3D fisheye camera the image comes straight from the control cast
                        // to WebMediaActiveX, bypassing IPrint, yet the image command must still
                        // report OK. Other cameras go through IPrint, which also receives the
                        // current play state as an int.
                        if (video.Fish3DVisible == true)
                        {  // 3D立体魚眼カメラの場合
                            img = ((WebMediaActiveX)video).GetImage(false);
                        }
                        else
                        {
                            // 非3D立体魚眼カメラの場合
                            img = ((IPrint)cmdInfo.Command).GetImageData(video, (int)this._playState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged at Debug level and the method returns null instead of
                // rethrowing. An image already held is disposed first so its bitmap is not left
                // undisposed.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoImage() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (img != null && img.Image != null)
                {
                    img.Image.Dispose();
                }
                img = null;
            }
            return img;
        }

        /// <summary>
        /// デコード静止画キャプチャー
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public VideoImage GetVideoDecodeImage(int areaNo)
        {
            if (this.InvokeRequired == true)
            {
                // Marshals to the owning thread and blocks until the result is ready, exactly as
                // GetVideoImage does.
                return (VideoImage)this.Invoke(new DelegateGetVideoDecodeImage(GetVideoDecodeImage), new object[] { areaNo });
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoDecodeImage() area=" + areaNo.ToString());
            VideoImage img = null;

            try
            {
                // エリアに対応するIVideoActiveXのインスタンスを取得
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    QueryCommandParameter param = new QueryCommandParameter();
                    param.EquipmentId = video.EquipmentId;

                    CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, param);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        if (video.Fish3DVisible == true)
                        {  // 3D立体魚眼カメラの場合
                            // The decode variant passes true to GetImage where GetVideoImage
                            // passes false. For other cameras it calls GetDecodeImageData instead
                            // of GetImageData.
                            img = ((WebMediaActiveX)video).GetImage(true);
                        }
                        else
                        {
                            // 非3D立体魚眼カメラの場合
                            img = ((IPrint)cmdInfo.Command).GetDecodeImageData(video, (int)this._playState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoDecodeImage() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (img != null && img.Image != null)
                {
                    img.Image.Dispose();
                }
                img = null;
            }
            return img;
        }

        /// <summary>
        /// デコード魚眼静止画キャプチャー
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public VideoImage GetVideoFishEyeDecodeImage(int areaNo, int size)
        {
            // Unlike the two capture methods above, there is no InvokeRequired check, so this runs
            // on whatever thread calls it. There is also no Fish3DVisible branch: every camera
            // goes through IPrint, which receives the size argument along with the play state.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoFishEyeDecodeImage() area=" + areaNo.ToString());
            VideoImage img = null;

            try
            {
                // エリアに対応するIVideoActiveXのインスタンスを取得
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    QueryCommandParameter param = new QueryCommandParameter();
                    param.EquipmentId = video.EquipmentId;

                    CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, param);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        img = ((IPrint)cmdInfo.Command).GetFishEyeDecodeImageData(video, size, (int)this._playState);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failure handling matches the other captures: log, dispose any image held, and
                // return null.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoFishEyeDecodeImage() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (img != null && img.Image != null)
                {
                    img.Image.Dispose();
                }
                img = null;
            }
            return img;
        }

        /// <summary>
        /// 見やすさ向上デコード静止画キャプチャー
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public VideoImage GetVideoVisibilityEnhancementDecodeImage(int areaNo)
        {
            // Like the fisheye capture, this neither marshals to the UI thread nor branches on
            // Fish3DVisible. Every camera goes through GetVisibilityEnhancementDecodeImageData
            // with the current play state.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoDecodeImage() area=" + areaNo.ToString());
            VideoImage img = null;

            try
            {
                // エリアに対応するIVideoActiveXのインスタンスを取得
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    QueryCommandParameter param = new QueryCommandParameter();
                    param.EquipmentId = video.EquipmentId;

                    CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, param);
                    if (cmdInfo.CommandStatus == CommandStatus.OK)
                    {
                        img = ((IPrint)cmdInfo.Command).GetVisibilityEnhancementDecodeImageData(video, (int)this._playState);
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetVideoDecodeImage() ERROR Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                if (img != null && img.Image != null)
                {
                    img.Image.Dispose();
                }
                img = null;
            }
            return img;
        }

        #region 音声
        /// <summary>
        /// 音声受信処理（選択エリアのみ）
        /// </summary>
        public void StartReceive()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "StartReceive()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video != null)
            {
                var cmdParam = new QueryCommandParameter();

                // The audio command is addressed by equipment id when the selected area's
                // getTarget is 1, and by camera id for any other value. For example, getTarget 0
                // queries the command by video.CameraId.
                if (this._area[this._selectPositon].imageInfo.getTarget == 1)
                {
                    cmdParam.EquipmentId = video.EquipmentId;
                }
                else
                {
                    cmdParam.EquipmentId = video.CameraId;
                }

                var cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, cmdParam);
                // The mute level and _mute are updated before the command status is checked. The
                // area is therefore marked unmuted (0) even when the audio command is unavailable
                // and no audio is started.
                video.MuteLevel = 0;
                _mute = 0;

                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    var audio = (IAudio)cmd.Command;
                    var target = video;

                    // 再生中の起動
                    if (_playState == PlayStateType.PLAY && video.UserControl != null)
                    {
                        // While playing, and when the control has a UserControl, the live command
                        // is queried by equipment id. If it yields a multi-live control, audio is
                        // started on that control instead. The cast to EvVideo assumes the area's
                        // control is an EvVideo.
                        var param = new QueryCommandParameter();
                        param.EquipmentId = ((EvVideo)video).EquipmentId;

                        // ライブコマンド実行
                        var liveCmd = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                        if (liveCmd.CommandStatus == CommandStatus.OK)
                        {
                            var activeX = (liveCmd.Command as ILive).getASR500MultiLiveUC();
                            if (activeX != null)
                            {
                                target = activeX;			// 再生中のマルチライブコントロール
                                // The multi-live control takes the mute level just set on the
                                // area's control, so both report the same state.
                                target.MuteLevel = video.MuteLevel;
                            }
                        }
                    }

                    // コマンド実行
                    audio.StartReceive(target);
                }
            }
        }

        /// <summary>
        /// 音声受信終了（選択エリアのみ）
        /// </summary>
        public void StopReceive()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "StopReceive()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video != null)
            {
                var cmdParam = new QueryCommandParameter();
                if (this._area[this._selectPositon].imageInfo.getTarget == 1)
                {
                    cmdParam.EquipmentId = video.EquipmentId;
                }
                else
                {
                    cmdParam.EquipmentId = video.CameraId;
                }

                var cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, cmdParam);
                // Mirrors StartReceive with mute level 1. Again the state is recorded before the
                // command status is known, so _mute reads 1 even if stopping fails.
                video.MuteLevel = 1;
                _mute = 1;

                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    var audio = (IAudio)cmd.Command;
                    var target = video;

                    // Uses the same playback redirection as StartReceive, so stopping reaches the
                    // control that receiving was started on.
                    if (_playState == PlayStateType.PLAY && video.UserControl != null)
                    {
                        var param = new QueryCommandParameter();
                        param.EquipmentId = ((EvVideo)video).EquipmentId;

                        var liveCmd = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                        if (liveCmd.CommandStatus == CommandStatus.OK)
                        {
                            var activeX = (liveCmd.Command as ILive).getASR500MultiLiveUC();
                            if (activeX != null)
                            {
                                target = activeX;			// 再生中のマルチライブコントロール
                                target.MuteLevel = video.MuteLevel;
                            }
                        }
                    }

                    // The target is either the area's own video control or, during playback, the
                    // multi-live control found above.
                    audio.StopReceive(target);
                }
            }
        }

        /// <summary>
        /// 音声送信開始（選択エリアのみ）
        /// </summary>
        public void StartSend()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "StartSend()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video != null)
            {
                var cmdParam = new QueryCommandParameter();
                // Uses the same getTarget rule to choose between equipment and camera id.
                if (this._area[this._selectPositon].imageInfo.getTarget == 1)
                {
                    cmdParam.EquipmentId = video.EquipmentId;
                }else
                {
                    cmdParam.EquipmentId = video.CameraId;
                }

                var cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, cmdParam);
                // Sending has no mute handling and no playback redirection; the area's own video
                // control is always passed.
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    (cmd.Command as IAudio).StartSend(video);
                }
            }
        }

        /// <summary>
        /// 音声送信終了（選択エリアのみ）
        /// </summary>
        public void StopSend()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "StopSend()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video != null)
            {
                var cmdParam = new QueryCommandParameter();
                if (this._area[this._selectPositon].imageInfo.getTarget == 1)
                {
                    cmdParam.EquipmentId = video.EquipmentId;
                }
                else
                {
                    cmdParam.EquipmentId = video.CameraId;
                }

                // The stop path matches StartSend: same id choice, and the area's video control is
                // passed directly.
                var cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, cmdParam);
                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    (cmd.Command as IAudio).StopSend(video);
                }
            }
        }

        /// <summary>
        /// ボリューム調整（選択エリアのみ）
        /// </summary>
        public void AdjustedVolume(int volume)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "AdjustedVolume()");

            var video = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (video != null)
            {
                var cmdParam = new QueryCommandParameter();

                if (this._area[this._selectPositon].imageInfo.getTarget == 1)
                {
                    cmdParam.EquipmentId = video.EquipmentId;
                }
                else
                {
                    cmdParam.EquipmentId = video.CameraId;
                }

                var cmd = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, cmdParam);
                // The volume is stored on the video control and in _volume before the status
                // check, and is passed on as given without any range check.
                video.VolumeLevel = volume;
                _volume = volume;

                if (cmd.CommandStatus == CommandStatus.OK)
                {
                    var audio = (IAudio)cmd.Command;
                    var target = video;

                    // 再生中の起動
                    if (_playState == PlayStateType.PLAY && video.UserControl != null)
                    {
                        var param = new QueryCommandParameter();
                        param.EquipmentId = ((EvVideo)video).EquipmentId;

                        // During playback the volume is also pushed to the multi-live control, as
                        // StartReceive does with the mute level.
                        var liveCmd = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                        if (liveCmd.CommandStatus == CommandStatus.OK)
                        {
                            var activeX = (liveCmd.Command as ILive).getASR500MultiLiveUC();
                            if (activeX != null)
                            {
                                target = activeX;			// 再生中のマルチライブコントロール
                                // Takes _volume, which equals the value just set on the area's
                                // control, so both controls carry the same level.
                                target.VolumeLevel = _volume;
                            }
                        }
                    }

                    audio.AdjustedVolume(target);
                }
            }
        }
        #endregion

        #region アラーム
        /// <summary>
        /// アラームフレーム表示情報を設定
        /// </summary>
        /// <param name="position">設定対象フレームの指定</param>
        /// <param name="color">フレームの色</param>
        /// <param name="effect">点滅有無</param>
        /// <returns>設定処理の成否</returns>
        public bool SetAlarmFrame(int position, uint color, bool effect)
        {
            // Only the upper bound is checked, so callers must pass a non-negative position. For
            // example, with four frames, position 4 returns false and changes nothing, while
            // position 2 sets both color and blinking and returns true.
            bool ret = false;

            // 範囲チェック
            if (position < _alarmFrame.Length)
            {
                _alarmFrame[position].color = color;
                _alarmFrame[position].effect = effect;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// アラームフレーム表示情報を消去
        /// </summary>
        public void ClearAlarmFrame()
        {
            // Resets all five frame arrays, the alarm frames and the upper, lower, left and right
            // surrounding frames, to color 0 with blinking off.
            for (int i = 0; i < _alarmFrame.Length; i++)
            {
                _alarmFrame[i].color = 0;
                _alarmFrame[i].effect = false;
            }

            for (int i = 0; i < _upperAroundFrame.Length; i++)
            {
                _upperAroundFrame[i].color = 0;
                _upperAroundFrame[i].effect = false;
            }

            for (int i = 0; i < _lowerAroundFrame.Length; i++)
            {
                _lowerAroundFrame[i].color = 0;
                _lowerAroundFrame[i].effect = false;
            }

            for (int i = 0; i < _leftAroundFrame.Length; i++)
            {
                _leftAroundFrame[i].color = 0;
                _leftAroundFrame[i].effect = false;
            }

            for (int i = 0; i < _rightAroundFrame.Length; i++)
            {
                _rightAroundFrame[i].color = 0;
                _rightAroundFrame[i].effect = false;
            }
        }

        /// <summary>
        /// 指定アラームフレーム表示情報を消去
        /// </summary>
        /// <param name="position">消去対象フレームの指定</param>
        public void ClearAlarmFrame(int position)
        {
            // This overload clears only the one alarm frame and leaves the surrounding frames as
            // they are. It has no bounds check, so position must be a valid index into _alarmFrame
            // or the array access throws.
            _alarmFrame[position].color = 0;
            _alarmFrame[position].effect = false;
        }
        #endregion
    }
}
