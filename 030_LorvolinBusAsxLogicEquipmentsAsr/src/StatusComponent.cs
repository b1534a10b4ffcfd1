/*
 * Runs one background worker per equipment that polls a recorder through CheckEvAPI and
 * coordinates with other users of the same shared-memory login area. StartStatusCgi stores the
 * logon result and an optional mutex, then starts SendStatusThread. Each cycle takes the mutex,
 * checks this equipment's wait flag, sets it to WAIT, reads the UID from shared memory and
 * releases the mutex before any network work. With a positive UID the worker refreshes the Data
 * snapshot; without one it retries the login. StopStatusCgi sets the stop flag, joins the thread
 * and resets every field through Initialize.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using ASM970.Lib.EvApi;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Timing comes from _lastSendTime, which both the status path and the retry path set after
    /// their network call. A status query runs once more than 1000 ms have passed. A retry login
    /// runs once more than _retryInterval has passed. _retryInterval is _firstRetryInterval just
    /// after a failed status query and RETRY_INTERVAL (10000 ms) after every retry attempt.
    /// </summary>
    public class StatusComponent : IDisposable
    {
        #region *** 定数 ***

        /// <summary>
        /// Mutex取得待ちスリープ間隔
        /// </summary>
        const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// ステータス取得Cgi送信間隔
        /// </summary>
        const int STATUS_INTERVAL = 1000; // ms単位

        /// <summary>
        /// リトライログイン時の間隔
        /// </summary>
        const int RETRY_INTERVAL = 10000;

        /// <summary>
        /// R_INTERVALの初回値[最小値]
        /// </summary>
        const int FIRST_RETRY_INTERVAL_MIN = 0;
        /// <summary>
        /// R_INTERVALの初回値[最大値]
        /// </summary>
        const int FIRST_RETRY_INTERVAL_MAX  = 10000;
        /// <summary>
        /// R_INTERVALの初回値[初期値]
        /// </summary>
        const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;

        /// <summary>
        /// 機器IDプロック処理した状態のフォグ：処理していない
        /// </summary>
        const int EQUIPMENT_ID_NO_PROC = 0x00;

        /// <summary>
        /// 機器IDプロック処理した状態のフォグ：処理済みWAIT中
        /// </summary>
        const int EQUIPMENT_ID_WAIT_PROC = 0x01;

        #endregion

        #region *** フィールド・プロパティ ***

        /// <summary>
        /// 機器インスタンス
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// (スレッド)ステータス取得CGI送信用スレッド
        /// </summary>
        private Thread _sendStatusThread = null;
        /// <summary>
        /// (スレッド停止フラグ)ステータス取得CGI送信用スレッド停止フラグ(true:スレッド停止する)
        /// </summary>
        private bool _threadStopFlag = false;

        /// <summary>
        /// スレッドが起動中か判定
        /// </summary>
        public bool IsAlive
        {
            get
            {
                // False both before the first start and after StopStatusCgi or Dispose, because
                // Initialize and Dispose set the thread reference to null.
                return (_sendStatusThread != null && _sendStatusThread.IsAlive);
            }
        }

        /// <summary>
        /// ログオン結果
        /// </summary>
        private LogOnResult _logonResult;

        /// <summary>
        /// ステータス情報を格納しているフィールドへのアクセス
        /// </summary>
        public StatusInfoData Data
        {
            get
            {
                // Returns the snapshot the worker last stored at the end of a status query;
                // Initialize replaces it with an empty StatusInfoData.
                return _statusInfo;
            }
            set
            {
                // A value set here is replaced by the worker's next snapshot. Setting null stops
                // the worker from storing snapshots, since its store step requires the current
                // field to be non-null.
                _statusInfo = value;
            }
        }

        /// <summary>
        /// ステータス取得情報
        /// </summary>
        private StatusInfoData _statusInfo = null;

        /// <summary>
        /// 残りリトライ時間(リトライログオンを何秒後に実行するか)
        /// </summary>
        private int _retryInterval;

        /// <summary>
        /// 初回のリトライログインインターバル
        /// </summary>
        private int _firstRetryInterval = 0;

        /// <summary>
        /// 最終送信時間(送信した時間を保持する)
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリ名
        /// </summary>
        private SharedMemoryName _shareMemName;

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリのエリア番号
        /// </summary>
        private int _areaNo;

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリ操作排他用Mutex
        /// </summary>
        private Mutex _memMutex;

        #endregion

        #region *** public関数 ***

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">Equipment</param>
        public StatusComponent(IEquipment equipment)
        {
            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StatusComponent() Start");

            // 引数から機器を取得。機器からこのクラスを使用する機器特有の設定情報を取得する。
            _equipment = (Asr500Component)equipment;

            // クラスメンバーやStatusInfoDataの初期化
            Initialize();

            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StatusComponent() End");
        }

        /// <summary>
        /// ステータス取得情報を送るCGI送信スレッドを起動する
        /// </summary>
        /// <param name="result">実行結果</param>
        /// <param name="shareMemName">UID管理の為の共有メモリ識別子名を取得する</param>
        /// <param name="areaNo">共有メモリのエリアNo</param>
        /// <param name="memMutex">共有メモリのエリアNoのアクセス排他Mutex</param>
        public void StartStatusCgi(LogOnResult result, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StartStatusCgi() Start");

            // メンバ変数に保存
            _shareMemName = shareMemName;
            _areaNo = areaNo;
            // The worker acquires and releases this mutex around every shared-memory access; this
            // class never disposes it.
            _memMutex = memMutex;

            // スレッド停止フラグをクリアする
            _threadStopFlag = false;

            // ログオン結果を設定
            _logonResult = result;

            // スレッド起動条件を満たしているか
            if ((_sendStatusThread == null) || !_sendStatusThread.IsAlive)
            {
                // 新たなCGI送信用スレッドで動作開始
                _sendStatusThread = new Thread(SendStatusThread);
                // A background thread does not keep the process running, so application exit does
                // not wait for this loop.
                _sendStatusThread.IsBackground = true;
                // Started only when no live thread exists. If one is still running, it reads the
                // new logon result and mutex from the fields on its next cycle.
                _sendStatusThread.Start();
            }

            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StartStatusCgi() End");
        }

        /// <summary>
        /// ステータス取得情報を送るCGI送信スレッドを起動する
        /// </summary>
        /// <param name="result">実行結果</param>
        public void StartStatusCgi(LogOnResult result)
        {
            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StartStatusCgi() Start");

            // UID保存用共有メモリ識別子は使用しない
            _memMutex = null;

            // スレッド停止フラグをクリアする
            _threadStopFlag = false;

            // ログオン結果を設定
            _logonResult = result;

            // スレッド起動条件を満たしているか
            if ((_sendStatusThread == null) || !_sendStatusThread.IsAlive)
            {
                // 新たなCGI送信用スレッドで動作開始
                _sendStatusThread = new Thread(SendStatusThread);
                // This overload clears _memMutex but leaves _shareMemName and _areaNo unchanged,
                // so the worker keeps the name stored before, which is SharedMemoryName.None after
                // Initialize.
                _sendStatusThread.IsBackground = true;
                _sendStatusThread.Start();
            }

            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StartStatusCgi() End");
        }

        /// <summary>
        /// ステータス取得情報を送るCGI送信スレッドを停止する
        /// </summary>
        /// <param name="memMutex">共有メモリのエリアNoのアクセス排他Mutex</param>
        public void StopStatusCgi(Mutex memMutex = null)
        {
            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StopStatusCgi() Start");

            // スレッドの終了要求のフラグをセット
            _threadStopFlag = true;

            // メモリMutexが获得している場合は解放する
            if (null != memMutex)
            {
                // Released before Join because several of the worker's acquisition loops wait for
                // the mutex without checking the stop flag. If the calling thread kept ownership,
                // the worker could not leave such a loop and Join would not return.
                ReleaseMutex(memMutex);
            }

            // スレッドが起動中か？
            if (_sendStatusThread != null && _sendStatusThread.IsAlive)
            {
                // ログ
                APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StopStatusCgi Join Start");
                // スレッドが終了するまで待つ
                _sendStatusThread.Join();
                // メモリ解放
                GC.Collect();
                // ログ
                APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StopStatusCgi Join End");
            }

            // クラスメンバーやStatusInfoDataの初期化
            Initialize();

            // ログ
            APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.StopStatusCgi() End");
        }

        /// <summary>
        /// initialize  処理を行います。
        /// </summary>
        private void Initialize()
        {
            // end2end用機器ログイン情報排他用共有メモリ名
            this._shareMemName = SharedMemoryName.None;

            // end2end用機器ログイン情報排他用共有メモリのエリア番号
            this._areaNo = -1;

            // ステータス情報初期化
            _statusInfo = new StatusInfoData();

            // スレッド停止フラグ初期化
            _threadStopFlag = false;

            // ログオン結果を設定
            _logonResult = LogOnResult.None;

            // (スレッド)ステータス取得CGI送信用スレッドの初期化
            _sendStatusThread = null;

            // 最終送信時間(送信した時間を保持する)
            _lastSendTime = DateTime.MinValue;

            // 残りのリトライ時間は通常設定値にしておく  
            _retryInterval = RETRY_INTERVAL;

            // 初回のリトライログインまでの停止時間を取得
            _firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
            // R_INTERVALの値が範囲外だった場合は初期値を設定
            if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN || FIRST_RETRY_INTERVAL_MAX < _firstRetryInterval)
            {
                // Example: a configured 15000 or -5 becomes 1000, while 0 and 10000 are kept. With
                // 0, the first retry is due as soon as the worker next reaches the retry check.
                _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;
            }
        }

        
        #endregion

        #region *** プライベート関数 ***

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリに「機器情報処理待ち設定処理」要求を行う
        /// </summary>
        /// <param name="state">状況</param>
        private void EquipmentIDProcWaitFlgSetInfoShare(int state)
        {
            // Every caller holds _memMutex around this call; the flag is addressed by the
            // shared-memory name and this equipment's ID.
            try
            {
                // end2end用機器ログイン情報共有メモリエリア番号の機器情報処理待ち設定処理を行う
                SharedMemoryComponent.EquipmentIDProcWaitFlgSetInfoShare(this._shareMemName, this._equipment.EquipmentId, state);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                // The failure is logged and passed to ExceptionManager. Inside SendStatusThread,
                // an exception that escapes from here lands in the general catch, which releases
                // the mutex and reports it again.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリに「機器情報処理中確認処理」要求を行う
        /// </summary>
        /// <returns>機器情報処理中フラグ</returns>
        private int EquipmentIDProcWaitFlgCheckInfoShare()
        {
            // Starts at 0, the NO_PROC value, which is what is returned if the shared-memory call
            // throws and ExceptionManager returns normally.
            int procWaitFlg = 0;
            try
            {
                // end2end用機器ログイン情報共有メモリエリア番号の機器情報処理中確認処理を行う
                procWaitFlg = SharedMemoryComponent.EquipmentIDProcWaitFlgCheckInfoShare(this._shareMemName, this._equipment.EquipmentId);
            }
            catch (Exception ex)
            {
                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.EquipmentIDProcWaitFlgSetInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            // The worker compares this only with WAIT_PROC, so any other value lets the cycle go
            // on.
            return procWaitFlg;
        }

        /// <summary>
        /// 共有メモリのUIDクリア処理を行う。
        /// </summary>
        private void UIDClearInfoShare()
        {
            // 0 is the cleared value. RecorderLogOnCheckWithInfoShare counts only UIDs greater
            // than 0, so after this the worker takes the retry-login path.
            int uid = 0;
            try
            {
                // end2end用機器ログイン情報共有メモリエリア番号の機器情報のUIDをクリアする
                SharedMemoryComponent.EquipmentIDProcPartSet(this._shareMemName, this._equipment.EquipmentId, uid);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// end2end用機器ログイン情報排他用共有メモリ情報からの機器ログイン確認処理を行う
        /// </summary>
        /// <returns>エンドツーエンド情報からUID獲得</returns>
        private bool RecorderLogOnCheckWithInfoShare()
        {
            int uid = 0;
            bool retFlg = false;
            try
            {
                // end2end用機器ログイン情報共有メモリエリア番号から機器IDを検索する
                uid = SharedMemoryComponent.EquipmentIDSearch(this._shareMemName, this._equipment.EquipmentId);

                // Zero or negative means no login is recorded. The equipment's UID is then left
                // unchanged, and the false result sends the worker to the retry branch.
                if (0 < uid)
                {
                    // UIDを保持する
                    this._equipment.UID = uid;

                    retFlg = true;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.RecorderLogOnCheckWithInfoShare() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }

            return retFlg;
        }

        /// <summary>
        /// 指定したMutexを排他制御する
        /// </summary>
        /// <param name="mutex">共有メモリにアクセスするときの、スレッド間排他用のMutex。</param>
        /// <param name="timeout">取得タイムアウト時間(msec)</param>
        /// <returns>true：獲得した　false：タイムアウトもしくは異常終了</returns>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            try
            {
                if (null != mutex)
                {
                    // Every caller passes a timeout of 0, so WaitOne only tests the mutex and
                    // returns at once. The worker loops then sleep SLEEP_INTERVAL (50 ms) between
                    // tries.
                    return mutex.WaitOne(timeout, false);
                }
            }
            catch (AbandonedMutexException ex)
            {
                // An abandoned mutex is logged and reported as acquired, because WaitOne
                // gives ownership to the caller when it throws this.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.TRACE_FUNC_IN, ex.ToString());
                return true;
            }
            // Reached only when the mutex is null, which is reported as not acquired.
            return false;
        }

        /// <summary>
        /// 指定したMutexの排他を解除する
        /// </summary>
        /// <param name="mutex">共有メモリにアクセスするときの、スレッド間排他用のMutex。</param>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (null != mutex)
                {
                    // Mutex.ReleaseMutex throws ApplicationException when the calling thread does
                    // not own the mutex. Only AbandonedMutexException is caught here, so that
                    // exception reaches the caller.
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.ReleaseMutex", APLog.LogLevel.TRACE_FUNC_IN, ex.ToString());
            }
        }

        #region UIDに関する処理

        /// <summary>
        /// 取得したUIDを共有メモリに設定する処理を行う。
        /// </summary>       
        private void UIDSetToShareMem()
        {
            // Writes the equipment's integer UID property into this equipment's entry; the worker
            // calls this while holding _memMutex after a successful retry login.
            try
            {
                // 取得したUIDをEnd2End用共有メモリに設定する
                SharedMemoryComponent.EquipmentIDProcPartSet(this._shareMemName, this._equipment.EquipmentId, this._equipment.UID);
            }
            catch (Exception ex)
            {
                APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.UIDSetToShareMem() ★Exception ex=" + ex.ToString());
                ExceptionManager.Instance.ThrowException(ex);
            }
        }


        #endregion
        /// <summary>
        /// ステータス取得情報を送るCGI送信スレッド
        /// </summary>
        private void SendStatusThread()
        {
            // Kept across cycles; a successful retry login sets it to "1", and it is then copied
            // into the equipment's Uid.
            string uid = null;
            StatusInfoData statusInfo;
            // Reset each cycle. It becomes true after an error event is fired, which stops the
            // end-of-cycle step from clearing the wait flag, so the flag stays at WAIT_PROC.
            bool fireEvent = false;
            TimeSpan ts;

            // ログ
            APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() Start");

            // Left only through break or return: on a stop request, on an NG health check, or on a
            // disposed mutex during exception handling.
            while (true)
            {
                try
                {
                    // スレッドの終了要求がセットされていた場合は処理を終了する
                    if (_threadStopFlag)
                    {
                        APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        // Checked first, so a stop request ends the thread before the mutex is
                        // touched.
                        break;        // スレッドの終了
                    }

                    // ヘルスチェック結果がNGの場合は処理を終了する
                    if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;        // スレッドの終了
                    }

                    // Measured before the possibly long mutex wait. On the first cycle
                    // _lastSendTime is DateTime.MinValue, so ts is huge and the first status query
                    // or retry runs immediately.
                    ts = DateTime.Now - _lastSendTime;

                    fireEvent = false;

                    // 共有メモリに対するMutex獲得
                    while (true)
                    {
                        // Polls with zero timeout. The stop check below lets StopStatusCgi's Join
                        // finish even while another holder keeps the mutex.
                        if (WaitMutex(this._memMutex, 0))
                        {
                            break;
                        }
                        if (_threadStopFlag)
                        {
                            APLog.Print("Nd300", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            return;
                        }
                        Thread.Sleep(SLEEP_INTERVAL);
                    }

                    // 機器情報処理中の確認処理
                    // 機器情報処理中の場合はステータス取得せずに次の処理に行く
                    if (EquipmentIDProcWaitFlgCheckInfoShare() == EQUIPMENT_ID_WAIT_PROC)
                    {
                        // The mutex is released and the cycle restarts after a short sleep.
                        // Continue skips the end-of-cycle step, so the flag is not cleared here.
                        ReleaseMutex(_memMutex);

                        // 機器情報処理中の為、スリープ
                        Thread.Sleep(SLEEP_INTERVAL);
                        // 次の処理に行く
                        continue;
                    }

                    // 機器情報処理待ちフラグをON
                    EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_WAIT_PROC);

                    //end2end用機器ログイン情報排他用共有メモリ情報から機器ログイン状態を確認する
                    bool retFlg = RecorderLogOnCheckWithInfoShare();

                    // Mutexを解放
                    ReleaseMutex(_memMutex);

                    // The wait flag is now WAIT_PROC and the mutex is free, so the network calls
                    // below do not block other mutex users while the flag marks this equipment as
                    // in progress.
                    if (retFlg)
                    {
                        // ステータスを取得してから「STATUS_INTERVAL」msec以上経過している、か？
                        if (ts.TotalMilliseconds > STATUS_INTERVAL)
                        {
                            // ステータス取得開始
                            APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ステータス取得開始");

                            // ステータス情報初期化
                            statusInfo = null;
                            // A fresh object is built for each query, and Data is only pointed at
                            // it after it has been filled.
                            statusInfo = new StatusInfoData();

                            statusInfo.Alarm = 0;
                            statusInfo.AlarmControl = 0;
                            statusInfo.AlarmMsg = 0;
                            statusInfo.AudioCameraChannel.Clear();
                            statusInfo.Busy = 0;
                            statusInfo.Copy = 0;
                            statusInfo.Delete = 0;
                            statusInfo.EmergencyRecord = 0;
                            statusInfo.Err = 0;
                            statusInfo.ImageData = 0;
                            statusInfo.LiveAudioChannel.Clear();
                            statusInfo.LivePlay = 0;
                            statusInfo.PlayMode = 0;
                            statusInfo.PlaySpeed = 0;
                            statusInfo.RecordChannel.Clear();
                            statusInfo.RecordChannelAll = 0;
                            statusInfo.SDPlayMode = 0;
                            statusInfo.SDRecordButton = 0;
                            // Starts as ErrorState; only a successful Open changes it to
                            // SuccessState.
                            statusInfo.StatusResultInfo = StatusResultInfo.ErrorState;

                            // Result of Open, also used after the using block to choose between
                            // success and failure handling; 0 means the connection succeeded.
                            int retval = 0;

                            // CheckEVAPIを呼出す
                            using (CheckEvAPI retAPI = new CheckEvAPI())
                            {
                                // 接続先ホスト名設定
                                retAPI.IPAddr = this._equipment.HostName;
                                // 接続先ポート設定
                                retAPI.Port = (ushort)this._equipment.HttpPort;
                                //  認証ユーザー名設定
                                retAPI.UserName = this._equipment.UserName;
                                // 認証パスワード設定
                                retAPI.Password = SecureStringConverter.Decode(this._equipment.Password);
                                // タイムアウト設定
                                retAPI.HttpTimeout = 5;

                                // 録画機に接続する
                                retval = retAPI.Open();

                                // 録画機の操作が成功した
                                if (retval == 0)
                                {
                                    // CheckEVAPI接続を切断
                                    retAPI.Close();

                                    // Disposed explicitly here and again when the using block
                                    // ends.
                                    retAPI.Dispose();
                                    GC.Collect();

                                    /// statusInfoの結果
                                    if (this._equipment.Status.Data != null)
                                    {
                                        // These five values are not read from the device. They are
                                        // copied from the equipment's current Status.Data when it
                                        // exists; otherwise they keep the cleared values set
                                        // above.
                                        statusInfo.LivePlay = this._equipment.Status.Data.LivePlay;
                                        statusInfo.PlayMode = this._equipment.Status.Data.PlayMode;
                                        statusInfo.PlaySpeed = this._equipment.Status.Data.PlaySpeed;
                                        statusInfo.AudioCameraChannel = this._equipment.Status.Data.AudioCameraChannel;
                                        statusInfo.LiveAudioChannel = this._equipment.Status.Data.LiveAudioChannel;
                                    }

                                    statusInfo.StatusResultInfo = StatusResultInfo.SuccessState;
                                }
                                // 録画機の操作が失敗した
                                else
                                {
                                    // カメラの音声の視聴、収音許可をOFFにする
                                    for (int i = 0; i < this._equipment.MaxCameraCount; i++)
                                    {
                                        // Example: with MaxCameraCount 4, both collections get
                                        // keys 0 to 3, each with value 0, after being cleared
                                        // above.
                                        statusInfo.AudioCameraChannel.Add(i, 0);
                                        statusInfo.LiveAudioChannel.Add(i, 0);
                                    }

                                    retAPI.Dispose();
                                    GC.Collect();
                                }
                            }

                            // 最終送信時間を更新する
                            _lastSendTime = DateTime.Now;

                            // 停止要求がセットされていた場合は処理を終了する
                            if (_threadStopFlag)
                            {
                                // Stop request seen after the network call. The flag is cleared
                                // under the mutex before leaving, so the entry is not left at
                                // WAIT_PROC.
                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 機器情報処理待ちフラグをOFF
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);
                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                break;      // スレッドの終了
                            }

                            // ヘルスチェック結果がNGの場合は処理を終了する
                            if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
                            {
                                // Same exit as the stop path, for an NG health check detected
                                // after the network call.
                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 機器情報処理待ちフラグをOFF
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);

                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                break;        // スレッドの終了
                            }

                            // 0 only when Open succeeded; any other value takes the failure
                            // handling below.
                            if (retval == 0)
                            {
                                // ステータス情報取得結果が成功だった
                                if (statusInfo.StatusResultInfo == StatusResultInfo.SuccessState)
                                {
                                    // ログ
                                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ステータス取得OK");
                                }
                                // ステータス情報取得結果が機器との通信エラーだった
                                else
                                {
                                    // ステータス情報取得結果が機器との通信エラー
                                    // 抽出したステータス情報が失敗なのでログ出力
                                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ステータス取得NG");

                                    // UIDをクリアする
                                    this._equipment.Uid = string.Empty;

                                    // Same handling as for a failed Open: both the equipment's Uid
                                    // and the shared-memory UID are cleared.
                                    while (true)
                                    {
                                        if (WaitMutex(this._memMutex, 0))
                                        {
                                            break;
                                        }
                                        Thread.Sleep(SLEEP_INTERVAL);
                                    }
                                    // 共有メモリのUIDをクリアする
                                    this.UIDClearInfoShare();
                                    ReleaseMutex(_memMutex);

                                    // 「エラー要因:機器情報取得失敗」で通知を発火
                                    _logonResult = LogOnResult.EquipmentLogInfoResultErr;
                                    // 機器通信障害イベント通知
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetMasterStateInfRetryLogAbnormal, LogOnResult.EquipmentLogInfoResultErr);

                                    // ステータス取得中にエラーが発生した
                                    fireEvent = true;
                                    // リトライログイン時間設定
                                    _retryInterval = _firstRetryInterval;
                                }
                            }
                            else
                            {
                                // 抽出したステータス情報が失敗なのでログ出力
                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ステータス取得NG");

                                // UIDをクリアする
                                this._equipment.Uid = string.Empty;

                                // The login is dropped in both places: the equipment's Uid string
                                // and the shared-memory UID, which is set to 0. The next cycle
                                // that reads the area therefore takes the retry path.
                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 共有メモリのUIDをクリアする
                                this.UIDClearInfoShare();
                                ReleaseMutex(_memMutex);

                                // _logonResult becomes EquipmentLogInfoResultErr, so a later retry
                                // failing with the same code fires no second event. _retryInterval
                                // is shortened to _firstRetryInterval for the first retry.
                                _logonResult = LogOnResult.EquipmentLogInfoResultErr;
                                // 機器通信障害イベント通知
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetMasterStateInfRetryLogAbnormal, LogOnResult.EquipmentLogInfoResultErr);

                                // ステータス取得中にエラーが発生した
                                fireEvent = true;
                                // リトライログイン時間設定
                                _retryInterval = _firstRetryInterval;
                            }
                                                       
                            // ステータスを保存
                            if (this._statusInfo != null && statusInfo != null)
                            {
                                // プロパティへのアクセスを排他する
                                lock (this._statusInfo)
                                {
                                    // The lock is taken on the object being replaced, and then the
                                    // field is pointed at the new snapshot. Readers of Data see
                                    // either the old object or the new one as a whole.
                                    this._statusInfo = statusInfo;
                                }
                            }                            
                        }
                    }
                    // 機器とログインしていない
                    else
                    {
                        // リトライ間隔を経過した場合はリトライログインを行う
                        if (ts.TotalMilliseconds > _retryInterval)
                        {

                            // ログ
                            APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() リトライログイン開始");

                            // リトライログイン時間設定
                            _retryInterval = RETRY_INTERVAL;
                            // 今回のリトライログオン結果
                            LogOnResult retryLogonResult;
                            // ホスト名をIPに変換
                            bool convertResult = _equipment.ConvertHostNameToIpAddress();
                            // A failed host name conversion counts as EquipmentLogInfoResultErr
                            // without contacting the device.
                            if (false == convertResult)
                            {
                                // ログ
                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ★ホスト名変換失敗");
                                // 失敗した場合、ログオン結果
                                retryLogonResult = LogOnResult.EquipmentLogInfoResultErr;
                            }
                            // CheckEVAPIを呼出す
                            else
                            {
                                // Login is checked only by opening and closing a CheckEvAPI
                                // connection with HttpTimeout 5.
                                using (CheckEvAPI loginRetryRetAPI = new CheckEvAPI())
                                {
                                    // 接続先ホスト名設定
                                    loginRetryRetAPI.IPAddr = this._equipment.HostName;
                                    // 接続先ポート設定
                                    loginRetryRetAPI.Port = (ushort)this._equipment.HttpPort;
                                    //  認証ユーザー名設定
                                    loginRetryRetAPI.UserName = this._equipment.UserName;
                                    // 認証パスワード設定
                                    loginRetryRetAPI.Password = SecureStringConverter.Decode(this._equipment.Password);
                                    // タイムアウト設定
                                    loginRetryRetAPI.HttpTimeout = 5;

                                    // 録画機に接続する
                                    var retval = loginRetryRetAPI.Open();
                                    // 録画機の操作が成功した
                                    if (retval == 0)
                                    {
                                        // CheckEVAPI接続を切断
                                        loginRetryRetAPI.Close();

                                        loginRetryRetAPI.Dispose();

                                        // Success is judged only by Open returning 0; the fixed
                                        // string "1" then becomes the equipment's Uid.
                                        uid = "1";

                                        // ログオン成功
                                        retryLogonResult = LogOnResult.Normal;
                                    }
                                    // 録画機の操作が失敗した
                                    else
                                    {
                                        // Any nonzero Open result maps to AbnormalLogOn.
                                        loginRetryRetAPI.Dispose();

                                        // ログオン失敗
                                        retryLogonResult = LogOnResult.AbnormalLogOn;
                                    }
                                }
                            }

                            // 最終送信時間を更新する
                            _lastSendTime = DateTime.Now;

                            // スレッドの終了要求がセットされていた場合は処理を終了する
                            if (_threadStopFlag)
                            {
                                // Same stop exit as in the status path, reached after the retry's
                                // network call.
                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 機器情報処理待ちフラグをOFF
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);

                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                break;      // スレッドの終了
                            }

                            // ヘルスチェック結果がNGの場合は処理を終了する
                            if (this._equipment.HealthCheckResult == HealthCheckStatus.NG)
                            {
                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 機器情報処理待ちフラグをOFF
                                EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                                ReleaseMutex(_memMutex);

                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                                break;        // スレッドの終了
                            }

                            // ★ログオン成功だった場合のみ
                            if (retryLogonResult == LogOnResult.Normal || retryLogonResult == LogOnResult.Other)
                            {
                                // A recovery event fires on each successful retry. Then Uid and
                                // the shared-memory UID are updated, the latter under the mutex.
                                APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() リトライログインOK");

                                // 機器通信障害イベント通知
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetMasterRetryLogRecovery, retryLogonResult);
                                // UIDを保持する
                                this._equipment.Uid = uid;

                                while (true)
                                {
                                    if (WaitMutex(this._memMutex, 0))
                                    {
                                        break;
                                    }
                                    Thread.Sleep(SLEEP_INTERVAL);
                                }
                                // 取得したUIDを共有メモリに設定する
                                this.UIDSetToShareMem();
                                ReleaseMutex(_memMutex);

                            }
                            // 上記以外はログオン失敗
                            else
                            {
                                // ログオン結果が前回と違った
                                if (retryLogonResult != _logonResult)
                                {
                                    // Failure events are deduplicated against _logonResult.
                                    // Example: two retries in a row ending in AbnormalLogOn fire
                                    // one event. A failure with EquipmentLogInfoResultErr right
                                    // after a failed status query fires none, since that query
                                    // already stored the same code.
                                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + retryLogonResult);

                                    // 機器通信障害イベント通知
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetMasterStateInfRetryLogAbnormal, retryLogonResult);

                                    // Only an event fired here keeps the wait flag at WAIT_PROC; a
                                    // repeated failure lets the flag be cleared at the end of the
                                    // cycle.
                                    fireEvent = true;
                                }
                                // ログオン結果が前回と同じだった
                                else
                                {
                                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + retryLogonResult);
                                }
                            }
                            // 今回のログオン結果を保存する
                            _logonResult = retryLogonResult;
                        }
                    }

                    // イベントを発火していない場合は機器情報処理待ちフラグをOFFにする
                    if (fireEvent == false)
                    {
                        // Runs in every cycle that reaches here without firing an event, including
                        // cycles where no interval had passed and nothing was sent, and returns
                        // the flag to NO_PROC.
                        while (true)
                        {
                            if (WaitMutex(this._memMutex, 0))
                            {
                                break;
                            }
                            Thread.Sleep(SLEEP_INTERVAL);
                        }
                        EquipmentIDProcWaitFlgSetInfoShare(EQUIPMENT_ID_NO_PROC);
                        ReleaseMutex(_memMutex);
                    }

                    // スレッド負荷軽減用
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (ObjectDisposedException)
                {
                    // Logged, and the loop goes on with the next cycle.
                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "ObjectDisposedException：インスタンスは既に破棄されています。");
                }
                catch (Exception ex)
                {
                    // Releases the mutex in case this thread held it when the exception was
                    // thrown, then reports the exception through ExceptionManager.
                    APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // Mutexを解放する
                    try
                    {
                        // Throws if this thread does not hold the mutex at that point; that
                        // case is logged below.
                        ReleaseMutex(_memMutex);
                    }
                    catch (ApplicationException releaseEx)
                    {
                        APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() ★Exception ex=" + releaseEx.ToString());
                    }
                    catch (ObjectDisposedException)
                    {
                        APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "ObjectDisposedException：インスタンスは既に破棄されています。");
                        // A disposed mutex ends the thread at once.
                        return;
                    }
                    // 例外を通知する
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }
            // Reached only through a break; the return paths skip this log line.
            APLog.Print("ASR500", APLog.LogLevel.TRACE_FUNC_IN, "StatusComponent.SendStatusThread() End");
        }

        #endregion


        #region IDisposable メンバ

        /// <summary>
        /// Dispose  処理を行う。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose  処理を行う。
        /// </summary>
        /// <param name="disposing">trueならリソースを解放する</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _sendStatusThread != null)
            {
                // Unlike StopStatusCgi, this neither sets the stop flag nor waits for the thread,
                // and the worker does not set the wait flag back to NO_PROC on this path.
                _sendStatusThread.Abort();
                _sendStatusThread = null;
            }
        }

        #endregion
    }
}
