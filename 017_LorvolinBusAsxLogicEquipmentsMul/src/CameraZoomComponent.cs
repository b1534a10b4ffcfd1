/*
 * Drives a camera's zoom in one of two ways, chosen on each call from the equipment's
 * capabilities. When the catalog name and version report zoom support, Wide and Tele pick a
 * control CGI name and arguments, post the command once and start a one-shot timer that posts it
 * again every second until StopTimer runs; Reset posts once without a timer. Otherwise, if the
 * SwivelCamera option is licensed and the equipment's Mikami is MikamiType.Mikami, each command
 * goes to SwivelControlManager with the converted host name. _cgiName, _args, _error and _chNo are
 * shared between the calling thread and the timer callback.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// MultiSensorCameraのズームを扱うクラスです。
    /// </summary>
    [CLSCompliant(false)]           // ECG規約外だが、ECGで制御するのが望ましくないため、非CLSとする
    public class CameraZoomComponent : ICameraZoom, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// Name of the control CGI last chosen by Wide, Tele or Reset; the timer callback posts
        /// whatever is stored here again.
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// Arguments paired with _cgiName: a direction or reset value first, then either "on" for
        /// the RS485 form or the channel's ChNumber.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// The timer belongs to the instance, so StopTimer and End act only on the zoom this
        /// instance started.
        /// </summary>
        private System.Timers.Timer _timer;
        private MultiSensorCameraComponent _equipment;
        /// <summary>
        /// Repeat period in milliseconds for the zoom timer, so a held Wide or Tele is posted again
        /// about once a second.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Result code of the latest post; a nonzero code calls Certificate_Error only when this
        /// was 0 before, so a run of failures is reported once, and StopTimer sets it back to 0.
        /// </summary>
        private int _error = 0;
        /// <summary>
        /// Channel saved by TimerStart so the timer callback can report errors; 0 while no timer
        /// runs.
        /// </summary>
        private int _chNo = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">画像表示装置</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.CameraZoomComponent()");
            // The cast throws InvalidCastException for any other IEquipment implementation.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }

        #region ICameraZoom メンバ

        /// <summary>
        /// Multi Sensor Cameraを＜-方向にズームします。
        /// </summary>
        /// <param name="fourPtzNo">未使用</param>
        /// <param name="chNo">UCチャンネル番号</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            // Zoom-capable models take the CGI path; the swivel path is tried only when that check
            // fails, and if neither applies the call does nothing.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.Wide() ip=" + _equipment.HostName);

            // カメラ機能にコンビネーション、ズーム機能が含まれている場合
            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                    //常時送信用タイマースレッド停止
                    this.StopTimer();

                    // RS485 models send "on" as the second argument; other models send the
                    // ChNumber of the channel stored under chNo.
                    if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                    {
                        _args = new string[2];
                        _args[0] = "down";
                        _args[1] = "on";
                        _cgiName = "Zoom_Wide_Cgi_CapabilityCamera_RS485";
                    }
                    else
                    {
                        _args = new string[2];
                        _args[0] = "down";
                        _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();
                        _cgiName = "Zoom_Wide_Cgi_CapabilityCamera";
                    }

                    // Posts the command at once, then keeps posting it until End or another zoom
                    // command calls StopTimer.
                    TimerStart(chNo);
            }
            // Webサーバ制御の場合
            else if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.SwivelCamera) && _equipment.Mikami == MikamiType.Mikami)
            {
                SwivelControlManager.Instance.ZoomWide(_equipment.ConvertedHostName);
            }
        }

        /// <summary>
        /// Multi Sensor Cameraを＞＋方向にズームします。
        /// </summary>
        /// <param name="fourPtzNo">未使用</param>
        /// <param name="chNo">UCチャンネル番号</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            // Same flow as Wide, with "up" as the direction and the Tele CGI names.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.Tele() ip=" + _equipment.HostName);

            // カメラ機能にコンビネーション、ズーム機能が含まれている場合
            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                    //常時送信用タイマースレッド停止
                    this.StopTimer();

                    if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                    {
                        _args = new string[2];
                        _args[0] = "up";
                        _args[1] = "on";
                        _cgiName = "Zoom_Tele_Cgi_CapabilityCamera_RS485";
                    }
                    else
                    {
                        _args = new string[2];
                        _args[0] = "up";
                        _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();
                        _cgiName = "Zoom_Tele_Cgi_CapabilityCamera";
                    }
                    TimerStart(chNo);
            }
            // Webサーバ制御の場合
            else if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.SwivelCamera) && _equipment.Mikami == MikamiType.Mikami)
            {
                SwivelControlManager.Instance.ZoomTele(_equipment.ConvertedHostName);
            }
        }

        /// <summary>
        /// Multi Sensor Cameraをズームリセットします。
        /// </summary>
        /// <param name="fourPtzNo">未使用</param>
        /// <param name="chNo">UCチャンネル番号</param>
        public void Reset(int chNo, int fourPtzNo)
        {
            // Unlike Wide and Tele, posts a single command without a timer; a model without
            // zoom-reset support returns before any running zoom timer is stopped.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.Reset() ip=" + _equipment.HostName);

            // カメラ機能にコンビネーション、ズーム機能が含まれている場合
            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // ズームリセット不可の場合、終了
                if (!CapabilityInfoCommon.CheckZoomResetFunction(_equipment.DispCatalogName, _equipment.Version))
                {
                    return;
                }

                    //常時送信用タイマースレッド停止
                    this.StopTimer();

                    // 画面制御
                    int resultCode;

                    if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                    {
                        _args = new string[2];
                        _args[0] = "1";
                        _args[1] = "on";
                        _cgiName = "Zoom_Reset_Cgi_CapabilityCamera_RS485";
                    }
                    else
                    {
                        _args = new string[2];
                        _args[0] = "1";
                        _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();
                        _cgiName = "Zoom_Reset_Cgi_CapabilityCamera";
                    }

                    // Filled through the ref parameter; the same report-once rule as the timer
                    // applies, using the chNo passed in.
                    resultCode = 0;

                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, ref resultCode);

                    //認証エラー発生時
                    if (resultCode != 0 && this._error == 0)
                    {
                        _equipment.Certificate_Error(resultCode, chNo);
                    }

                    this._error = resultCode;
            }
            // Webサーバ制御の場合
            else if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.SwivelCamera) && _equipment.Mikami == MikamiType.Mikami)
            {
                SwivelControlManager.Instance.ZoomReset(_equipment.ConvertedHostName);
            }
        }

        #endregion

        #region ローカルメソッド

        #region End
        /// <summary>
        /// Multi Sensor Cameraのズームを止めます。
        /// </summary>
        /// <param name="chNo">UCチャンネル番号</param>
        public virtual void End(int chNo)
        {
            // On the CGI path no stop command is posted: ending a zoom means disposing the repeat
            // timer, and with no timer the method returns early. On the swivel path
            // SwivelControlManager.Stop is called.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.End() ip=" + _equipment.HostName);
            // カメラ機能にコンビネーション、ズーム機能が含まれている場合
            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 繰り返しの為のタイマーを停止
                if (_timer == null)
                {
                    return;
                }

                this.StopTimer();
            }
            // Webサーバ制御の場合
            else if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.SwivelCamera) && _equipment.Mikami == MikamiType.Mikami)
            {
                SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
            }
        }
        #endregion

        /// <summary>
        /// タイマー開始
        /// CGI先に送信し、一定時間ごとにズームの動作を継続させる
        /// </summary>
        /// <param name="chNo">UCチャンネル番号</param>
        private void TimerStart(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

            // 画面制御
            int resultCode = 0;

            // The first post runs on the caller's thread before the timer exists.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, ref resultCode);

            //認証エラー発生時
            if (resultCode != 0 && this._error == 0)
            {
                _equipment.Certificate_Error(resultCode, chNo);
            }

            this._error = resultCode;

            // The timer and _chNo are set under the same lock that ZoomClock and StopTimer take,
            // so a tick never sees a half-built timer.
            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // Fires once per arming; ZoomClock arms it again after each post, so a slow post
                // delays the next tick instead of overlapping it: with 1000 ms and a 300 ms post,
                // posts start about 1300 ms apart.
                _timer.AutoReset = false;
                _timer.Enabled = true;

                //チャンネル番号保持
                this._chNo = chNo;
            }
        }

        /// <summary>
        /// Timerメソッド
        /// イベント発生ごとのCGI送信とTimer終了処理 
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                // The null check under the lock drops a tick that fires after StopTimer has
                // disposed the timer.
                if (_timer != null)
                {
                    APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);

                    int resultCode = 0;

                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, ref resultCode);

                    //認証エラー発生時
                    if (resultCode != 0 && this._error == 0)
                    {
                        // Uses the saved _chNo because the timer callback receives no channel.
                        _equipment.Certificate_Error(resultCode, this._chNo);
                    }

                    this._error = resultCode;

                    // Arming again while the lock is still held means StopTimer cannot dispose the
                    // timer between the post and the restart.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Timerメソッド
        /// タイマーを停止する
        /// </summary>
        private void StopTimer()
        {
            // Disposes and clears the timer, resets _error so the next command's first failure is
            // reported, and clears _chNo, all under the lock shared with ZoomClock.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                    _error = 0;

                    //チャンネル番号破棄
                    this._chNo = 0;
                }
            }
        }

        #endregion
    }
}
