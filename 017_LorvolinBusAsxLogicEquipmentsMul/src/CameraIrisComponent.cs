/*
 * Drives the iris of one multi-sensor camera channel by posting control CGIs. Open and Close send
 * their command once and then keep resending it from a one-shot timer that IrisClock re-arms after
 * each send. The repeats continue until End, Reset or another Open or Close stops them through
 * StopTimer. Reset sends a single reset command without a timer. Every send goes through
 * ControlCgiSender with the equipment's connection settings, and _error lets Certificate_Error
 * fire only when a failure follows a state with no recorded error. Open, Close, Reset and End do
 * nothing when CheckIrisFunction rejects the camera's catalog name and version.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// カメラ絞り制御クラス
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// _cgiName and _args hold the command that TimerStart sends and IrisClock resends, so Open
        /// and Close must set both before calling TimerStart.
        /// </summary>
        private string _cgiName;
        private string[] _args;

        /// <summary>タイマ</summary>
        private System.Timers.Timer _timer;

        /// <summary>機器</summary>
        private MultiSensorCameraComponent _equipment;
        
        /// <summary>エラー</summary>
        private int _error;

        /// <summary>チャンネル番号</summary>
        private int _chNo;

        /// <summary>CGI送信間隔</summary>
        private int _interval = 1000;

        /// <summary>コンストラクタ</summary>
        /// <param name="equipment">機器</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.CameraIrisComponent()");
            // The cast throws InvalidCastException for any IEquipment that is not a
            // MultiSensorCameraComponent, so construction fails before the first command is sent.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }

        #region ICameraIris メンバ
        /// <summary>
        /// 絞りを開く
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Open(int chNo)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.Open() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version)) return;

            // Stopping first keeps a running repeat, for example Open's, from resending after the
            // command switches to Close; it also clears _error so that a failure of the new
            // command is reported.
            this.StopTimer();
            this._args = new string[2];
            this._args[0] = "up";
            // The caller's chNo is a key into the equipment's channel table, and the CGI receives
            // that channel's ChNumber, which need not equal the key.
            MultiSensorCameraChInfo chInfo = this._equipment.EncoderChDictionary[chNo];
            this._args[1] = chInfo.ChNumber.ToString();
            this._cgiName = "Iris_Open_Cgi_Multisensor";
            this.TimerStart(chNo);
        }


        /// <summary>
        /// 絞りを閉じる
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Close(int chNo)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.Close() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version)) return;

            this.StopTimer();
            this._args = new string[2];
            this._args[0] = "down";
            MultiSensorCameraChInfo chInfo = this._equipment.EncoderChDictionary[chNo];
            this._args[1] = chInfo.ChNumber.ToString();
            this._cgiName = "Iris_Close_Cgi_Multisensor";
            this.TimerStart(chNo);
        }


        /// <summary>
        /// 絞りをリセットする
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.Reset() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version)) return;

            this.StopTimer();
            this._args = new string[2];
            this._args[0] = "1";
            MultiSensorCameraChInfo chInfo = this._equipment.EncoderChDictionary[chNo];
            this._args[1] = chInfo.ChNumber.ToString();
            // Reset posts once and never arms the timer, so a reset is not repeated. StopTimer
            // clears _error only when a timer existed, so two failing resets in a row report
            // Certificate_Error only once.
            int error = 0;
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Iris_Reset_Cgi_Multisensor",
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication,
                ref error);
            // Certificate_Error is raised only on the change from no error to an error; while the
            // code stays nonzero, repeated failures are not reported again.
            if (error != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(error, chNo);
            }
            this._error = error;
        }


        /// <summary>
        /// 絞りの処理を終了する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.End() ip=" + this._equipment.HostName);

            //カメラ絞り機能が許可されているか？
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version)) return;

            //タイマーが作成されていない場合は終了
            if (this._timer == null) return;

            // StopTimer repeats the null check under the lock, so the check above only avoids
            // taking the lock when nothing is running.
            this.StopTimer();

        }
        #endregion ICameraIris メンバ


        /// <summary>
        /// タイマーを開始する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        private void TimerStart(int chNo)
        {
            APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.TimerStart() cgi=" + this._cgiName);

            //CGI送信
            int error = 0;
            // The first send happens immediately and outside the lock, so Open or Close takes
            // effect without waiting a full interval, and the timer only handles the repeats.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                this._cgiName,
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication,
                ref error);
            if (error != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(error, chNo);
            }
            this._error = error;

            lock (this)
            {
                //タイマー起動
                this._timer = new System.Timers.Timer();
                this._timer.Elapsed += new ElapsedEventHandler(this.IrisClock);
                this._timer.Interval = this._interval;
                // With AutoReset false the timer fires once, and IrisClock re-enables it after its
                // own send. The period is therefore 1000 ms plus the time the post takes, and
                // sends never overlap.
                this._timer.AutoReset = false;
                this._timer.Enabled = true;
                // _chNo is stored because the timer callback has no other way to know which
                // channel to pass to Certificate_Error.
                this._chNo = chNo;
            }
        }

        /// <summary>
        /// 絞りCGIを再送する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A tick can still arrive after StopTimer has disposed the timer, and the null
                // check under the same lock turns such a late tick into a no-op. Holding the lock
                // across the post also makes StopTimer wait until a resend in progress finishes.
                if (this._timer != null)
                {
                    APLog.Print(APLog.ModulName.MultiSensorCamera, APLog.LogLevel.Debug, "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);

                    //CGI送信
                    int error = 0;
                    ControlCgiSender.PostEquipmentCgi(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.UserName,
                        this._equipment.Password,
                        this._equipment.ProxySetting,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.HealthCheckResult,
                        this._cgiName,
                        this._args,
                        this._equipment.SslFlag,
                        this._equipment.Authentication,
                        ref error);
                    if (error != 0 && this._error == 0)
                    {
                        this._equipment.Certificate_Error(error, this._chNo);
                    }
                    this._error = error;

                    //タイマー再開
                    this._timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマーを止める
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (this._timer != null)
                {
                    // Clearing _error and _chNo together with the timer resets the reporting
                    // state, so the next command starts as if no error had occurred.
                    this._timer.Dispose();
                    this._timer = null;
                    this._error = 0;
                    this._chNo = 0;
                }
            }
        }
    }
}
