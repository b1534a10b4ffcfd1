/*
 * Runs the background loop that schedules HDD SMART and recording-period fetches for the target
 * equipment and keeps a pool of collector workers filled. The constructor starts one task. That
 * task loads system settings and the equipment list, applies the secure CGI settings and derives
 * the edition from the licence. It then either enters the loop or stops the host service when
 * fetching does not apply. Each pass drops finished workers; when a fetch is due it builds one
 * Data entry per device, records the entries returned by DataQueue as failures and refills the
 * pool. ThreadCancel must run before Dispose so that a running task has ended first.
 */
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.ServiceProcess;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// HDD SMART情報取得管理クラス
    /// </summary>
    public class HDDSMARTInfoManagerThread : IDisposable
    {
        #region 定数

        /// <summary>
        /// HDDSMART情報取得最小スレッド数
        /// </summary>
        private const int MIN_THREAD_COUNT = 1;

        /// <summary>
        /// HDDSMART情報取得最大スレッド数
        /// </summary>
        private const int MAX_THREAD_COUNT = 10;

        /// <summary>
        /// HDDSMART情報取得初期スレッド数
        /// </summary>
        private const int DEFAULT_THREAD_COUNT = 1;

        /// <summary>
        /// HDDSMART情報取得最小間隔(分)
        /// </summary>
        private const int MIN_HDD_SMART_INFO_INTERVAL = 1;

        /// <summary>
        /// HDDSMART情報取得最大間隔(分)
        /// </summary>
        private const int MAX_HDD_SMART_INFO_INTERVAL = 120;

        /// <summary>
        /// HDDSMART情報取得初期間隔(分)
        /// </summary>
        private const int DEFAULT_HDD_SMART_INFO_INTERVAL = 120;

        /// <summary>
        /// 録画期間情報取得最小間隔(時)
        /// </summary>
        private const int MIN_RECORDING_INFO_INTERVAL = 1;
        /// <summary>
        /// 録画期間情報取得最大間隔(時)
        /// </summary>
        private const int MAX_RECORDING_INFO_INTERVAL = 24;
        /// <summary>
        /// 録画期間情報取得初期間隔(時)
        /// </summary>
        private const int DEFAULT_RECORDING_INFO_INTERVAL = 12;

        /// <summary>
        /// リトライ設定最小回数
        /// </summary>
        private const int MIN_RETRY_COUNT = 0;

        /// <summary>
        /// リトライ設定最大回数
        /// </summary>
        private const int MAX_RETRY_COUNT = 60;

        /// <summary>
        /// リトライ設定初期回数
        /// </summary>
        private const int DEFAULT_RETRY_COUNT = 3;

        #endregion 定数

        #region メンバ変数

        /// <summary>
        /// 親スレッド格納
        /// </summary>
        private ServiceBase _parent = null;

        /// <summary>
        /// システム設定データ格納
        /// </summary>
        private SystemSettingModel _systemSettingModel = null;
        /// <summary>
        /// 情報取得対象機器リスト
        /// </summary>
        private List<EquipmentModel> _hddSmartInfoEqList = null;
        /// <summary>
        /// HDDSMART情報取得管理スレッド格納
        /// </summary>
        private Task _hddSMARTInfoManagerThread = null;
        /// <summary>
        /// HDDSMART情報取得管理スレッドキャンセルトークン
        /// </summary>
        private CancellationTokenSource _hddSMARTInfoManagerThreadCancelToken = null;

        /// <summary>
        /// HDDSMART情報取得スレッドリスト
        /// </summary>
        private List<HDDSMARTInfoCollectThread> _hddSMARTInfoCollectThreadList = null;

        /// <summary>
        /// ログ出力アクセス制御
        /// </summary>
        private object _lockObjectForAddLog = new object();

        /// <summary>
        /// Dispose実施フラグ
        /// </summary>
        private bool disposedValue = false;

        #endregion メンバ変数

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="service"></param>
        public HDDSMARTInfoManagerThread(ServiceBase service)
        {
            // Kept so StopService can stop the hosting service when fetching does not apply or the
            // loop fails.
            this._parent = service;

            // The same token source gates the task start and is polled by the loop; ThreadCancel
            // cancels it and Dispose disposes it.
            _hddSMARTInfoManagerThreadCancelToken = new CancellationTokenSource();
            // The task is created unstarted and the lambda reads the field's token; because the
            // token is also passed as the second argument, a token cancelled before start leaves
            // the task Canceled without running it.
            _hddSMARTInfoManagerThread = new Task(() => HddSMARTInfoManagerThreadFunc(_hddSMARTInfoManagerThreadCancelToken.Token), _hddSMARTInfoManagerThreadCancelToken.Token);
            // Starting here means the loop begins as soon as the object is built, so OnStart does
            // not wait for settings or equipment loading.
            _hddSMARTInfoManagerThread.Start();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        public void ThreadCancel()
        {
            // The field is null only after Dispose, so a call after Dispose does nothing.
            if (_hddSMARTInfoManagerThreadCancelToken != null)
            {
                try
                {
                    // Only a task in Running status is cancelled and waited for; a task that has
                    // already finished, such as one that found the stop conditions met, is left
                    // alone.
                    if (_hddSMARTInfoManagerThread != null && (_hddSMARTInfoManagerThread.Status == TaskStatus.Running))
                    {
                        _hddSMARTInfoManagerThreadCancelToken.Cancel();
                        // On cancellation the loop throws OperationCanceledException for this
                        // token, so the task ends Canceled and Wait throws an AggregateException,
                        // which the branch below logs at INF level.
                        _hddSMARTInfoManagerThread.Wait();
                    }
                }
                // 念のためにキャッチ
                catch (OperationCanceledException ex)
                {
                    APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.ERR, ex.Message);
                }
                catch (AggregateException e)
                {
                    // 任意の非同期処理中に例外が発生した場合、AggregateExceptionでここまで伝わってくる。
                    foreach (var innerMostException in e.InnerExceptions)
                    {
                        APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.INF, e.Message);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("HDDSMARTInfoService.OnStop()", APLog.LogLevel.ERR, ex.Message);
                }
            }
        }


        /// <summary>
        /// HDD SMART情報取得管理スレッド処理
        /// </summary>
        private void HddSMARTInfoManagerThreadFunc(CancellationToken token)
        {
            // Any exception other than cancellation is logged and ends the service, so a failure
            // while loading settings or equipment does not leave the service running without a
            // loop.
            try
            {
                APLog.Print("HDDSMARTInfoManagerThread.HddSMARTInfoManagerThreadFunc()", APLog.LogLevel.INF, "管理スレッド処理 Start");

                // システム設定情報取得
                using (SystemSetting systemSetting = new SystemSetting())
                {
                    // Filled first because the secure settings, the HDDGetInfo check and every
                    // collector worker read this model.
                    systemSetting.GetSystemSetting(ref _systemSettingModel);
                }

                // 対象機器リスト取得(EquipmentCollectorクラスで取得)
                EquipmentCollector equipmentCollector = new EquipmentCollector();
                // Fetched once here and reused for every round of this task.
                _hddSmartInfoEqList = equipmentCollector.GetHDDSmartTargetEquipment();
                // 中国語以外の場合はセキュア設定を行う
                string lang = RegistryFolder.Instance.GetKey("ASM300_Setting").GetStringValue("LanguageDefault");
                // Secure CGI settings are applied for every default language except zh-CN.
                if (lang != "zh-CN") // 中国語スキップ
                {
                    CgiSender.SetSecureSettingInfo(_systemSettingModel.SecureCertificateConfirmation, _systemSettingModel.SecureExpirationDateConfirmation, _systemSettingModel.SecureFqdnConfirmation, _systemSettingModel.SecureIpExclusionConfirmation);
                    APLog.Print("HDDSMARTInfoManagerThread.HddSMARTInfoManagerThreadFunc()", APLog.LogLevel.INF, "セキュア情報を設定");
                }

                //ライセンスキーの情報からエディション種別を取得
                LicenceKeyManage.Instance.GetRegistry(false);
                RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
                // Category 4 maps to VPM and 5 to VPMPLUS; any other category leaves
                // ConstantManager.Edition as it was.
                if (registKeyInfoMain.Category == 4)
                {
                    ConstantManager.Edition = ConstantManager.EditionType.VPM;
                }
                else if (registKeyInfoMain.Category == 5)
                {
                    ConstantManager.Edition = ConstantManager.EditionType.VPMPLUS;
                }

                //停止要求条件
                //①エディションがVPM、VPM_SF、VPMPLUS
                //②HSモード
                //③対象機器が存在しない
                //④HDD情報取得機能が無効
                if (ConstantManager.Edition != ConstantManager.EditionType.VPM && ConstantManager.Edition != ConstantManager.EditionType.VPM_SF &&
                    ConstantManager.Edition != ConstantManager.EditionType.VPMPLUS &&
                    ConstantManager.Instance.GetAsInt("HSMode") != 1 &&
                    _hddSmartInfoEqList.Count != 0 &&
                    _systemSettingModel.HDDGetInfo != 0)
                {
                    // HDDSMART情報取得管理スレッド処理実施(非同期タスクで起動)
                    _hddSMARTInfoCollectThreadList = new List<HDDSMARTInfoCollectThread>();

                    #region XMLファイル
                    // XMLファイルからHDD SMART情報取得スレッド数取得
                    int hddSmartInfoThreadCount = HDDSmartInfoXmlManager.Instance.GetValueFromElementKey("GetHDDSmartInfoThreadCount", MIN_THREAD_COUNT, MAX_THREAD_COUNT, DEFAULT_THREAD_COUNT);

                    // XMLファイルからHDD SMART情報取得間隔取得
                    int hddSmartInfoInterval = HDDSmartInfoXmlManager.Instance.GetValueFromElementKey("HDDSmartInfoAcquisitionInterval", MIN_HDD_SMART_INFO_INTERVAL, MAX_HDD_SMART_INFO_INTERVAL, DEFAULT_HDD_SMART_INFO_INTERVAL);

                    // XMLファイルから録画期間情報取得間隔取得
                    int recInfoInterval = HDDSmartInfoXmlManager.Instance.GetValueFromElementKey("RecordingInfoAcquisitionInterval", MIN_RECORDING_INFO_INTERVAL, MAX_RECORDING_INFO_INTERVAL, DEFAULT_RECORDING_INFO_INTERVAL);

                    //XMLファイルからリトライ回数取得
                    int retryCount = HDDSmartInfoXmlManager.Instance.GetValueFromElementKey("RetryCount", MIN_RETRY_COUNT, MAX_RETRY_COUNT, DEFAULT_RETRY_COUNT);
                    #endregion

                    // Both due times start at now, so the first pass always finds both due and
                    // fetches with type Both.
                    DateTime nextInfoGetDateHdd = DateTime.Now;
                    DateTime nextInfoGetDateRec = DateTime.Now;

                    // The loop is left only through the cancellation exception or another
                    // exception.
                    while (true)
                    {
                        #region キャンセル
                        if (token.IsCancellationRequested == true)
                        {
                            APLog.Print("HDDSMARTInfoManagerThread.HddSMARTInfoManagerThreadFunc()", APLog.LogLevel.INF, "HDDSMARTInfo情報取得管理スレッドキャンセル");
                            // Throwing lets the task end Canceled; the catch below rethrows it, so
                            // it never reaches the generic handler that stops the service.
                            token.ThrowIfCancellationRequested();
                            break;
                        }
                        #endregion キャンセル

                        // スレッド管理リストから情報取得処理(スレッド)終了済の物を除去、GC予約
                        for (int threadIndex = _hddSMARTInfoCollectThreadList.Count - 1; threadIndex >= 0; threadIndex--)
                        {
                            // The list is walked backwards so RemoveAt does not shift entries that
                            // are still to be visited.
                            if (_hddSMARTInfoCollectThreadList[threadIndex].CheckTaskComplete())
                            {
                                // A finished worker is disposed and removed, which frees a slot
                                // that the refill below fills on the next due round.
                                _hddSMARTInfoCollectThreadList[threadIndex].Dispose();
                                _hddSMARTInfoCollectThreadList[threadIndex] = null;
                                _hddSMARTInfoCollectThreadList.RemoveAt(threadIndex);
                            }
                        }

                        //前回時間の取得
                        DateTime getTime = DateTime.Now;

                        //情報取得時間アップデート
                        if (nextInfoGetDateHdd <= getTime || nextInfoGetDateRec <= getTime)
                        {
                            Data.GetInfoType infoType;

                            // Example with a 120-minute HDD interval and a 12-hour recording
                            // interval started at 10:00: 10:00 gives Both, 12:00 to 20:00 give
                            // HDDSmart, and 22:00 gives Both again because both due times have
                            // reached 22:00.
                            if (nextInfoGetDateHdd <= getTime && nextInfoGetDateRec <= getTime)
                            {
                                infoType = Data.GetInfoType.Both;
                            }
                            else if (nextInfoGetDateHdd <= getTime)
                            {
                                infoType = Data.GetInfoType.HDDSmart;
                            }
                            else
                            {
                                infoType = Data.GetInfoType.RecodingInfo;
                            }

                            DateTime infoGetDate;

                            // For Both the HDD due time becomes the fetch time; the recording due
                            // time is used only when the recording fetch alone is due.
                            switch (infoType)
                            {
                                case Data.GetInfoType.Both:
                                    infoGetDate = nextInfoGetDateHdd;
                                    break;
                                case Data.GetInfoType.HDDSmart:
                                    infoGetDate = nextInfoGetDateHdd;
                                    break;
                                default:
                                    infoGetDate = nextInfoGetDateRec;
                                    break;
                            }

                            List<Data> informationAcquisitionDataList = null;

                            // One entry per target device, all stamped with the scheduled due time
                            // rather than the current time.
                            informationAcquisitionDataList = GetInformationAcquisitionDataList(_hddSmartInfoEqList, infoGetDate, infoType);

                            // 保留リストとmodelListとの整合
                            List<Data> modelStandby = DataQueue.AllQueueAfterDequeue(informationAcquisitionDataList);
                            // Whatever list DataQueue returns is written to the database with the
                            // EQUIPMENT_MODELTYPE result.
                            RegisterErrorData(modelStandby, HDDSmartResult.EQUIPMENT_MODELTYPE);

                            // スレッド管理リストから情報取得処理(スレッド)が設定スレッド数に足りない場合、スレッド追加
                            while (_hddSMARTInfoCollectThreadList.Count != hddSmartInfoThreadCount)
                            {
                                // The pool is refilled up to the configured thread count only on
                                // due rounds; finished workers were removed above, so the count
                                // never exceeds the target here. Each worker gets the manager's
                                // token, the shared settings, the retry count from XML and a
                                // shared lock for log output.
                                HDDSMARTInfoCollectThread collectThread = new HDDSMARTInfoCollectThread(token, _systemSettingModel, retryCount, _lockObjectForAddLog);
                                _hddSMARTInfoCollectThreadList.Add(collectThread);
                            }

                            if (infoType == Data.GetInfoType.Both || infoType == Data.GetInfoType.HDDSmart)
                            {
                                // Due times advance from the previous due time, not from now, so
                                // the schedule does not drift. After a stall the loop runs one
                                // catch-up round per pass: due at 10:00 with 120 minutes but
                                // reached at 15:00 gives rounds for 10:00, 12:00 and 14:00, with
                                // the next due time 16:00.
                                nextInfoGetDateHdd = nextInfoGetDateHdd.AddMinutes(hddSmartInfoInterval);
                            }
                            if (infoType == Data.GetInfoType.Both || infoType == Data.GetInfoType.RecodingInfo)
                            {
                                // The recording due time advances the same way, in hours.
                                nextInfoGetDateRec = nextInfoGetDateRec.AddHours(recInfoInterval);
                            }
                        }
                        // 負荷対策スレッド待ち
                        Thread.Sleep(MAX_THREAD_COUNT);
                    }
                }
                else
                {
                    // 停止要求条件に該当するためサービス停止
                    Task.Run(() => { StopService(); });
                }
            }
            catch (OperationCanceledException)
            {
                // Rethrown so that cancellation ends the task as Canceled and skips the service
                // stop in the next catch.
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("HDDSMARTInfoService.HddSMARTInfoManagerThreadFunc()", APLog.LogLevel.ERR, ex.Message);
                // StopService runs on another task because it leads to OnStop, whose ThreadCancel
                // waits on this very task; called inline, that wait would never end.
                Task.Run(() => { StopService(); });
            }
            finally
            {
                // Logged on every exit path, including cancellation and the stop-condition branch.
                APLog.Print("HDDSMARTInfoManagerThread.HddSMARTInfoManagerThreadFunc()", APLog.LogLevel.INF, "管理スレッド処理 End");
            }
        }


        /// <summary>
        /// サービス停止
        /// </summary>
        private void StopService()
        {
            // Stop runs OnStop, which cancels and disposes this object.
            _parent.Stop();
            // Under mono-service, ServiceBase.Stop only runs OnStop (the host ends on a signal), so the process exits here.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Exit code 0 is used in every case, including stops caused by an exception in the
                // loop.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 情報取得リスト生成
        /// </summary>
        /// <param name="hddSmartInfoEqList">情報取得対象機器リスト(全件取得)</param>
        /// <param name="getTime">情報取得時刻</param>
        /// <param name="infoType">取得情報種別</param>
        /// <returns>情報取得リスト</returns>
        private List<Data> GetInformationAcquisitionDataList(List<EquipmentModel> hddSmartInfoEqList, DateTime getTime, Data.GetInfoType infoType)
        {
            // Builds one Data per device in list order, each with RetryCount 0 and the same time
            // and type; an empty equipment list yields an empty list.
            List<Data> retList = new List<Data>();
            foreach (EquipmentModel item in hddSmartInfoEqList)
            {
                Data tmpData = new Data();
                tmpData.TargetEqModel = item;
                tmpData.GetTime = getTime;
                tmpData.InfoType = infoType;
                tmpData.RetryCount = 0;
                retList.Add(tmpData);
            }
            return retList;
        }


        /// <summary>
        /// モデル不整合時のデータベース登録処理
        /// </summary>
        /// <param name="dequeueList">保留リスト</param>
        /// <param name="result">取得処理結果</param>
        private void RegisterErrorData(List<Data> dequeueList, HDDSmartResult result)
        {
            // A null pending list writes nothing.
            if (dequeueList != null)
            {
                List<HDDSmartInfoDataModel> smartInfoDataModelList = new List<HDDSmartInfoDataModel>();
                List<HDDRecordingInfoDataModel> recInfoDataModelList = new List<HDDRecordingInfoDataModel>();

                // An entry of type Both produces one SMART row and one recording row; for example,
                // entries of type Both, HDDSmart and RecodingInfo give two rows in each list.
                foreach (Data data in dequeueList)
                {
                    // HDDSMART情報
                    if (data.InfoType == Data.GetInfoType.Both || data.InfoType == Data.GetInfoType.HDDSmart)
                    {
                        HDDSmartInfoDataModel modelHDDSmart = new HDDSmartInfoDataModel();
                        modelHDDSmart.EquipmentID = data.TargetEqModel.EquipmentId;
                        modelHDDSmart.GetInfoResult = (int)result;
                        modelHDDSmart.GetInfoTime = data.GetTime;
                        smartInfoDataModelList.Add(modelHDDSmart);
                    }

                    // 録画期間情報情報
                    if (data.InfoType == Data.GetInfoType.Both || data.InfoType == Data.GetInfoType.RecodingInfo)
                    {
                        HDDRecordingInfoDataModel modelRecordingPeriod = new HDDRecordingInfoDataModel();
                        modelRecordingPeriod.EquipmentID = data.TargetEqModel.EquipmentId;
                        modelRecordingPeriod.GetInfoResult = (int)result;
                        modelRecordingPeriod.GetInfoTime = data.GetTime;
                        recInfoDataModelList.Add(modelRecordingPeriod);
                    }
                }

                // DB登録
                if (smartInfoDataModelList.Count > 0)
                {
                    // Each table is written only when it has rows, so a round with no pending
                    // entries touches neither.
                    APLog.Print("HDDSMARTInfoManagerThread.RegisterErrorData()", APLog.LogLevel.INF, "情報取得リスト構築による強制削除データ登録 HDDSmart情報");
                    using (var hddSmart = new HDDSmartInfo())
                    {
                        hddSmart.SetHDDSmartInfoDataList(smartInfoDataModelList);
                    }
                }

                // Each DB writer is opened in a using block, so it is disposed right after its
                // single batch write.
                if (recInfoDataModelList.Count > 0)
                {
                    APLog.Print("HDDSMARTInfoManagerThread.RegisterErrorData()", APLog.LogLevel.INF, "情報取得リスト構築による強制削除データ登録 録画期間情報");
                    using (var recordinInfo = new HDDRecordingInfo())
                    {
                        recordinInfo.SetHDDRecordingInfoDataList(recInfoDataModelList);
                    }
                }
            }
        }

        // 以下、IDisposable 対応のコード
        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // マネージ状態を破棄します (マネージ オブジェクト)。
                    if (_hddSMARTInfoManagerThreadCancelToken != null)
                    {
                        // A running task must already have ended through ThreadCancel, since
                        // Task.Dispose throws for a task that has not completed.
                        _hddSMARTInfoManagerThreadCancelToken.Dispose();
                        _hddSMARTInfoManagerThreadCancelToken = null;
                    }

                    if (_hddSMARTInfoManagerThread != null)
                    {
                        _hddSMARTInfoManagerThread.Dispose();
                        _hddSMARTInfoManagerThread = null;
                    }

                    if (_hddSMARTInfoCollectThreadList != null)
                    {
                        for (int threadIndex = _hddSMARTInfoCollectThreadList.Count - 1; threadIndex >= 0; threadIndex--)
                        {
                            // Workers are disposed one by one, then the list is cleared and
                            // dropped.
                            _hddSMARTInfoCollectThreadList[threadIndex].Dispose();
                            _hddSMARTInfoCollectThreadList[threadIndex] = null;
                        }
                        _hddSMARTInfoCollectThreadList.Clear();
                        _hddSMARTInfoCollectThreadList = null;
                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// No finalizer is declared, so cleanup happens only when Dispose is called.
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
        #endregion メソッド

    }
}
