/*
 * Takes equipment requests from a shared queue on a background task. For each one it authenticates
 * with the device to get a CSID, then fetches HDD SMART attributes and/or recording information
 * through the device's CGI, turns them into database rows and saves them. Saved SMART rows are
 * checked against per-model thresholds from settings, which can write hardware-error log entries
 * and send a remote notification to the main application. Failed items are re-queued with a
 * per-item retry count until the configured limit, after which failure rows are stored instead.
 * Expired rows are purged on every dequeued item, and the task starts in the constructor, so
 * callers poll CheckTaskComplete before disposing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.Logic.Equipments.Nx400;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Common;
using Logic = Lorvolin.Bus.Asx.Logic;
using Gui = Lorvolin.Bus.Asx.Gui;


namespace HDDSMARTInfoService
{
   /// <summary>
    /// HDDSMART情報取得スレッド実行クラス
    /// </summary>
    public class HDDSMARTInfoCollectThread : IDisposable
    {
        /// <summary>
        /// Static, so shared by every instance in the process: holds the IP addresses whose
        /// certificate error has already been logged, which limits each address to one log entry.
        /// Nothing in this class removes entries.
        /// </summary>
        private static List<string> _certificateErrorEquipments = new List<string>();                  // 証明書エラー発生機器リスト
        /// <summary>
        /// Guards additions to _certificateErrorEquipments across all instances.
        /// </summary>
        private static object _lockObjectForCertificateError = new object();                           // ロック用オブジェクト
    
        // HDDThresholdエラーログメッセージ
        private const string EF_LOG_THRESHOLD1_EXCEEDED_ERROR = "THRESHOLD 1 EXCEEDED";
        private const string EF_LOG_THRESHOLD2_EXCEEDED_ERROR = "THRESHOLD 2 EXCEEDED";

        // HDDSMART情報取得タスク
        private Task _hddSMARTInfoCollectTask = null;

        // システム設定モデル
        private SystemSettingModel _systemSettingModel = null;

        // リトライ回数
        private int _retryCount = 0;
        /// <summary>
        /// Replaced in the constructor by the caller's object, so hardware-error log writes are
        /// serialized with everything else that locks that same object; the object created here is
        /// never used once construction finishes.
        /// </summary>
        private object _lockObjectForLog = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HDDSMARTInfoCollectThread(CancellationToken token , SystemSettingModel systemSettingModel , int retryCount , object lockObjectForLog)
        {
            _systemSettingModel = systemSettingModel;
            // A limit of 0 means no limit: failed items are re-queued indefinitely, and failure
            // rows are written only when the queue refuses an item.
            _retryCount = retryCount;
            _lockObjectForLog = lockObjectForLog;
            // The task is created with the token, so cancellation before it starts leaves it
            // Canceled without running, and the OperationCanceledException thrown inside the loop
            // for this token also ends it as Canceled rather than Faulted. AttachedToParent links
            // it to an enclosing parent task when the constructor runs inside one.
            _hddSMARTInfoCollectTask = new Task(() => HDDSMARTInfoCollectThreadFunc(token), token, TaskCreationOptions.AttachedToParent);
            // Started at once, so the queue is being drained as soon as the object exists;
            // settings and the retry limit must be final before construction.
            _hddSMARTInfoCollectTask.Start();
        }

        /// <summary>
        /// スレッド処理状態判定
        /// </summary>
        /// <returns>true : 終了している , false : 終了していない</returns>
        public bool CheckTaskComplete()
        {
            bool ret = false;

            // True once the task is Canceled, RanToCompletion or Faulted, i.e. in a final state;
            // false in every other state, such as while it is still running.
            if (!((_hddSMARTInfoCollectTask.Status != TaskStatus.Canceled) &&
                (_hddSMARTInfoCollectTask.Status != TaskStatus.RanToCompletion)) ||
                (_hddSMARTInfoCollectTask.Status == TaskStatus.Faulted))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// HDDSMART情報取得スレッド処理メソッド
        /// </summary>
        /// <param name="token">トークン</param>
        private void HDDSMARTInfoCollectThreadFunc(CancellationToken token)
        {
            // This instance is discarded; Dequeue replaces it through its out parameter.
            Data targetEquipment = new Data();

            // The loop ends as soon as Dequeue reports no item, so an empty queue finishes the
            // task at once; items re-enqueued below are taken again from the same queue.
            while (DataQueue.Dequeue(out targetEquipment))
            {
                // キャンセル判定
                if (token.IsCancellationRequested)
                {
                    APLog.Print("HDDSMARTInfoCollectThread.HDDSMARTInfoCollectThreadFunc()", APLog.LogLevel.Warn, "HDDSMARTInfo情報取得スレッドキャンセル");
                    // Throws OperationCanceledException for the task's own token, so the task ends
                    // Canceled; the item just dequeued is not re-queued.
                    token.ThrowIfCancellationRequested();
                    break;
                }

                // HDDSmart取得結果
                HDDSmartResult getHddSmartInfoResult = HDDSmartResult.Ok;
                // HDD録画情報取得結果
                HDDSmartResult getHddRecordingInfoResult = HDDSmartResult.Ok;
                // アカウント認証確認API戻り値CSID
                string csid = string.Empty;
                // CertificateError
                int certificateError = 0;

                // アカウント認証確認API
                HDDSmartResult ws3AccountError = HDDSmartInfoCgiSender.AcquireRecorderCSID(targetEquipment.TargetEqModel.IPAddress,
                                                                                       targetEquipment.TargetEqModel.HttpPortNo,
                                                                                       targetEquipment.TargetEqModel.EquipmentLoginId,
                                                                                       SecureStringConverter.Encode(targetEquipment.TargetEqModel.EquipmentLoginPass),
                                                                                       targetEquipment.TargetEqModel.UseHttpFlag,
                                                                                       targetEquipment.TargetEqModel.UseHttpFlag ? (_systemSettingModel.HttpProxyAddress == null ? string.Empty : _systemSettingModel.HttpProxyAddress) : string.Empty,
                                                                                       targetEquipment.TargetEqModel.UseHttpFlag ? _systemSettingModel.HttpProxyPortNo : 0,
                                                                                       targetEquipment.TargetEqModel.SslFlag,
                                                                                       out csid,
                                                                                       out certificateError);

                // 証明書エラーチェック
                if (certificateError > 0)
                {
                    // Certificate errors are checked whatever the authentication result, but are
                    // logged only the first time an address is seen across all instances; any
                    // later error code for the same address is not logged.
                    if (!_certificateErrorEquipments.Contains(targetEquipment.TargetEqModel.IPAddress))
                    {
                        WriteApLog(certificateError, targetEquipment.TargetEqModel.IPAddress);

                        lock (_lockObjectForCertificateError)
                        {
                            _certificateErrorEquipments.Add(targetEquipment.TargetEqModel.IPAddress);
                        }
                    }
                }

                // データ削除
                DeleteExpiredData();

                // When authentication fails, neither fetch runs and both fetch results stay Ok, so
                // only ws3AccountError decides below. The item is re-queued while retries remain.
                // Once a non-zero limit is reached, RegisterErrorData stores failure rows carrying
                // the authentication result for whichever info types the item still lists.
                if (ws3AccountError == HDDSmartResult.Ok)
                {
                    // 取得情報種別チェック
                    if ((targetEquipment.InfoType == Data.GetInfoType.Both) ||
                        (targetEquipment.InfoType == Data.GetInfoType.HDDSmart))
                    {
                        #region HDD情報取得

                        // データ取得
                        Dictionary<int, List<HDDSmartInfoCGIData>> hddSmartInfoCgiDataList = null;

                        // A failed fetch is still registered when the limit is non-zero and this
                        // item's RetryCount has reached it, which gives a single failure row;
                        // otherwise nothing is saved and the item is retried. Example: with limit
                        // 3, RetryCount 3 and a failed fetch, 3 <= 3 and 3 != 0, so the failure
                        // row is written and the item is not re-queued.
                        getHddSmartInfoResult = GetHDDSmartInfo(targetEquipment.TargetEqModel, csid, out hddSmartInfoCgiDataList);

                        // データ取得結果チェック
                        if ((getHddSmartInfoResult == HDDSmartResult.Ok) || ((_retryCount <= targetEquipment.RetryCount) && (_retryCount != 0)))
                        {
                            // 登録情報作成
                            List<HDDSmartInfoDataModel> regHDDSmartInfoDataList = CreatRegistrationHDDSmartInfoList(hddSmartInfoCgiDataList, targetEquipment.TargetEqModel.EquipmentId, getHddSmartInfoResult, targetEquipment.GetTime);

                            // データ登録
                            using (Logic.AsDB.HDDSmartInfo dbContoller = new Logic.AsDB.HDDSmartInfo())
                            { 
                                // When the fetch failed at the limit, this saves the single
                                // failure row from the else branch of
                                // CreatRegistrationHDDSmartInfoList.
                                dbContoller.SetHDDSmartInfoDataList(regHDDSmartInfoDataList);

                                // 取得結果による終了判定
                                if (targetEquipment.InfoType == Data.GetInfoType.Both)
                                {
                                    // Narrowing the type to RecodingInfo after SMART rows are
                                    // stored makes a retry of this item fetch only recording
                                    // information. The next check still matches RecodingInfo, so
                                    // recording information is fetched in this same pass.
                                    targetEquipment.InfoType = Data.GetInfoType.RecodingInfo;
                                }
                            }

                            // イベント通知処理
                            EventNotificationFunc(regHDDSmartInfoDataList);

                            #endregion
                        }
                    }

                    // 取得情報種別チェック
                    if ((targetEquipment.InfoType == Data.GetInfoType.Both) ||
                        (targetEquipment.InfoType == Data.GetInfoType.RecodingInfo))
                    {
                        #region HDD録画情報取得

                        // データ取得
                        List<HDDRecordingInfoData> hddRecordingInfoDataList = null;

                        // Uses the same CSID as the SMART fetch and follows the same rule: save on
                        // Ok, or save a failure row once a non-zero limit is reached.
                        getHddRecordingInfoResult = GetHDDRecordingInfo(targetEquipment.TargetEqModel, csid, out hddRecordingInfoDataList);

                        // データ取得結果チェック
                        if ((getHddRecordingInfoResult == HDDSmartResult.Ok) || ((_retryCount <= targetEquipment.RetryCount) && (_retryCount != 0)))
                        {
                            // 登録情報作成
                            List<HDDRecordingInfoDataModel> regHDDRecordingInfoList = CreatRegistrationHDDRecordingInfoList(hddRecordingInfoDataList, targetEquipment.TargetEqModel.EquipmentId, getHddRecordingInfoResult, targetEquipment.GetTime);

                            // データ登録
                            using (Logic.AsDB.HDDRecordingInfo dbContoller = new Logic.AsDB.HDDRecordingInfo())
                            { 
                                dbContoller.SetHDDRecordingInfoDataList(regHDDRecordingInfoList);

                                // 取得結果による終了判定
                                if (targetEquipment.InfoType == Data.GetInfoType.Both)
                                {
                                    // Reached only while the type is still Both, i.e. SMART rows
                                    // were not stored in this pass; switching to HDDSmart makes a
                                    // retry fetch only SMART data. Example: SMART fails and
                                    // recording succeeds with retries left, so the item is
                                    // re-queued as HDDSmart.
                                    targetEquipment.InfoType = Data.GetInfoType.HDDSmart;
                                }
                            }

                            #endregion
                        }
                    }
                }

                // リトライ回数チェック
                if ((getHddSmartInfoResult != HDDSmartResult.Ok || getHddRecordingInfoResult != HDDSmartResult.Ok || ws3AccountError != HDDSmartResult.Ok)
                    && (_retryCount > targetEquipment.RetryCount || _retryCount == 0))
                {
                    // 上限回数以下の場合、リトライ回数をカウントし、終了待ち処理用リストに再度追加
                    targetEquipment.RetryCount = targetEquipment.RetryCount + 1;
                    // An item is re-queued with RetryCount incremented when any step failed and
                    // either the limit is 0 or RetryCount is still below it. Example: a limit of 3
                    // re-queues at RetryCount 0, 1 and 2; on the pass with RetryCount 3, failures
                    // are saved as failure rows instead. GetTime is not changed here, so retries
                    // keep the original fetch time.
                    if (!DataQueue.Enqueue(targetEquipment)) // インフォメーション追加
                    {
                        APLog.Print("HDDSMARTInfoCollectThread.HDDSMARTInfoCollectThreadFunc()", APLog.LogLevel.Warn, string.Format("対象機器リストに追加失敗による強制削除データ登録 機器ID：{0}", targetEquipment.TargetEqModel.EquipmentId));
                        // A refused item is not retried: failure rows with LargeRetryErr are
                        // written for whichever info types it still lists.
                        RegisterErrorData(targetEquipment, HDDSmartResult.LargeRetryErr);
                    }
                }

                // データ取得結果チェック
                else if (ws3AccountError != HDDSmartResult.Ok && !(_retryCount > targetEquipment.RetryCount))
                {
                    // 上限回数以上の場合、取得失敗データを登録
                    APLog.Print("HDDSMARTInfoCollectThread.HDDSMARTInfoCollectThreadFunc()", APLog.LogLevel.Warn, string.Format("リトライ回数以上のデータ登録 機器ID：{0}", targetEquipment.TargetEqModel.EquipmentId));

                    // 取得失敗データの登録
                    RegisterErrorData(targetEquipment, ws3AccountError);
                }

                // タイムアウト時間が重複しないようにずらす。
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// HDDSMART情報取得処理
        /// </summary>
        /// <param name="eqInfo">機器情報</param>
        /// <param name="csid">アカウント認証確認API戻り値CSID</param>
        /// <param name="hddSmartInfoCgiDataDic">取得情報</param>
        /// <returns>番号毎HDDSMART情報取得結果(0:成功 0>:失敗)</returns>
        private HDDSmartResult GetHDDSmartInfo(EquipmentModel eqInfo, string csid, out Dictionary<int, List<HDDSmartInfoCGIData>> hddSmartInfoCgiDataDic)
        {
            // Replaced by the sender's own out argument; CreatRegistrationHDDSmartInfoList
            // enumerates the dictionary only when the result is Ok, so a null dictionary on
            // failure is never enumerated.
            hddSmartInfoCgiDataDic = null;

            // HDDSMART情報取得
            HDDSmartResult result = HDDSmartInfoCgiSender.AcquireHDDSmartInfoCSV(eqInfo.IPAddress,
                                                        eqInfo.HttpPortNo,
                                                        eqInfo.EquipmentLoginId,
                                                        SecureStringConverter.Encode(eqInfo.EquipmentLoginPass),
                                                        eqInfo.UseHttpFlag,
                                                        eqInfo.UseHttpFlag ? (_systemSettingModel.HttpProxyAddress == null ? string.Empty : _systemSettingModel.HttpProxyAddress) : string.Empty,
                                                        eqInfo.UseHttpFlag ? _systemSettingModel.HttpProxyPortNo : 0,
                                                        eqInfo.SslFlag,
                                                        csid,
                                                        out hddSmartInfoCgiDataDic);

            return result;
        }

        /// <summary>
        /// HDDSMART情報登録リスト作成
        /// </summary>
        /// <param name="hddSmartInfoCgiDataList">取得情報</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="getInfoResult">HDDSMART Function CGI実行結果</param>
        /// <param name="getInfoTime">情報取得日時</param>
        /// <returns>HDDSMART情報</returns>
        private List<HDDSmartInfoDataModel> CreatRegistrationHDDSmartInfoList(
            Dictionary<int, List<HDDSmartInfoCGIData>> hddSmartInfoCgiDataList, int equipmentID, HDDSmartResult getInfoResult, DateTime getInfoTime)
        {
            // On Ok this yields one row per dictionary entry, so an empty dictionary gives no
            // rows; on any other result it yields exactly one failure row.
            List<HDDSmartInfoDataModel> regHDDSmartInfoDataList = new List<HDDSmartInfoDataModel>();

            if (getInfoResult == HDDSmartResult.Ok)
            {
                // データ設定
                foreach (var hddSmartInfoCgiData in hddSmartInfoCgiDataList)
                {
                    // Each dictionary entry becomes one row; the entry's integer key is not
                    // stored.
                    HDDSmartInfoDataModel regHDDSmartInfoData = new HDDSmartInfoDataModel();

                    regHDDSmartInfoData.EquipmentID = equipmentID;
                    regHDDSmartInfoData.GetInfoResult = (int)getInfoResult;
                    regHDDSmartInfoData.GetInfoTime = getInfoTime;

                    // Name matching is exact and case-sensitive. Every item, including the Item,
                    // Model and RAID Error Count items, also goes through the ID mapping below,
                    // but is mapped only when both its ID and its value parse as 0x-prefixed hex.
                    foreach (var hddSmartInfoData in hddSmartInfoCgiData.Value)
                    {
                        // アイテム設定
                        if (hddSmartInfoData.ItemName.Equals("Item"))
                        {
                            regHDDSmartInfoData.ItemName = hddSmartInfoData.ItemValue;
                        }
                        
                        // Model設定
                        if (hddSmartInfoData.ItemName.Equals("Model"))
                        {
                            // EventNotificationFunc matches ModelName against the settings' model
                            // prefixes to choose which thresholds apply to this row.
                            regHDDSmartInfoData.ModelName = hddSmartInfoData.ItemValue;
                        }

                        // RAID Error Count設定
                        if (hddSmartInfoData.ItemName.Equals("RAID Error Count"))
                        {
                            int convValue = 0;
                            // RaidErrorCount keeps its default when the value is not 0x-prefixed
                            // hex.
                            if(ConvertHexStringToDecimal(hddSmartInfoData.ItemValue, out convValue))
                            {
                                regHDDSmartInfoData.RaidErrorCount = convValue;
                            }
                        }

                        // Items whose ID or value does not parse are left out of the ID mapping
                        // without any log entry.
                        int convKey = 0;
                        if (ConvertHexStringToDecimal(hddSmartInfoData.ID, out convKey))
                        {
                            int convValue = 0;
                            if (ConvertHexStringToDecimal(hddSmartInfoData.ItemValue, out convValue))
                            {
                                // Example: ID "0xC2" with value "0x2A" gives key 194 and sets
                                // ID194 to 42. If the same ID appears twice in one entry, the
                                // later value wins.
                                switch (convKey)
                                {
                                    case 1:
                                        regHDDSmartInfoData.ID1 = convValue;
                                        break;
                                    case 3:
                                        regHDDSmartInfoData.ID3 = convValue;
                                        break;
                                    case 4:
                                        regHDDSmartInfoData.ID4 = convValue;
                                        break;
                                    case 5:
                                        regHDDSmartInfoData.ID5 = convValue;
                                        break;
                                    case 7:
                                        regHDDSmartInfoData.ID7 = convValue;
                                        break;
                                    case 9:
                                        regHDDSmartInfoData.ID9 = convValue;
                                        break;
                                    case 10:
                                        regHDDSmartInfoData.ID10 = convValue;
                                        break;
                                    case 11:
                                        regHDDSmartInfoData.ID11 = convValue;
                                        break;
                                    case 12:
                                        regHDDSmartInfoData.ID12 = convValue;
                                        break;
                                    case 13:
                                        regHDDSmartInfoData.ID13 = convValue;
                                        break;
                                    case 184:
                                        regHDDSmartInfoData.ID184 = convValue;
                                        break;
                                    case 187:
                                        regHDDSmartInfoData.ID187 = convValue;
                                        break;
                                    case 188:
                                        regHDDSmartInfoData.ID188 = convValue;
                                        break;
                                    case 192:
                                        regHDDSmartInfoData.ID192 = convValue;
                                        break;
                                    case 193:
                                        regHDDSmartInfoData.ID193 = convValue;
                                        break;
                                    case 194:
                                        regHDDSmartInfoData.ID194 = convValue;
                                        break;
                                    case 195:
                                        regHDDSmartInfoData.ID195 = convValue;
                                        break;
                                    case 196:
                                        regHDDSmartInfoData.ID196 = convValue;
                                        break;
                                    case 197:
                                        regHDDSmartInfoData.ID197 = convValue;
                                        break;
                                    case 198:
                                        regHDDSmartInfoData.ID198 = convValue;
                                        break;
                                    case 199:
                                        regHDDSmartInfoData.ID199 = convValue;
                                        break;
                                    case 200:
                                        regHDDSmartInfoData.ID200 = convValue;
                                        break;
                                    case 202:
                                        regHDDSmartInfoData.ID202 = convValue;
                                        break;
                                    case 220:
                                        regHDDSmartInfoData.ID220 = convValue;
                                        break;
                                    default:
                                        // Unlisted IDs are collected as comma-separated decimal
                                        // text. Example: ID 0xF1 with value 0x10, followed by ID
                                        // 0xFE with value 0x3, gives "ID241_16,ID254_3".
                                        if (!string.IsNullOrEmpty(regHDDSmartInfoData.OtherIdInfo))
                                        {
                                            regHDDSmartInfoData.OtherIdInfo += ",";
                                        }
                                        regHDDSmartInfoData.OtherIdInfo += string.Format("ID{0}_{1}", convKey, convValue);
                                        break;
                                }
                            }
                        }
                    }

                    regHDDSmartInfoDataList.Add(regHDDSmartInfoData);
                }
            }
            else
            {
                // 機器IDとHDDSMART Function CGI実行結果、情報取得日時を保存
                HDDSmartInfoDataModel regHDDSmartInfoData = new HDDSmartInfoDataModel();
                // Failure row: only equipment, result and time are set, and no item values are
                // filled in.
                regHDDSmartInfoData.EquipmentID = equipmentID;
                regHDDSmartInfoData.GetInfoResult = (int)getInfoResult;
                regHDDSmartInfoData.GetInfoTime = getInfoTime;

                regHDDSmartInfoDataList.Add(regHDDSmartInfoData);
            }

            return regHDDSmartInfoDataList;
        }

        /// <summary>
        /// イベント通知処理
        /// </summary>
        /// <param name="regHDDSmartInfoDataList">HDDSMART情報登録リスト</param>
        private void EventNotificationFunc(List<HDDSmartInfoDataModel> regHDDSmartInfoDataList)
        {
            // ThreasholdExceed情報取得
            Dictionary<string, List<HDDAdvancedSettingModel>> hddSettings = null;
            // Settings are reloaded on every call, so threshold changes apply to the next saved
            // batch. Each key is treated as a model-name prefix, and its list holds the ID,
            // threshold and warning settings for that prefix.
            using(Logic.Setting.HDDAdvancedSetting dbController = new Logic.Setting.HDDAdvancedSetting())
            { 
                dbController.GetHDDAdvancedSetting(out hddSettings);
            }

            // With no settings at all, no messages are loaded and nothing is logged or notified.
            if (hddSettings != null && hddSettings.Count > 0)
            {
                // HDDしきい値通知メッセージ情報取得
                List<HDDThresholdMessageSettingModel> thresholdMsgList = null;
                using(Logic.Setting.HDDThresholdMessageSetting dbController = new Logic.Setting.HDDThresholdMessageSetting())
                {
                    dbController.GetHDDThresholdMessageSetting(out thresholdMsgList);
                }

                // Rows are checked one at a time against the same loaded settings and messages.
                foreach (var hddSmartInfoData in regHDDSmartInfoDataList)
                {
                    // ※機種名を取得
                    var hddSettingValue = hddSettings.FirstOrDefault(x => hddSmartInfoData.ModelName != null && hddSmartInfoData.ModelName.StartsWith(x.Key));
                    // Takes the first settings entry, in dictionary enumeration order, whose key
                    // is a prefix of the row's model name; only that entry applies even if several
                    // keys match. A row with no match, or a null model name, gives a default pair
                    // whose Value is null, so the row is skipped.
                    if (hddSettingValue.Value != null &&
                        hddSettingValue.Value.Count > 0)
                    {
                        foreach (var hddSetting in hddSettingValue.Value)
                        {
                            //  Threshold1 < 取得値
                            bool threshold1Exceed = hddSetting.Threshold1 < GetIDValueOfSpecifiedHDDSmartInfo(hddSmartInfoData, hddSetting.ID);
                            // Both comparisons are strict, so a value equal to a threshold does
                            // not count. GetIDValueOfSpecifiedHDDSmartInfo returns 0 for IDs
                            // without a field, so such IDs exceed only a negative threshold.
                            bool threshold2Exceed = hddSetting.Threshold2 < GetIDValueOfSpecifiedHDDSmartInfo(hddSmartInfoData, hddSetting.ID);
                            if (threshold1Exceed || threshold2Exceed)
                            {
                                bool isThreshold1 = false;
                                // When both are exceeded, threshold 1 is reported only if it is
                                // the higher threshold, or if only warning 1 is enabled; otherwise
                                // threshold 2 is reported. Example: Threshold1 10, Threshold2 50,
                                // value 60, both warnings on: 10 > 50 is false and the warning
                                // test fails, so threshold 2 is reported. At most one event is
                                // raised per setting.
                                if (threshold1Exceed && threshold2Exceed)
                                {
                                    // エラーログはThreshold1優先。
                                    if( hddSetting.Threshold1 > hddSetting.Threshold2 || (hddSetting.Warning1 && !hddSetting.Warning2))
                                    {
                                        isThreshold1 = true;
                                    }
                                }
                                else if (threshold1Exceed)
                                {
                                    isThreshold1 = true;
                                }

                                string logMsg = "";
                                string eventMsg = "";

                                // The display name comes from the ID-to-name table when it has
                                // this ID; otherwise the row's Item name is used.
                                string itemName = HDDSmartInfoXmlManager.Instance.IdItemNameList.ContainsKey(hddSetting.ID) ?
                                    HDDSmartInfoXmlManager.Instance.IdItemNameList[hddSetting.ID] : hddSmartInfoData.ItemName;
                                string[] arguments = null;
                                bool useArguments = false;

                                if (isThreshold1)
                                {
                                    logMsg = string.Format("{0} {1}", itemName, EF_LOG_THRESHOLD1_EXCEEDED_ERROR);
                                    // Uses the first message setting with the same ID; an empty
                                    // configured message falls through to the default below.
                                    if (thresholdMsgList != null && thresholdMsgList.Count > 0)
                                    {
                                        foreach (var thresholdMsg in thresholdMsgList)
                                        {
                                            if (thresholdMsg.ID == hddSetting.ID)
                                            {
                                                eventMsg = thresholdMsg.ThresholdMessage1;
                                                useArguments = false;
                                                break;
                                            }
                                        }
                                    }

                                    // Default path: a fixed message identifier is sent with the
                                    // item name as its single argument, and useArguments tells the
                                    // receiver that arguments are present.
                                    if (string.IsNullOrEmpty(eventMsg))
                                    {
                                        eventMsg = "THRESHOLD_1_EXCEEDED_MESSAGE";
                                        arguments = new string[] { itemName };
                                        useArguments = true;
                                    }
                                }
                                else
                                {
                                    // Mirrors the threshold 1 branch, using ThresholdMessage2 and
                                    // the threshold 2 texts.
                                    logMsg = string.Format("{0} {1}", itemName, EF_LOG_THRESHOLD2_EXCEEDED_ERROR);
                                    if (thresholdMsgList != null && thresholdMsgList.Count > 0)
                                    {
                                        foreach (var thresholdMsg in thresholdMsgList)
                                        {
                                            if (thresholdMsg.ID == hddSetting.ID)
                                            {
                                                eventMsg = thresholdMsg.ThresholdMessage2;
                                                useArguments = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (string.IsNullOrEmpty(eventMsg))
                                    {
                                        eventMsg = "THRESHOLD_2_EXCEEDED_MESSAGE";
                                        arguments = new string[] { itemName };
                                        useArguments = true;
                                    }
                                }

                                // Log通知が有効もしくは、Event通知有効の場合
                                if (isThreshold1 && hddSetting.Warning1 || !isThreshold1 && hddSetting.Warning2)
                                {
                                    // イベントログ登録
                                    using (Logic.AsDB.LogInfo dbController = new Logic.AsDB.LogInfo())
                                    {
                                        // Both the log write and the remote notification happen
                                        // only when the warning flag of the threshold chosen above
                                        // is on; the other threshold's flag plays no part here.
                                        // The shared lock serializes this write with the caller's
                                        // other log writers.
                                        lock (_lockObjectForLog)
                                        { 
                                            // The time is stored as UTC with the local DST flag
                                            // and the zone's base offset in minutes, which leaves
                                            // DST out. Example: a zone at UTC+9 gives 540 in any
                                            // season. Equipment type is passed as 0.
                                            dbController.AddHardwareErrorLog(
                                                hddSmartInfoData.GetInfoTime.ToUniversalTime(),
                                                logMsg,
                                                equipmentId: hddSmartInfoData.EquipmentID,
                                                equipmentType: 0,
                                                isDST: hddSmartInfoData.GetInfoTime.IsDaylightSavingTime(),
                                                timeZone: (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes);
                                        }
                                    }

                                    // The notification is sent only when the remote client is
                                    // registered; otherwise only the log entry is written.
                                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                                    {
                                        Gui.MainAPRemote.MainAPRemoteObject remote = (Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                                        // Sends the same time data as the log entry, together with
                                        // the event message, arguments and the row's Item name;
                                        // the remaining numeric and boolean arguments are fixed
                                        // values.
                                        remote.NotifyHardwareError(
                                            hddSmartInfoData.GetInfoTime.ToUniversalTime(),
                                            (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes,
                                            hddSmartInfoData.GetInfoTime.IsDaylightSavingTime(),
                                            hddSmartInfoData.EquipmentID,
                                            0,
                                            eventMsg,
                                            0,
                                            0,
                                            hddSmartInfoData.ItemName,
                                            true,
                                            useArguments,
                                            arguments
                                            );
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 指定したHDDSmartInfoのID値を取得
        /// </summary>
        /// <param name="hddSmartInfoDataModel">イベント通知情報</param>
        /// <param name="targetID">取得対象ID</param>
        /// <returns>ID値</returns>
        private int GetIDValueOfSpecifiedHDDSmartInfo(HDDSmartInfoDataModel hddSmartInfoDataModel, int targetID)
        {
            int ret = 0;
            // Maps an ID from the settings to the matching field of the row, and -1 selects the
            // RAID error count. The IDs in the invalid-value region and any other unmapped ID all
            // return 0.
            switch (targetID)
            {
                case -1:
                    ret = hddSmartInfoDataModel.RaidErrorCount;
                    break;
                case 1:
                    ret = hddSmartInfoDataModel.ID1;
                    break;
                case 3:
                    ret = hddSmartInfoDataModel.ID3;
                    break;
                case 4:
                    ret = hddSmartInfoDataModel.ID4;
                    break;
                case 5:
                    ret = hddSmartInfoDataModel.ID5;
                    break;
                case 7:
                    ret = hddSmartInfoDataModel.ID7;
                    break;
                case 9:
                    ret = hddSmartInfoDataModel.ID9;
                    break;
                case 10:
                    ret = hddSmartInfoDataModel.ID10;
                    break;
                case 11:
                    ret = hddSmartInfoDataModel.ID11;
                    break;
                case 12:
                    ret = hddSmartInfoDataModel.ID12;
                    break;
                case 13:
                    ret = hddSmartInfoDataModel.ID13;
                    break;
                case 184:
                    ret = hddSmartInfoDataModel.ID184;
                    break;
                case 187:
                    ret = hddSmartInfoDataModel.ID187;
                    break;
                case 188:
                    ret = hddSmartInfoDataModel.ID188;
                    break;
                case 192:
                    ret = hddSmartInfoDataModel.ID192;
                    break;
                case 193:
                    ret = hddSmartInfoDataModel.ID193;
                    break;
                case 194:
                    ret = hddSmartInfoDataModel.ID194;
                    break;
                case 195:
                    ret = hddSmartInfoDataModel.ID195;
                    break;
                case 196:
                    ret = hddSmartInfoDataModel.ID196;
                    break;
                case 197:
                    ret = hddSmartInfoDataModel.ID197;
                    break;
                case 198:
                    ret = hddSmartInfoDataModel.ID198;
                    break;
                case 199:
                    ret = hddSmartInfoDataModel.ID199;
                    break;
                case 200:
                    ret = hddSmartInfoDataModel.ID200;
                    break;
                case 202:
                    ret = hddSmartInfoDataModel.ID202;
                    break;
                case 220:
                    ret = hddSmartInfoDataModel.ID220;
                    break;
#region 無効な値
                case 0:
                    break;
                case 2:
                    break;
                case 6:
                    break;
                case 8:
                    break;
                case 185:
                    break;
                case 186:
                    break;
                case 189:
                    break;
                case 190:
                    break;
                case 191:
                    break;
                case 201:
                    break;
#endregion
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// HDD録画情報取得処理
        /// </summary>
        /// <param name="eqInfo">機器情報</param>
        /// <param name="csid">アカウント認証確認API戻り値CSID</param>
        /// <param name="hddRecordingInfoDataList">取得情報</param>
        /// <returns>番号毎HDDSMART情報取得結果(0:成功 0>:失敗)</returns>
        private HDDSmartResult GetHDDRecordingInfo(EquipmentModel eqInfo, string csid, out List<HDDRecordingInfoData> hddRecordingInfoDataList)
        {
            // Works like GetHDDSmartInfo but for recording information; the list is taken from the
            // sender's out argument and is enumerated only on Ok.
            hddRecordingInfoDataList = null;

            // HDD録画情報取得
            HDDSmartResult result = HDDSmartInfoCgiSender.AcquireHDDSmartInfoRecordingInfo(eqInfo.IPAddress,
                                                        eqInfo.HttpPortNo,
                                                        eqInfo.EquipmentLoginId,
                                                        SecureStringConverter.Encode(eqInfo.EquipmentLoginPass),
                                                        eqInfo.UseHttpFlag,
                                                        eqInfo.UseHttpFlag ? (_systemSettingModel.HttpProxyAddress == null ? string.Empty : _systemSettingModel.HttpProxyAddress) : string.Empty,
                                                        eqInfo.UseHttpFlag ? _systemSettingModel.HttpProxyPortNo : 0,
                                                        eqInfo.SslFlag,
                                                        csid,
                                                        out hddRecordingInfoDataList);

            return result;
        }

        /// <summary>
        /// HDD録画情報登録リスト作成
        /// </summary>
        /// <param name="hddRecordingInfoList">HDDInfomation情報</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="getInfoResult">HDDSMART Function CGI実行結果</param>
        /// <param name="getInfoTime">情報取得日時</param>
        /// <returns>HDD録画情報</returns>
        private List<HDDRecordingInfoDataModel> CreatRegistrationHDDRecordingInfoList(
            List<HDDRecordingInfoData> hddRecordingInfoList, int equipmentID, HDDSmartResult getInfoResult, DateTime getInfoTime)
        {
            // Has the same shape as the SMART builder: one row per received item on Ok, otherwise
            // a single failure row.
            List<HDDRecordingInfoDataModel> regHDDRecordingInfoList = new List<HDDRecordingInfoDataModel>();

            if (getInfoResult == HDDSmartResult.Ok)
            {
                // データ設定
                foreach (var hddRecordingInfo in hddRecordingInfoList)
                {
                    // Values are copied as received, without parsing; every row from one call
                    // shares the same equipment ID, result and fetch time.
                    HDDRecordingInfoDataModel regHDDRecordingInfoData = new HDDRecordingInfoDataModel();

                    regHDDRecordingInfoData.EquipmentID = equipmentID;
                    regHDDRecordingInfoData.HDDSlotName = hddRecordingInfo.DiskName;
                    regHDDRecordingInfoData.DiskSize = hddRecordingInfo.DiskSize;
                    regHDDRecordingInfoData.HDDRemainingCapacity = hddRecordingInfo.RemainingCapacity;
                    regHDDRecordingInfoData.RecordingStartTime = hddRecordingInfo.RecordingStartTime;
                    regHDDRecordingInfoData.RecordingEndTime = hddRecordingInfo.RecordingEndTime;
                    regHDDRecordingInfoData.ActualRecordingStartTime = hddRecordingInfo.ActualRecordingStartTime;
                    regHDDRecordingInfoData.ActualRecordingEndTime = hddRecordingInfo.ActualRecordingEndTime;
                    regHDDRecordingInfoData.GetInfoResult = (int)getInfoResult;
                    regHDDRecordingInfoData.GetInfoTime = getInfoTime;
                    
                    regHDDRecordingInfoList.Add(regHDDRecordingInfoData);
                }
            }
            else
            {
                // 機器IDとHDD録画情報取得failure、情報取得日時を保存
                HDDRecordingInfoDataModel regHDDRecordingInfoData = new HDDRecordingInfoDataModel();
                // On failure, no disk or recording details are set.
                regHDDRecordingInfoData.EquipmentID = equipmentID;
                regHDDRecordingInfoData.GetInfoResult = (int)getInfoResult;
                regHDDRecordingInfoData.GetInfoTime = getInfoTime;

                regHDDRecordingInfoList.Add(regHDDRecordingInfoData);
            }

            return regHDDRecordingInfoList;
        }

        /// <summary>
        /// Hex文字列を10進数値に変換する
        /// </summary>
        /// <param name="src">変換元Hex文字列</param>
        /// <param name="convValue">変換後数値</param>
        /// <returns>true:成功</returns>
        private bool ConvertHexStringToDecimal(string src, out int convValue)
        {
            bool ret = false;

            convValue = 0;
            // Only the text before the first '(' is parsed, and it must begin with lower-case
            // "0x". For example, "0x1A(26)" gives 26, while "26" or "0X1A" return false with a
            // value of 0. If the hex digits are invalid or there are more than 8 of them, it
            // returns false with a value of 0.
            string  baseStr = src.Split('(').First();
            if (!string.IsNullOrEmpty(baseStr))
            {
                if (baseStr.StartsWith("0x"))
                {
                    try
                    {
                        // Convert.ToInt32 with base 16 accepts the 0x prefix and reads eight
                        // digits as two's complement, so "0xFFFFFFFF" gives -1 and is reported as
                        // success.
                        convValue = Convert.ToInt32(baseStr, 16);
                        ret = true;
                    }
                    catch (FormatException)
                    {
                        convValue = 0;
                    }
                    catch (OverflowException)
                    {
                        convValue = 0;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 期限切れのデータを削除する
        /// </summary>
        private void DeleteExpiredData()
        {
            // The retention period is counted in days from the current local time. Example: a
            // period of 30 at noon gives a cutoff at noon 30 days earlier; a period of 0 gives the
            // current moment.
            int retentionPeriod = _systemSettingModel.HDDRetentionPeriod;
            DateTime deleteDate = DateTime.Now.AddDays(-retentionPeriod);

            // HDDSmart情報削除
            using (Logic.AsDB.HDDSmartInfo dbController = new Logic.AsDB.HDDSmartInfo())
            { 
                // Both tables are purged with the same cutoff through separate controller
                // instances. This runs for every dequeued item, including retries and items whose
                // authentication failed.
                dbController.DeleteExpiredHDDSmartInfo(deleteDate);
            }

            // HDD録画情報削除
            using (Logic.AsDB.HDDRecordingInfo dbController = new Logic.AsDB.HDDRecordingInfo())
            { 
                dbController.DeleteExpiredRecordingInfo(deleteDate);
            }
        }

        /// <summary>
        /// 機器情報取得失敗データ登録
        /// </summary>
        private void RegisterErrorData(Data targetData , HDDSmartResult result)
        {
            // 取得情報種別チェック
            if ((targetData.InfoType == Data.GetInfoType.Both) ||
                (targetData.InfoType == Data.GetInfoType.HDDSmart))
            {
                // HDDSMARTの情報
                // 登録情報作成
                List<HDDSmartInfoDataModel> regHDDSmartInfoDataList = CreatRegistrationHDDSmartInfoList(null, targetData.TargetEqModel.EquipmentId, result, targetData.GetTime);

                // データ登録
                using (Logic.AsDB.HDDSmartInfo dbContoller = new Logic.AsDB.HDDSmartInfo())
                {
                    // Passes null as the data list, which works only because result is not Ok, so
                    // the builders create just the single failure row.
                    dbContoller.SetHDDSmartInfoDataList(regHDDSmartInfoDataList);
                }
            }

            // 取得情報種別チェック
            if ((targetData.InfoType == Data.GetInfoType.Both) ||
                (targetData.InfoType == Data.GetInfoType.RecodingInfo))
            {
                // HDD録画情報
                // 登録情報作成
                List<HDDRecordingInfoDataModel> regHDDRecordingInfoList = CreatRegistrationHDDRecordingInfoList(null, targetData.TargetEqModel.EquipmentId, result, targetData.GetTime);

                // データ登録
                using (Logic.AsDB.HDDRecordingInfo dbContoller = new Logic.AsDB.HDDRecordingInfo())
                {
                    // Uses the same cutoff-free failure row shape as the SMART branch, and is
                    // written only if the item still lists recording information.
                    dbContoller.SetHDDRecordingInfoDataList(regHDDRecordingInfoList);
                }
            }
        }

        /// <summary>
        /// ApLogの出力を行う。
        /// </summary>
        private void WriteApLog(int certificateError, string host)
        {
            // Codes 1 to 4 each log a fixed label with the host appended directly. Any other
            // positive code is not logged here, though the caller still records the host as seen.
            switch (certificateError)
            {
                case 1:
                    APLog.Print("HDDSMARTInfoService", APLog.LogLevel.Error, "CertificateErrors" + host);
                    break;
                case 2:
                    APLog.Print("HDDSMARTInfoService", APLog.LogLevel.Error, "ExpiredDate" + host);
                    break;
                case 3:
                    APLog.Print("HDDSMARTInfoService", APLog.LogLevel.Error, "NameMismatch" +  host);
                    break;
                case 4:
                    APLog.Print("HDDSMARTInfoService", APLog.LogLevel.Error, "HttpsConnectionRefused" + host);
                    break;
            }
        }

        #region IDisposable Support
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// Only the first call has any effect; later calls return without touching the task.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {

                    // HDDSMART情報取得タスクの破棄
                    if (_hddSMARTInfoCollectTask != null)
                    {
                        // This disposes the task but does not cancel it; cancellation goes through
                        // the token given to the constructor. Task.Dispose throws
                        // InvalidOperationException unless the task has finished, so call this
                        // only after CheckTaskComplete returns true.
                        _hddSMARTInfoCollectTask.Dispose();
                        _hddSMARTInfoCollectTask = null;
                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// The class has no finalizer, so the task is released only through this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
