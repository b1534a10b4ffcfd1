/*
 * Receives alarm and emergency notifications, builds a log message for each camera, queues an
 * alarm log entry and forwards the alarm to the main application's remote object. AddAlarmLog does
 * not write at once: it appends to a static pending list and starts a one-second delayed task, and
 * the last such task to fire, or one that sees 500 pending entries or the RequestUpdate flag,
 * writes the batch to the database and sends a notification. The pending list, counters and flags
 * are static, shared by every instance and guarded by SyteTix.SyncObjectForAddLog, while the
 * database write runs under _syncObjectUpdateAlarmLog. With a landmark option licensed,
 * UpdateSimilarAlarmLog first tries to merge into a matching pending or stored entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム告知プロセッサクラスです。
    /// </summary>
    internal class AlarmNotificationProcessor : IAlarmProcessor
    {
        /// <summary>
        /// アラームログ書込用構造体
        /// </summary>
        private class AddAlarmLogData
        {
            /// <summary>アラームログ書込要求数</summary>
            public int requestCount;
            /// <summary>アラームログ書込トライ回数</summary>
            public int tryCount;
            /// <summary>アラーム発生時刻リスト</summary>
            public List<LogInfo.AlarmLogArgs> alarmLogArgsList;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public AddAlarmLogData()
            {
                // requestCount counts entries queued since the last flush, and tryCount counts
                // delayed tasks that have fired but are not yet matched to a flush; after a flush
                // forced by the 500 cap, tryCount goes negative by the number of tasks still
                // pending, so both reach zero together only once every scheduled task has run.
                requestCount = 0;
                tryCount = 0;
                alarmLogArgsList = new List<LogInfo.AlarmLogArgs>();
            }
        }
        /// <summary>アラームログ書込用構造体</summary>
        private static AddAlarmLogData _addAlarmLogData = new AddAlarmLogData();

        /// <summary>アラームログ書き換えオブジェクト</summary>
        private static object _syncObjectUpdateAlarmLog = new object();
        /// <summary>アラームログ書き換え</summary>
        private static bool _isUpdating = false;
        /// <summary>アラームログ書き換え要求</summary>
        private static bool _requestUpdate = false;

        /// <summary>
        /// アラーム情報（PIR、人感センサ、等）の受信処理
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <param name="map">通知マップ利用時はfalse、それ以外はtrue</param>
        public void Process(ReceivedDataInfo receivedDataInfo , bool map)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AlarmNotificationProcessor.Process()");
            // One log entry and one notification are produced per camera; CameraIdList and
            // AlarmData.Channels are indexed in parallel, so Channels must have at least as many
            // entries as CameraIdList.
            for (int i = 0; i < receivedDataInfo.CameraIdList.Count; i++)
            {
                // アラームメッセージの取得
                string message = null;
                // The first lookup is the most specific, keyed also by MAC address and channel;
                // the result is a format string whose {0} is replaced by the channel number.
                string sourceMessage = AlarmLogMessageManager.Instance.GetMessage(
                    receivedDataInfo.AlarmData.Category,
                    receivedDataInfo.AlarmData.MsgId,
                    receivedDataInfo.AlarmData.AlarmReason,
                    receivedDataInfo.AlarmData.MacAddress,
                    receivedDataInfo.AlarmData.Channels[i]);

                // upload and popup start true and change only in the landmark branch, so without
                // that option every camera gets a popup and an upload request.
                bool upload = true;
                bool popup = true;

                if (sourceMessage != null)
                {
                    // A malformed format string is only logged at TRACE level; message stays null,
                    // so the generic lookup below is tried next.
                    try
                    {
                        // メッセージの取得成功
                        message = string.Format(
                            null, sourceMessage, receivedDataInfo.AlarmData.Channels[i]);
                    }
                    catch (FormatException e)
                    {
                        // 書式が不正であることを通知してDB原文使用とDACに展開した原文使用
                        APLog.Print("AlarmNotificationProcessor.Process", APLog.LogLevel.TRACE, e.ToString());
                    }
                }
                // Fallback order: the generic message for the category, ID and reason with no MAC
                // address and combination 0, and failing that the raw message text carried in the
                // alarm data.
                if (message == null)
                {
                    // メッセージの取得失敗の場合はアラーム種別のみ(Combination No.0)でメッセージ取得してチャンネルを置き換え使用
                    string sourceMessageCmb = AlarmLogMessageManager.Instance.GetMessage(
                        receivedDataInfo.AlarmData.Category,
                        receivedDataInfo.AlarmData.MsgId,
                        receivedDataInfo.AlarmData.AlarmReason,
                        null,
                        0);
                    if (sourceMessageCmb != null)
                    {
                        // メッセージの取得成功
                        message = string.Format(null, sourceMessageCmb, receivedDataInfo.AlarmData.Channels[i]); // ログメッセージ中の{0}をチャネル番号に置き換えて使用
                    }
                    else
                    {
                        // メッセージの取得失敗
                        message = receivedDataInfo.AlarmData.Message;
                    }
                }

                // Held across both the similar-entry check and the queueing, so a flush task
                // cannot swap the pending list between them.
                lock (SyteTix.SyncObjectForAddLog)
                {
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.LandMarkFlash) ||
                        ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.LandMarkFlash4B))
                    {
                        //ランドマークスポット連携対応 同一アラームログ判定横入れ

                        int updateLogCount = 0;
                        // updateLogCount becomes nonzero when a pending or stored entry for the
                        // same equipment, camera and camera time was updated; in that case no new
                        // entry is added and the popup is suppressed.
                        UpdateSimilarAlarmLog(receivedDataInfo.AlarmData.BaseMsg.Gmt,
                            receivedDataInfo.Gmt, receivedDataInfo.Summertime, receivedDataInfo.TimeZone,
                            message, receivedDataInfo.AlarmData.Category, receivedDataInfo.EquipmentId,
                            receivedDataInfo.CameraIdList[i], receivedDataInfo.Picout, out updateLogCount);

                        //通常アラーム時はここでPopup等を始末する。
                        upload = receivedDataInfo.Picout;
                        // When a new entry is added, its display flag and the upload flag are both
                        // !Picout. Example: Picout true with no match gives a hidden entry and
                        // upload false; Picout true with a match only changes the matched entry's
                        // text, sends no popup and leaves upload true.
                        if (updateLogCount == 0)
                        {
                            // アラームログに書き込む
                            AddAlarmLog(receivedDataInfo.Gmt, message, receivedDataInfo.EquipmentId,
                                receivedDataInfo.CameraIdList[i], receivedDataInfo.Summertime,
                                receivedDataInfo.TimeZone, receivedDataInfo.AlarmData.MsgId, receivedDataInfo.AlarmData.Category,
                                !receivedDataInfo.Picout, receivedDataInfo.AlarmData.BaseMsg.Gmt);

                            //通常アラーム時はここでUploadを始末する。
                            upload = (!receivedDataInfo.Picout);
                        }
                        else
                        {
                            //ランドマーク連携アラーム時はここでPopupを始末する。
                            popup = false;
                        }
                    }
                    else
                    {
                        // アラームログに書き込む
                        AddAlarmLog(receivedDataInfo.Gmt, message, receivedDataInfo.EquipmentId,
                            receivedDataInfo.CameraIdList[i], receivedDataInfo.Summertime,
                            receivedDataInfo.TimeZone, receivedDataInfo.AlarmData.MsgId, receivedDataInfo.AlarmData.Category,
                            true, receivedDataInfo.AlarmData.BaseMsg.Gmt);
                    }
                }

                // A failure to reach the remote object is logged at TRACE level and the loop
                // continues with the next camera.
                try
                {
                    //最初のチャンネル以外TimelinePathのデータだと、ポップアップだけでマップ更新が行われない
                    if (i != 0)
                    {
                        // map is the parameter itself, so once set false at the second camera it
                        // stays false for every later one; only the first camera can request a map
                        // update.
                        map = false;
                    }

                    // MainAPRemoteClientにアラーム発生を通知
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient(RemotePort.MainAPRemoteObject) && popup)
                    {
                        ((Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(
                            RemotePort.MainAPRemoteObject)).NotifyAlarm(
                            receivedDataInfo.Gmt, receivedDataInfo.TimeZone, receivedDataInfo.Summertime,
                            receivedDataInfo.EquipmentId, receivedDataInfo.CameraIdList[i], message,
                            receivedDataInfo.Popup, map, receivedDataInfo.Picout, receivedDataInfo.IsFourStreamMatch,
                            receivedDataInfo.FMAlarmData, receivedDataInfo.AlarmData.MsgId, upload);
                    }
                }
                catch (Exception e)
                {
                    //リモートオブジェクトメソッドの呼び出しに失敗
                    APLog.Print("AlarmNotificationProcessor.Process", APLog.LogLevel.TRACE, e.ToString());
                }
            }
        }

        /// <summary>
        /// 処理可能状態かを判定する
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <returns>受信データが正規のアラーム情報の場合</returns>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AlarmNotificationProcessor.CanProcess()");
            if (receivedDataInfo != null)
            {
                // Only the Alarm and Emergency kinds are accepted; a null receivedDataInfo returns
                // false instead of throwing.
                if (receivedDataInfo.AlarmData.Kind == PanapKind.Alarm ||
                    receivedDataInfo.AlarmData.Kind == PanapKind.Emergency)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// アラームログを書き込む
        /// <param name="outbreakTime">発生時間</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">ログ対象のEquipmentID</param>
        /// <param name="logCameraId">ログ対象のカメラID</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="categoryDiv">カテゴリ区分</param>
        /// <param name="repFlag">表示フラグ</param>
        /// <param name="cameraOutbreakTime">Camera Outbreak Time(Recorderの時間に合わせる前の時間)</param>
        /// </summary>
        private void AddAlarmLog(DateTime outbreakTime , string logContents , int logEquipmentId , int logCameraId ,
            bool summerTimesFlag, int timeZone, int messageId, int categoryDiv, bool repFlag, DateTime cameraOutbreakTime)
        {
            LogInfo.AlarmLogArgs args = new LogInfo.AlarmLogArgs {
                outbreakTime=outbreakTime,
                logContents=logContents,
                logEquipmentId=logEquipmentId,
                logCameraId=logCameraId,
                summerTimesFlag=summerTimesFlag,
                timeZone=timeZone,
                messageId=messageId,
                categoryDiv=categoryDiv,
                repFlag=repFlag,
                cameraOutbreakTime=cameraOutbreakTime
            };
            // Called with SyteTix.SyncObjectForAddLog held by Process, which keeps these list and
            // counter updates consistent with the delayed flush task.
            _addAlarmLogData.alarmLogArgsList.Add(args);

            // Each queued entry increments requestCount and schedules exactly one delayed task
            // below, which later increments tryCount.
            _addAlarmLogData.requestCount++;

            // The task runs on the thread pool after one second; every task checks for a flush,
            // but only one whose count check passes takes the list.
            System.Threading.Tasks.Task.Run(async () => {
                await System.Threading.Tasks.Task.Delay(1000);
                List<LogInfo.AlarmLogArgs> addAlarmLogList = null;
                bool notifyAlarm = false;
                lock (SyteTix.SyncObjectForAddLog) {
                    _addAlarmLogData.tryCount++;
                    // Example: three calls within one second give requestCount 3; the first two
                    // tasks see tryCount 1 and 2 and do nothing, the third sees 3 == 3 and flushes
                    // all three entries. The 500 cap forces a flush under continuous traffic, and
                    // _requestUpdate lets RequestUpdate force one.
                    if (_addAlarmLogData.tryCount == _addAlarmLogData.requestCount || _addAlarmLogData.requestCount >= 500 || _requestUpdate) {
                        // The list is taken only if entries are queued; a task that fires after a
                        // capped flush with nothing new only settles the counters.
                        if (_addAlarmLogData.requestCount > 0) {
                            addAlarmLogList = _addAlarmLogData.alarmLogArgsList;
                            _isUpdating = true;
                        }
                        // Subtracting rather than zeroing keeps account of tasks still pending for
                        // entries already flushed. Example: the first of 500 tasks flushes at
                        // tryCount 1, leaving tryCount -499 and requestCount 0, and the remaining
                        // 499 tasks bring it back to 0.
                        _addAlarmLogData.tryCount -= _addAlarmLogData.requestCount;
                        _addAlarmLogData.requestCount = 0;
                        _addAlarmLogData.alarmLogArgsList = new List<LogInfo.AlarmLogArgs>();
                        // The notification is sent only when no tasks remain outstanding or a
                        // forced update was requested, so a burst yields one notification rather
                        // than one per entry.
                        if (_addAlarmLogData.tryCount == _addAlarmLogData.requestCount || _requestUpdate) {
                            _requestUpdate = false;
                            notifyAlarm = true;
                        }
                    }
                }

                // The write runs outside SyncObjectForAddLog so new entries can be queued
                // meanwhile; _syncObjectUpdateAlarmLog makes concurrent batches write one after
                // another.
                if (addAlarmLogList != null) {
                    lock (_syncObjectUpdateAlarmLog) {
                        using (AsDB.LogInfo aslogObject = new AsDB.LogInfo()) {
                            try {
                                // The whole batch goes to the database in one call; an exception
                                // is logged at ERROR level.
                                aslogObject.AddAlarmLog(addAlarmLogList);
                            } catch (Exception e) {
                                APLog.PrintEx("AlarmNotificationProcessor", APLog.LogLevel.ERROR, "Alarm log write error:" + e.ToString());
                            }
                            // Cleared whether or not the write threw, which ends RequestUpdate's
                            // wait loop and lets isAddAlarmComplete report true.
                            _isUpdating = false;
                        }
                    }
                }
            
                if (notifyAlarm) {
                    // Sends a notification made only of default values, not tied to any one alarm,
                    // after the batch has been written.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient(RemotePort.MainAPRemoteObject)) {
                        // MainAPRemoteClientにアラーム発生を通知
                        ((Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(RemotePort.MainAPRemoteObject)).NotifyAlarm(new DateTime(), 0, false, 0, 0, "", false, false, false, false, null, 0, false);
                    }
                }
            });

            // Pauses the calling thread 8 ms after queueing; Process calls this inside
            // SyncObjectForAddLog, so the lock stays held during the pause.
            System.Threading.Thread.Sleep(8);
        }

        /// <summary>
        /// Must run with SyteTix.SyncObjectForAddLog held, as Process does, since it reads and
        /// edits the shared pending list; pending entries are searched first, and otherwise the
        /// database update sets updateLogCount.
        /// </summary>
        public void UpdateSimilarAlarmLog(DateTime cameraOutbreakTime, DateTime recorderOutbreakTime, bool summerTimesFlag, int timeZone, string logContents, int categoryDiv, int logEquipmentId, int logCameraId, bool picout, out int updateLogCount) {

            // リストに存在するかcameraOutbreakTime（カメラの発生時刻）をキーに検索
            int updateargsIndex = _addAlarmLogData.alarmLogArgsList.FindIndex(x => x.logEquipmentId == logEquipmentId && x.logCameraId == logCameraId && x.cameraOutbreakTime == cameraOutbreakTime);

            if (updateargsIndex >= 0) {
                // Picout only replaces the message text; otherwise the entry takes the new
                // recorder time, category, time zone and summer-time flag and is made visible.
                if (picout) {
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].logContents = logContents;
                } else {
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].outbreakTime = recorderOutbreakTime;
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].cameraOutbreakTime = cameraOutbreakTime;
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].categoryDiv = categoryDiv;
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].repFlag = true;
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].summerTimesFlag = summerTimesFlag;
                    _addAlarmLogData.alarmLogArgsList[updateargsIndex].timeZone = timeZone;
                }
                // A match in the pending list always counts as one update.
                updateLogCount = 1;
            } else {
                using (AsDB.LogInfo logObject = new AsDB.LogInfo()) {
                    logObject.UpdateSimilarAlarmLog(cameraOutbreakTime, recorderOutbreakTime, summerTimesFlag, timeZone, logContents, categoryDiv, logEquipmentId, logCameraId, picout, out updateLogCount);
                }
            }

            // The notification is sent only when nothing is queued, pending or being written;
            // after a pending-list match the list is non-empty, so the notification comes later
            // from the flush task.
            if(updateLogCount > 0 && isAddAlarmComplete())
            {
                // MainAPRemoteClientにアラーム発生を通知
                try {
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient(RemotePort.MainAPRemoteObject)) {
                        ((Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(RemotePort.MainAPRemoteObject)).NotifyAlarm(new DateTime(), 0, false, 0, 0, "", false, false, false, false, null, 0, false);
                    }
                } catch (Exception e) {
                    //リモートオブジェクトメソッドの呼び出しに失敗
                    APLog.Print("AlarmNotificationProcessor.UpdateSimilarAlarmLog", APLog.LogLevel.TRACE, e.ToString());
                }
            }

        }
        public static bool isAddAlarmComplete() {
            // True only when no entries are queued, every delayed task has run and no database
            // write is in progress.
            return _addAlarmLogData.tryCount == 0 && _addAlarmLogData.requestCount == 0 && _addAlarmLogData.alarmLogArgsList.Count == 0 && !_isUpdating;
        }

        public static object RequestUpdate() {
            lock (SyteTix.SyncObjectForAddLog) {
                // Polls every 10 ms while holding SyncObjectForAddLog until no batch is being
                // written; the write section does not take this lock, so it can finish and clear
                // _isUpdating.
                while (_isUpdating) {
                    System.Threading.Thread.Sleep(10);
                }
                // With entries queued, it sets _requestUpdate so the next delayed task to fire
                // flushes and notifies regardless of counts, and returns the oldest queued entry's
                // outbreak time as a boxed DateTime; otherwise it returns null.
                if (_addAlarmLogData.requestCount > 0) {
                    _requestUpdate = true;
                    return _addAlarmLogData.alarmLogArgsList[0].outbreakTime;
                }
            }
            return null;
        }
    }
}
