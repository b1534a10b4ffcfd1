/*
 * Retries the log-on of one multi-sensor camera channel on a background thread. It stops when the
 * log-on succeeds, the channel already holds a valid UID, the health check reports NG, or a stop
 * is requested. StartLogOnRetry records the result that triggered the retry and starts the thread
 * if none is alive; StopLogOnRetry sets the stop flag, waits for the thread to end and resets all
 * state through Initialize. The thread polls every 50 ms but sends the log-on CGI at most once per
 * 30 s. It writes successful or newly different results into the channel's LogOnInfo and raises a
 * network-error event on the equipment for them.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Axi = AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// ログオンリトライクラス
    /// </summary>
    public class LogOnRetry : IDisposable
    {
        #region 定数定義

        /// <summary>スレッドのスリープ時間(50msec)</summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>リトライ間隔(30秒)</summary>
        private const int RETRY_INTERVAL = 30000;

        #endregion 定数定義

        #region メンバ変数

        /// <summary>マルチセンサーカメラオブジェクト</summary>
        private MultiSensorCameraComponent _equipment;

        /// <summary>リトライ実施スレッド</summary>
        private Thread _retryThread;

        /// <summary>スレッド停止フラグ</summary>
        private bool _threadStopFlag;

        /// <summary>ログオン結果</summary>
        private LogOnResult _logonResult;

        /// <summary>前回送信時間</summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>機器ＣＨキー</summary>
        private int _encoderChKey;

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        /// ログオンリトライクラスのコンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public LogOnRetry(IEquipment equipment, int encoderChKey)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.LogOnRetry() Start");

            // メンバ変数の設定
            _equipment = (MultiSensorCameraComponent)equipment;
            // The key selects the entry in the equipment's channel map whose log-on this object
            // retries; every read and write in the thread goes through it.
            _encoderChKey = encoderChKey;

            // 初期化
            this.Initialize();

            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.LogOnRetry() End");
        }

        #endregion

        #region ログオンリトライ開始,終了

        /// <summary>
        /// ログオンリトライ実施開始処理
        /// </summary>
        public void StartLogOnRetry(LogOnResult result)
        {
            // Can be called while a thread is already running; then only the stop flag is cleared
            // and the baseline result replaced, and the running thread compares later failures
            // against the new value. _lastSendTime is not reset here, so a second Start without a
            // Stop keeps the 30 s spacing from the last send.
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName
                                                                                    + ", LogOnResult=" + result.ToString());
           

            // ステータス送信実施スレッド停止フラグ初期化
            _threadStopFlag = false;

            // ログオン結果
            _logonResult = result;

            // ステータス送信実施スレッドが未起動の場合
            if (_retryThread == null || !_retryThread.IsAlive)
            {
                // スレッドの生成
                _retryThread = new Thread(new ThreadStart(SendStatusThread));
                // スレッドのバックグラウンド実行に設定
                _retryThread.IsBackground = true;
                // スレッドの開始
                _retryThread.Start();
            }

            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName
                                                                                    + ", LogOnResult=" + result.ToString());
        }

        /// <summary>
        /// ログオンリトライ実施終了処理
        /// </summary>
        public void StopLogOnRetry()
        {
            // Join blocks the caller until the thread sees the flag. The thread checks it at the
            // top of each 50 ms pass and again after a send, so the wait can last as long as one
            // log-on request in flight.
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);

            // 定周期ステータス送信実施スレッド停止フラグをONにする
            _threadStopFlag = true;

            // 定周期ステータス送信実施スレッドが起動している場合
            if (_retryThread != null && _retryThread.IsAlive)
            {
                APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StopLogOnRetry() Join Start");

                // スレッド終了処理
                _retryThread.Join();
                APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StopLogOnRetry() Join End");
            }

            // 初期化
            this.Initialize();

            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
        }

        #endregion ログオンリトライ実施開始,終了

        #region 内部メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.Initialize()");

            // 変数の初期化
            _threadStopFlag = false;
            // NoOperation is the baseline until Start supplies the result that triggered the
            // retry.
            _logonResult = LogOnResult.NoOperation;
            _retryThread = null;
            // Clearing _retryThread and setting _lastSendTime to MinValue makes the next Start
            // create a fresh thread and send its first log-on at once, because the time elapsed
            // since MinValue is far above 30 s.
            _lastSendTime = DateTime.MinValue;
        }

        /// <summary>
        /// リトライスレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);

            // リトライスレッド
            while (true)
            {
                // Each pass checks the three exit conditions before deciding whether a send is
                // due, so a channel that recovered by other means ends the retry within about one
                // 50 ms pass.
                try
                {
                    // 停止要求があった場合
                    if (_threadStopFlag)
                    {
                        // スレッド終了処理を実施する
                        APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // ヘルスチェック結果がNG
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        // ヘルスチェック結果がNGの為、リトライログインは行わない
                        APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    // UIDが取得済み
                    if ( false == string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) )
                    {
                        // A non-empty UID counts as obtained only when it parses to zero or more;
                        // a negative UID keeps the retry going. Int32.Parse throws on a
                        // non-numeric UID, and the catch below handles that.
                        if (Int32.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                        {
                            // UIDが取得済みの為、リトライログインは行わない
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }
                    }

                    // リトライ間隔が経過した場合
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        // Example: with the last send at t = 0 s, every pass up to t = 30 s skips
                        // the send, and the first pass after 30 s sends again.
                        APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() リトライログイン開始");

                        // 今回送信時間の保存
                        _lastSendTime = DateTime.Now;

                        // リトライログインCGI送信クラスログオンCGIを送信する
                        LogOnInfo logonInfo = new LogOnInfo();
                        // The host name is resolved before each attempt; if that fails, no CGI is
                        // sent and the attempt counts as a timeout.
                        if (true == _equipment.ConvertHostNameToIpAddress())
                        {
                            // Sends with RetryState.DuringRetry and the channel's image format,
                            // JPEG resolution, current stream type and channel number, cast to the
                            // enum types the sender expects.
                            logonInfo = LogOnCgiSender.SendCgi(
                                        LogOnCgiSender.RetryState.DuringRetry,
                                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                        (CompressType)_equipment.EncoderChDictionary[_encoderChKey].ImageFormat,
                                        (ResolutionType)_equipment.EncoderChDictionary[_encoderChKey].JpegResolution,
                                        (StreamType)_equipment.EncoderChDictionary[_encoderChKey].StreamType,
                                        _equipment.EncoderChDictionary[_encoderChKey].ChNumber,
                                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.AudioSetting,
                                        _equipment.Ssl, _equipment.Authentication);
                        }
                        else
                        {
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ★ホスト名変換失敗");

                            logonInfo.Result = LogOnResult.Timeout;
                        }

                        // 結果がnullではない場合
                        if (null != logonInfo)
                        {
                            // The stop, health and UID checks are repeated after the send because
                            // the request can take long enough for any of them to change. An
                            // attempt ended by one of them is dropped without an event.
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logonInfo.Result.ToString());
                        }
                        else
                        {
                            // A null answer from the sender also becomes a timeout result, so the
                            // switch below always has a result to act on.
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=エラー");
                            logonInfo = new LogOnInfo();
                            logonInfo.Result = LogOnResult.Timeout;
                        }

                        // 停止要求があった場合
                        if (_threadStopFlag)
                        {
                            // スレッド終了処理を実施する
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // ヘルスチェック結果がNG
                        if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                        {
                            // ヘルスチェック結果がNGの為、リトライログインしない
                            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        // UIDが取得済み
                        if (false == string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid)) 
                        {
                            if (Int32.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                            {
                                // UIDが取得済みの為、リトライログインしない
                                APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                                break;
                            }
                        }

                        // 通信ステータス監視部に通知する
                        switch (logonInfo.Result)
                        {
                            // 正常
                            case LogOnResult.Ok:
                                // ログオンオブジェクトを更新する
                                _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logonInfo;
                                // A success always replaces the channel's LogOnInfo and raises
                                // LogOnNormal, whatever the previous result was.
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnNormal, logonInfo.Result, _equipment.EncoderChDictionary[_encoderChKey]);
                                break;

                            // エラー
                            default:
                                // 前回送信結果と今回送信結果が不一致
                                if (logonInfo.Result != _logonResult)
                                {
                                    APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ★前回と違う");

                                    // ログオンオブジェクトを更新する 
                                    _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logonInfo;
                                    // A failure is stored and reported only when it differs from
                                    // the last stored result. The first comparison is against the
                                    // result given to Start, so a retry failing the same way as
                                    // the original log-on raises no event. Example: Start with
                                    // Timeout, then Timeout, Timeout, then another failure value;
                                    // only the last fires LogOnError.
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnError, logonInfo.Result, _equipment.EncoderChDictionary[_encoderChKey]);
                                }
                                else
                                {
                                    APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ★前回と同じ");
                                }
                                break;
                        }

                        // ログオン結果を保存
                        _logonResult = logonInfo.Result;

                        // ログオン結果が成功ならばリトライスレッドを抜ける
                        if (_logonResult == LogOnResult.Ok)
                        {
                            // Success ends the thread. _retryThread stays set but IsAlive turns
                            // false, so a later Start creates a new thread.
                            break;
                        }
                    }

                    // キャンセル通知確認用のスリープ時間
                    System.Threading.Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    // The exception is logged and handed to ExceptionManager; if that call
                    // returns, the loop goes on with the next pass.
                    APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
                    ExceptionManager.Instance.ThrowException(ex);
                }

            }

            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
        }

        #endregion 内部メソッド

        #region Disposeメソッド

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            // Dispose ends the thread with Thread.Abort instead of the stop flag used by
            // StopLogOnRetry, and does not wait for it.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected and virtual so a derived class can extend cleanup; with disposing false
        /// nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_retryThread != null)
                {
                    _retryThread.Abort();
                    _retryThread = null;
                }
            }
        }

        #endregion Disposeメソッド
    }
}
