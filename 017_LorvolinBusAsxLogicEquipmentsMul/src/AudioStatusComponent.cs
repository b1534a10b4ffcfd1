/*
 * Polls one camera channel's audio status on a background thread and keeps the latest successful
 * result in AudioInfo. The constructor reads the polling interval from the equipment type's
 * settings; StartCgi launches the worker, and StopCgi sets the stop flag, waits for the worker to
 * end and resets AudioInfo to a new CameraAudioInfo. The worker wakes every 50 ms and sends a
 * status request only when the interval has passed, the channel has a logged-on Uid and the
 * equipment's health check is not Error. A failed result is reported to the equipment only on the
 * first failure after a success, tracked by a flag the worker keeps between requests.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;
using System;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// カメラ音声状況を管理するクラス
    /// </summary>
    [CLSCompliant(false)]
    public class AudioStatusComponent : IDisposable
    {
        /// <summary>
        /// スリープインターバル。
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// カメラ音声状況。
        /// </summary>
        private CameraAudioInfo _audioInfo;
        /// <summary>
        /// カメラ音声状況。
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            // Readers get whichever instance the worker stored last; the worker replaces the
            // reference with a new result rather than editing the existing object.
            get { return this._audioInfo; }
            set { this._audioInfo = value; }
        }

        /// <summary>
        /// 最終送信（CGI送信）時間。
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>
        /// カメラ機器。
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        /// <summary>
        /// カメラ音声状況バックグラウンドスレッド。
        /// </summary>
        private Thread _audioStatusThread;

        /// <summary>
        /// スレッド停止要求フラグ。
        /// </summary>
        private bool _threadStopFlag;

        /// <summary>
        /// カメラ状態問い合わせ間隔(ms)。
        /// </summary>
        private int _statusInterval;
        /// <summary>
        /// チャンネルキー。
        /// </summary>
        private int _encoderChKey;
        /// <summary>
        /// 前回のステータス取得が成功したかどうか。
        /// </summary>
        private bool _statusOk = false;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment">機器</param>
        /// <param name="encoderChKey">チャンネルキー</param>
        public AudioStatusComponent(IEquipment equipment, int encoderChKey)
        {
            // The cast throws InvalidCastException for any other IEquipment implementation, and
            // every later member reads MultiSensorCameraComponent properties.
            _equipment = (MultiSensorCameraComponent)equipment;
            _encoderChKey = encoderChKey;
            // Must run after _equipment is set, because Initialize reads the polling interval from
            // the equipment type.
            this.Initialize();
        }

        /// <summary>
        /// カメラ音声状況送信スレッドの開始。
        /// CGI送信スレッドの起動を行う。
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);
            // Clearing the flag before the liveness check lets a StartCgi after StopCgi run the
            // loop again.
            this._threadStopFlag = false;

            // CGI送信スレッドを起動
            if (_audioStatusThread == null || !_audioStatusThread.IsAlive)
            {
                // A new thread is created only when none exists or the previous one has ended, so
                // repeated StartCgi calls do not start a second poller.
                _audioStatusThread = new Thread(this.SendStatusThread);
                // Background thread, so it does not keep the process running on shutdown.
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }

            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// カメラ音声状況送信スレッドの停止。
        /// CGI送信スレッドの停止を行う。
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);
            // The worker checks this flag at the top of each pass and again right after each
            // request, so it exits within one sleep or one request.
            this._threadStopFlag = true;

            // CGI送信スレッドのが起動中の場合、停止を待つ
            if ((_audioStatusThread != null) && _audioStatusThread.IsAlive)
            {
                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi Join Start");
                // Join blocks the caller until the worker leaves its loop, which can take as long
                // as one status request already in progress.
                _audioStatusThread.Join();
                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi Join End");
            }

            // カメラ音声状況情報初期化
            _audioInfo = new CameraAudioInfo();

            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            // Resets the audio info, stop flag and thread reference, then parses
            // CameraStatusTimerInterval as milliseconds; int.Parse throws if the setting is not a
            // whole number, and that exception leaves the constructor.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.Initialize()");
            // カメラ音声状況情報初期化
            this._audioInfo = new CameraAudioInfo();

            // ステータス送信フラグ初期化
            this._threadStopFlag = false;

            // スレッド初期化
            this._audioStatusThread = null;

            // カメラステータス監視間隔
            this._statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// 定期的にカメラ音声状態問い合わせCGIを送信する。
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);
            // Runs until the stop flag is seen; an exception in one pass is logged and handed to
            // ExceptionManager, and the loop goes on if that call returns.
            while (true)
            {
                try
                {
                    // 停止要求が来たら終了
                    if (this._threadStopFlag)
                    {
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // 最終送信時刻からインターバル以上経過しており,認証完了しており,ヘルスチェックのステータスがエラーでない場合
                    if (((System.DateTime.Now - this._lastSendTime).TotalMilliseconds > this._statusInterval) && !string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && !_equipment.HealthCheckResult.Equals(HealthCheckStatus.Error))
                    {
                        // Reached only when more than _statusInterval ms have passed since the
                        // last send: with 1000 and a send at t=0, the next request goes out on the
                        // first 50 ms tick after t=1000, and because _lastSendTime starts at
                        // MinValue the first eligible tick sends at once.
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);

                        // 接続に使用する情報
                        HttpConnection connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.UserName, _equipment.Password, _equipment.SslFlag, _equipment.Authentication);

                        // ステータス取得送信
                        CameraAudioInfo info = AudioStatusCgiSender.SendCgi(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid, connection);
                        // Stamped after the request returns, so the interval counts from the end
                        // of one request; if SendCgi throws, the time is not updated and a later
                        // pass retries.
                        this._lastSendTime = DateTime.Now;

                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                        // 停止要求が来たら終了
                        if (this._threadStopFlag)
                        {
                            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            // Checked again so that no status is stored and no error reported once
                            // a stop has been requested during the request.
                            break;
                        }

                        // CGI結果NULLチェック
                        if (info != null)
                        {
                            // 成功の場合
                            if (info.Result == CameraAudioResult.Success)
                            {
                                // Marks that a success has been seen, arming the error report
                                // below; then a Connect status whose OutUid differs from this
                                // channel's logged-on Uid is relabelled ConnectOtherClient, so
                                // Connect in AudioInfo means distribution to this client, and the
                                // result replaces AudioInfo.
                                this._statusOk = true;

                                // チャネルが分配中の場合
                                if (info.OutStatus == OutStatus.Connect)
                                {
                                    // 送信先のUIDと状況CGI送信時のUIDが異なる場合
                                    if (info.OutUid != _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid)
                                    {
                                        // 他クライアント分配中に変更
                                        info.OutStatus = OutStatus.ConnectOtherClient;
                                    }
                                }

                                // ロックする
                                lock (this._audioInfo)
                                {
                                    // カメラ状態保持
                                    this._audioInfo = info;
                                }
                            }
                            // ステータス送信フラグがOKだった場合
                            else if (this._statusOk)
                            {
                                // Reached only on the first failure after a success; clearing
                                // _statusOk suppresses repeats until the next success, and
                                // failures before any success are not reported.
                                this._equipment.Certificate_CameraAudioInfo_Error(info, _encoderChKey);
                                this._statusOk = false;
                            }
                        }
                    }

                    // Runs on every normal pass, whether or not a request was sent, so the stop
                    // flag and interval are rechecked every 50 ms.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
        }

        #region IDisposable メンバ
        /// <summary>
        /// リソースを解放する。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージリソースとアンマネージリソースを解放する場合true。falseの場合はアンマネージリソースのみを解放する</param>
        /// <remarks>ECG規約より、protectedはvirtualに設定</remarks>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Only the worker thread is released here; the stop flag is not set, so the thread
                // is ended by Abort rather than by the loop's own exit.
                if (this._audioStatusThread != null)
                {
                    this._audioStatusThread.Abort();
                    // Clearing the reference lets a later StartCgi create a new thread.
                    this._audioStatusThread = null;
                }
            }
        }
        #endregion
    }
}
