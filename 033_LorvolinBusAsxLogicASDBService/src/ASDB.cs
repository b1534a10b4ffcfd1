/*
 * Part of the ASDB Windows service, this code drains a queue of operation-log records into the
 * database and saves or restores queued records as XML files. It also provides the handlers that
 * remote callers reach. Deque takes items one at a time from the shared que and writes each
 * through LogInfo. LogFileAddQue<T> and OutputQueInfoToLogFile<T> move items of one exact type
 * between that same que and a file. Most handlers create a new helper object on every call,
 * forward their arguments and return its integer status. Camera, equipment and hierarchy lookups
 * first test DBDataTable.Initialized and read the in-memory tables when that is true, otherwise
 * they query through the database-backed classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using ExDeviceSetting = Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting;


namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    public partial class ASDB : ServiceBase
    {
        /// <summary>
        /// キュー読み込み
        /// </summary>
        private void Deque()
        {
            // キューにたまっているやつをｶﾞｶﾞﾝと吐き出し
            try
            {
                // 初期化完了 & 強制終了 & ログ出力終了でのみ終了させる
                while (!que.IsCompleted)
                {
                    // value is reset on every pass. When TryTake returns false, nothing is
                    // processed and the loop simply tests IsCompleted again.
                    object value = null;

                    // （排他）ブロッキングキューからデータをとる
                    if (que.TryTake(out value, Timeout.Infinite)) // TryTakeは抜けるまでブロック
                    {
                        // Failures while writing a single record are caught here, so one bad
                        // insert does not end the consumer loop; only failures outside this block
                        // reach the outer handler that stops the service.
                        try
                        {
                            // The type test is an exact GetType comparison rather than is or as,
                            // so an item whose runtime type is neither of these two classes
                            // matches no branch and is dropped without being written.
                            if (value.GetType() == typeof(opeLogInfo))
                            {
                                // A fresh LogInfo is made for every record, so no state is carried
                                // from one record to the next.
                                LogInfo logManager = new LogInfo();
                                // After the exact type check the as cast cannot produce null, so
                                // the guard never skips a record of this type.
                                opeLogInfo tmp = value as opeLogInfo;
                                if (tmp != null)
                                    logManager.AddOperationLog(tmp.logContents,
                                                                tmp.logEquipmentId,
                                                                tmp.logCameraId,
                                                                tmp.logUserSeq,
                                                                tmp.screenId);
                            }
                            else if (value.GetType() == typeof(opeLogInfoEx))
                            {
                                // This branch mirrors the one above, but its fourth argument is
                                // the record's logUserId field rather than the logUserSeq field.
                                LogInfo logManager = new LogInfo();
                                opeLogInfoEx tmp = value as opeLogInfoEx;
                                // As above, the null guard cannot fail once the exact type has
                                // matched.
                                if (tmp != null)
                                    logManager.AddOperationLog(tmp.logContents,
                                                                tmp.logEquipmentId,
                                                                tmp.logCameraId,
                                                                tmp.logUserId, //Exの場合はuseridで取得
                                                                tmp.screenId);
                            }
                        }
                        // この例外が出た場合はログ情報をＤＢに書き込めていないのでとりあえずスルー
                        catch (Exception  ex)
                        {
                            // Only the message is logged; the record has already been taken from
                            // que and is not put back, so it is lost.
                            APLog.Print("ASDB", APLog.LogLevel.ERROR, "AddOperationLog " + "ex.Message=" + ex.Message.ToString());
                        }

                        // 終了フラグがきていれば抜ける
                        if (this.queFileWriterFlg)
                        {
                            // queFileWriterFlg is checked only after an item has been taken and
                            // handled, so once it is set the loop ends after at most one more
                            // record, and any items still in que stay there.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //イベントログにASDBエラーを出力
                writeEventLog(ex.ToString(), EventLogEntryType.Warning);

                //Dequeueタスク停止
                _logWriterTask = null;

                //サービス停止
                Stop();
            }
        }
        // 縮退エラー.EvnetLogを記録
        void writeEventLog(string details, EventLogEntryType type)
        {
            // イベントソースを作成
            var serviceName = ASMServiceType.AsDBService.ServiceName();

            // Checking for or creating an event source can throw, for example without the rights
            // to read the event log registry. Any failure here falls back to the application log
            // below, so callers of writeEventLog never see an exception.
            try
            {
                // The source name comes from the service type, so entries appear under the
                // service's own name and the source is registered only on first use.
                if (!EventLog.SourceExists(serviceName))
                {
                    // An empty log name makes CreateEventSource register the source under the
                    // Application log.
                    EventLog.CreateEventSource(serviceName, "");
                }

                // イベントログにエントリ
                EventLog.WriteEntry(serviceName, details, type);
            }
            catch (Exception ex)
            {
                //イベントログ取得できず、独自ログを出力
                APLog.Print("ASDB", APLog.LogLevel.ERROR, "writeEventLog() " + "ex.Message=" + ex.Message.ToString() + " " + "ex.StackTrace=" + ex.StackTrace.ToString() + " " + "ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// Restores items of type T saved by OutputQueInfoToLogFile&lt;T&gt;. The file must contain
        /// an XML-serialized List&lt;T&gt; of that same T. When the file is absent, the method does
        /// nothing.
        /// </summary>
        private void LogFileAddQue<T>(string filePath)
        {
            // Only an existing file is read and deleted; a missing file leaves que untouched.
            if (File.Exists(filePath))
            {
                // 前回queログファイルがあるか確認する(なければ何もしない)
                try
                {
                    // The serializer is built for List<T>, matching the writer, so restoring
                    // opeLogInfo and opeLogInfoEx needs two calls with their own paths.
                    XmlSerializer ser = new XmlSerializer(typeof(List<T>));

                    // UTF-8 without a byte order mark, the same encoding OutputQueInfoToLogFile<T>
                    // uses when writing.
                    using (StreamReader sr = new StreamReader(filePath, new System.Text.UTF8Encoding(false)))
                    {
                        List<T> loadedQueObjList = (List<T>)ser.Deserialize(sr);
                        sr.Close();

                        //queに復元
                        foreach (T obj in loadedQueObjList)
                        {
                            // Items are added in file order after anything already in que, so
                            // restored records are written after those already waiting.
                            que.TryAdd(obj, Timeout.Infinite);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read or deserialized is only reported as a warning;
                    // the file is still deleted below, so its records are discarded rather than
                    // tried again.
                    APLog.Print("AsDB", APLog.LogLevel.WARNING, "ASDB.LogFileAddQue() デシリアライズ失敗:" + ex.Message);
                }

                // The delete sits outside the try, so it runs whether or not restoring succeeded,
                // and an exception from File.Delete itself goes to the caller.
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// Collects every item in que whose runtime type is exactly T and, if there is at least
        /// one, writes them as an XML List&lt;T&gt; to filePath.
        /// </summary>
        private void OutputQueInfoToLogFile<T>(string filePath)
        {
            List<T> objestList = new List<T>();

            //current queue.
            foreach (var obj in que)
            {
                // Exact type match: with T = opeLogInfo an opeLogInfoEx item is skipped, so saving
                // both kinds takes one call per type, each with its own file.
                if (obj.GetType() == typeof(T))
                {
                    objestList.Add((T)obj);
                }
            }

            // With no matching items no file is written, and an older file already at filePath is
            // left as it was.
            if (objestList.Count > 0)
            {
                // append is false, so an existing file is overwritten. UTF-8 without a byte order
                // mark matches what LogFileAddQue<T> reads back.
                using (StreamWriter sw = new StreamWriter(filePath, false, new System.Text.UTF8Encoding(false)))
                {
                    //output que file.
                    XmlSerializer ser = new XmlSerializer(typeof(List<T>));
                    // The list is written as one XML document, the form LogFileAddQue<T> expects
                    // when deserializing List<T>.
                    ser.Serialize(sw, objestList);
                    sw.Close();
                }
            }
        }


        #region Callback

        /// <summary>
        /// ステータス取得
        /// </summary>
        /// <returns>ステータス</returns>
        //WCF//ステータス取得
        private int msg_GetStatusRemote()
        {
            // Returns the stored _status value as it is, with no locking or conversion.
            return this._status;
        }
        //WCF//DB操作(バックアップ)
        private bool msg_DBBackupRemote(bool tlflag)
        {//LPC.
            // tlflag chooses which database file is copied. True selects the astldb database,
            // false the asdb database. Both files and their .bak copies sit in the same folder
            // under the common application data folder.
            string srcPath, desPath;

            if (tlflag)
            {//trans log.
                // Source and destination share a base name, so each call replaces the single .bak
                // copy of that database.
                srcPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\astldb.db";
                desPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\astldb.bak";
            }
            else
            {//auto saving.
                srcPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asdb.db";
                desPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Lorvolin\ASM300\db\asdb.bak";
            }

            // Any exception from the delete or the copy, such as a missing or locked source file,
            // turns into a false return; no exception reaches the caller.
            try
            {
                // File.Copy without the overwrite flag throws when the destination exists, so the
                // old backup is deleted first; File.Delete does not throw when the file is
                // missing, so the first backup also works.
                File.Delete(desPath);
                File.Copy(srcPath, desPath);
            }
            catch
            {
                return false;
            }

            // True means the copy finished without an exception.
            return true;
        }
        //WCF//報知種類情報を取得
        private void msg_ReportTypeLoadRemote()
        {
            // ReportTypeManager is used through its single Instance, so Load refreshes the report
            // types shared by every user of that instance.
            ReportTypeManager instance = ReportTypeManager.Instance;
            instance.Load();
        }
        //ＳＴＯＰ開始通知を受け取った時の処理
        private void msg_OnStopRequestRemote()
        {
            // ServiceBase.Stop runs the service's normal stop path, the same call Deque makes when
            // its loop fails.
            Stop();
        }
        /// <summary>
        /// 装置メンテナンス（ASMServiceManagerを再起動）
        /// </summary>
        private int msg_ASMServiceManagerRebootRemote()
        {
            // The initial value is replaced by the stop call's result on the next line.
            int res = -9999;

            // One DatabaseMaintenance object performs both the stop and the start.
            DatabaseMaintenance dbmnt = new DatabaseMaintenance();
            //サービス停止
            res = dbmnt.StopASMServiceManagerService();
            // The start is tried only when the stop returned 0. Any other stop code is returned as
            // it is, so a caller can tell a failed stop from a failed start.
            if (res == 0)
            {
                //サービス開始
                res = dbmnt.StartASMServiceManagerService();
            }
            //結果を返却
            return res;
        }
        /// <summary>
        /// registryテーブル作成
        /// </summary>
        private int msg_InsertRegistryTableExecTransRemote(RegistrySetting registry)
        {
            // Every setting from the RegistrySetting argument is copied onto SqlMaintenance.
            // InsertRegistryTableExecTrans then reads them when the transaction runs, so all
            // copies must happen before the ExecTransCommand call.
            SqlMaintenance sqlMaintenance = new SqlMaintenance();
            sqlMaintenance.LanguageValue = registry.LanguageValue;
            sqlMaintenance.DateFormatValue = registry.DateFormatValue;
            sqlMaintenance.HourFormatValue = registry.HourFormatValue;
            sqlMaintenance.ColorType = registry.ColorType;
            sqlMaintenance.AudioLivePlay = registry.AudioLivePlay;
            sqlMaintenance.HD300RefreshRate = registry.HD300RefreshRate;
            sqlMaintenance.OpeStartMonitor = registry.OpeStartMonitor;
            sqlMaintenance.ImageDisplayMethod = registry.ImageDisplayMethod;
            sqlMaintenance.OuterInterface = registry.OuterInterface;
            sqlMaintenance.OuterInterfacePort = registry.OuterInterfacePort;
            sqlMaintenance.SmoothFastPlay = registry.SmoothFastPlay;
            sqlMaintenance.SmoothFastPlaySkip = registry.SmoothFastPlaySkip;
            sqlMaintenance.FishEyeDecodeMode = registry.FishEyeDecodeMode;
            sqlMaintenance.FishEyeDecodeEnabled = registry.FishEyeDecodeEnabled;
            sqlMaintenance.FaceSearchMonitorStarter = registry.FaceSearchMonitorStarter;
            sqlMaintenance.SmoothView = registry.SmoothView;
            sqlMaintenance.Logo = registry.Logo;
            sqlMaintenance.Halftone = registry.Halftone;
            sqlMaintenance.Fullrange = registry.Fullrange;
            sqlMaintenance.Drawmode = registry.Drawmode;
            sqlMaintenance.MicVolume = registry.MicVolume;
            sqlMaintenance.UseDisplaySize = registry.UseDisplaySize;
            sqlMaintenance.PanelBar = registry.PanelBar;
            sqlMaintenance.HierarchyMode = registry.HierarchyMode;
            sqlMaintenance.PlayContinue = registry.PlayContinue;
            sqlMaintenance.AutoLogout = registry.AutoLogout;
            sqlMaintenance.CameraSelectDisplay = registry.CameraSelectDisplay;
            sqlMaintenance.ImageSave = registry.ImageSave;
            sqlMaintenance.PlayStream = registry.PlayStream;
            sqlMaintenance.ToolTipDisplay = registry.ToolTipDisplay;
            sqlMaintenance.ImageInfoDisplay = registry.ImageInfoDisplay;
            sqlMaintenance.ImageInfoDisplayColor = registry.ImageInfoDisplayColor;
            sqlMaintenance.AlarmLog = registry.AlarmLog;
            sqlMaintenance.EquipmentErrorLog = registry.EquipmentErrorLog;
            sqlMaintenance.NetworkErrorLog = registry.NetworkErrorLog;
            sqlMaintenance.CameraNameDisplay = registry.CameraNameDisplay;
            sqlMaintenance.MapPreview = registry.MapPreview;
            sqlMaintenance.CameraBorder = registry.CameraBorder;
            sqlMaintenance.TabFixedSetting = registry.TabFixedSetting;
            sqlMaintenance.MapNameDisplay = registry.MapNameDisplay;
            sqlMaintenance.FishEyeDisplayMethod = registry.FishEyeDisplayMethod;
            sqlMaintenance.ZoomVideoDisplay = registry.ZoomVideoDisplay;
            sqlMaintenance.CentralBeyondLimit = registry.CentralBeyondLimit;
            sqlMaintenance.JoystickMovingSpeed = registry.JoystickMovingSpeed;
            sqlMaintenance.ThinningDuringHighLoad = registry.ThinningDuringHighLoad;
            sqlMaintenance.AiPrivacyGuardOffDisplay = registry.AiPrivacyGuardOffDisplay;
            sqlMaintenance.FishEye1PtzDecodeEnabled = registry.FishEye1PtzDecodeEnabled;

            // DB操作
            try
            {
                // The method InsertRegistryTableExecTrans is passed as the body of the
                // transaction; any exception from executing it is caught below.
                SQLiteDBConnection.ExecTransCommand(sqlMaintenance.InsertRegistryTableExecTrans, 0, 1000, false);
            }
            catch (Exception)
            {
                // 戻り値編集
                return -1;
            }

            // 0 means success; -1 above means the transaction call threw, and the exception detail
            // is not kept.
            return 0;
        }

        #region AD接続設定

        /// <summary>AD接続情報取得</summary>
        private int msg_GetADConnectInfoRemote(ref ADConnectModel adConnectSetting)
        {
            // The ref argument is passed straight through, so the caller sees whatever
            // GetADConnectInfo assigns.
            return new ADConnectInfo().GetADConnectInfo(ref adConnectSetting);
        }

        #endregion

        #region 連動設定

        /// <summary>連動設定情報取得</summary>
        private int msg_GetAlarmLinkageListRemote(ref Collection<AlarmLinkageModel> alInfoData)
        {
            // A new AlarmLinkageInfo is made on every call; the list and the status both come from
            // it.
            return new AlarmLinkageInfo().GetAlarmLinkageList(ref alInfoData);
        }

        #endregion

        #region カメラ情報

        /// <summary>カメラ情報取得</summary>
        private int msg_GetCameraListRemote(int equipmentId, ref Collection<CameraModel> cameraData)
        {
            // メモリ上のデータにて機器情報取得
            int result = 0;
            // When the in-memory tables are ready they answer the query without touching the
            // database; otherwise the same request goes to Camera, and either way that call's
            // status is returned.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                result = DBDataTable.GetCameraList(equipmentId, ref cameraData);
            }
            else
            {//if DB-DataTable is unavailable.
                // A new Camera object is made only for this fallback path.
                Camera cameraMao = new Camera();
                result = cameraMao.GetCameraList(equipmentId, ref cameraData);
            }
            return result;
        }

        /// <summary>カメラ情報取得（プラグイン用）</summary>
        private int msg_GetCameraListPluginRemote(int equipmentId, out Collection<PelleDex.PluginSDKCameraModel> cameraData)
        {
            // メモリ上のデータにて機器情報取得
            int result = 0;
            // A temporary list of CameraModel receives the lookup result before it is converted to
            // the plugin model below.
            Collection<CameraModel> cameraDataASM = new Collection<CameraModel>();
            // The out parameter is assigned before anything else, so the caller always gets a
            // list, empty when no cameras are returned.
            cameraData = new Collection<PelleDex.PluginSDKCameraModel>();
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                result = DBDataTable.GetCameraList(equipmentId, ref cameraDataASM);
            }
            else
            {//if DB-DataTable is unavailable.
                Camera cameraMao = new Camera();
                result = cameraMao.GetCameraList(equipmentId, ref cameraDataASM);
            }

            // Each CameraModel becomes a new PluginSDKCameraModel filled by CopyProperty, keeping
            // the source order; the lookup status is returned unchanged regardless of how many
            // items were converted.
            foreach (var cameraASM in cameraDataASM)
            {
                PelleDex.PluginSDKCameraModel plugin = new PelleDex.PluginSDKCameraModel();

                CopyProperty(plugin, cameraASM);

                cameraData.Add(plugin);
            }

            return result;
        }

        /// <summary>カメラ情報取得</summary>
        private int msg_GetCameraList2Remote(ref Collection<CameraModel> cameraData)
        {
            // メモリ上のデータにて機器情報取得
            int result = 0;
            // Same cache-or-database choice as above, but without an equipment id, through the
            // overload that takes only the list.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                // The cache overload without an id fills cameraData directly.
                result = DBDataTable.GetCameraList(ref cameraData);
            }
            else
            {//if DB-DataTable is unavailable.
                Camera cameraMao = new Camera();
                result = cameraMao.GetCameraList(ref cameraData);
            }
            return result;
        }

        /// <summary>
        /// カメラ情報詳細取得
        /// </summary>
        private int msg_GetCameraInfoRemote(int cameraId, ref CameraModel cameraModel)
        {
            // DBデータ
            int result = 0;
            // A single camera is read from the in-memory tables when they are ready, otherwise
            // from Camera.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                result = DBDataTable.GetCameraInfo(cameraId, ref cameraModel);
            }
            else
            {//if DB-DataTable is unavailable.
                Camera cameraMao = new Camera();
                result = cameraMao.GetCameraInfo(cameraId, ref cameraModel);
            }
            // The status from whichever source was used is returned as it is.
            return result;
        }

        /// <summary>
        /// カメラのAIプライバシーガードを運用ONにする（2：ON。1：OFF、0：非対応）
        /// </summary>
        private void msg_PrivacyGuardOn(int cameraId)
        {
            // 2 is the value that turns the AI privacy guard on (2 on, 1 off, 0 not supported);
            // this call writes it through Camera without using the in-memory tables.
            new Camera().SetAIPrivacyGuard(cameraId, 2);
        }

        /// <summary>
        /// カメラのAIプライバシーガードを運用OFFにする
        /// </summary>
        private void msg_PrivacyGuardOff(int cameraId)
        {
            // 1 switches the guard off; no status is returned to the caller.
            new Camera().SetAIPrivacyGuard(cameraId, 1);
        }

        #endregion

        #region カメラグループ情報

        /// <summary>カメラグループ情報取得</summary>
        private int msg_GetGroupList(ref Collection<CameraGroupModel> cameraGroup)
        {
            // Groups are always read through Camera, without the in-memory table check.
            return new Camera().GetGroupList(ref cameraGroup);
        }

        #endregion

        #region 配置ID,カメラID

        /// <summary>配置ID取得</summary>
        private int msg_GetAllocID(int cameraID)
        {
            // Maps a camera id to its allocation id using Camera.
            return new Camera().GetAllocID(cameraID);
        }

        /// <summary>カメラID取得</summary>
        private int msg_GetCameraID(int allocID)
        {
            // The reverse mapping, allocation id to camera id, also through Camera.
            return new Camera().GetCameraID(allocID);
        }

        #endregion

        #region 切替画面名取得

        /// <summary>切替画面名取得</summary>
        private int msg_GetCatalogNameList(ref Collection<CatalogNameModel> catalogName)
        {
            // Catalog names are read through Camera; the list is passed by ref.
            return new Camera().GetCatalogNameList(ref catalogName);
        }

        #endregion

        #region コントローラ基本設定

        /// <summary>コントローラ基本設定情報取得</summary>
        private int msg_GetControllerBasicSettingRemote(ref ControllerBasicSettingModel controllerBasicModel)
        {
            // The caller's ref argument is passed as out, so GetControllerBasicSetting must assign
            // it and any value the caller passed in is replaced.
            return new CtlBasicSetting().GetControllerBasicSetting(out controllerBasicModel);
        }

        /// <summary>コントローラ基本設定情報設定</summary>
        private int msg_SetControllerBasicSettingRemote(ControllerBasicSettingModel controllerBasicModel)
        {
            // The model is passed as it is and the setter's status is returned.
            return new CtlBasicSetting().SetControllerBasicSetting(controllerBasicModel);
        }

        #endregion

        #region コントローラカスタマイズキー設定

        /// <summary>コントローラカスタマイズキー設定情報取得</summary>
        private int msg_GetControllerCustomizeKeySettingRemote(ref List<ControllerCustomizeKeySettingModel> controllercustomizeKeySettingModel)
        {
            // The ref list is filled by ControllerCustomizeKeySetting.
            return new ControllerCustomizeKeySetting().GetControllerCustomizeKeySetting(ref controllercustomizeKeySettingModel);
        }

        /// <summary>コントローラカスタマイズキー設定情報設定</summary>
        private int msg_SetControllerCustomizeKeySettingRemote(List<ControllerCustomizeKeySettingModel> controllercustomizeKeySettingModel)
        {
            // The whole list is handed to the setter in one call.
            return new ControllerCustomizeKeySetting().SetControllerCustomizaKeySetting(controllercustomizeKeySettingModel);
        }

        #endregion

        #region コントローラ番号情報取得

        /// <summary>コントローラ番号入力用、シーケンス情報取得</summary>
        private int msg_GetControllerSequenceInfoRemote(int controllerSequenceId, ref SequenceListModel sequenceListData)
        {
            // Looks up the sequence that matches a controller sequence number.
            return new ControllerNumberInfo().GetControllerSequenceInfo(controllerSequenceId, ref sequenceListData);
        }

        /// <summary>コントローラ番号入力用、グループ情報取得</summary>
        private int msg_GetControllerGroupInfoRemote(int controllerGroupId, ref CameraGroupModel cameraGroupModel)
        {
            // Looks up the camera group that matches a controller group number.
            return new ControllerNumberInfo().GetControllerGroupInfo(controllerGroupId, ref cameraGroupModel);
        }

        /// <summary>コントローラ番号入力用、カメラ情報取得</summary>
        private int msg_GetControllerCameraInfoRemote(int controllerCameraId, ref CameraModel cameraModel)
        {
            // Looks up the camera that matches a controller camera number.
            return new ControllerNumberInfo().GetControllerCameraInfo(controllerCameraId, ref cameraModel);
        }

        #endregion

        #region 外部連動設定

        /// <summary>外部連動情報取得</summary>
        private int msg_GetExternalSequenceInfoRemote(int externalSequenceId, ref SequenceListModel sequenceListData)
        {
            // Same pattern as the controller lookups, but keyed by an external sequence number.
            return new ExternalNumberInfo().GetExternalSequenceInfo(externalSequenceId, ref sequenceListData);
        }

        /// <summary>外部連動情報取得</summary>
        private int msg_GetExternalGroupInfoRemote(int externalGroupId, ref CameraGroupModel cameraGroupModel)
        {
            // External group number to camera group.
            return new ExternalNumberInfo().GetExternalGroupInfo(externalGroupId, ref cameraGroupModel);
        }

        /// <summary>外部連動情報取得</summary>
        private int msg_GetExternalCameraInfoRemote(int externalCameraId, ref CameraModel cameraModel)
        {
            // External camera number to camera model.
            return new ExternalNumberInfo().GetExternalCameraInfo(externalCameraId, ref cameraModel);
        }

        #endregion

        #region 電子ズーム設定保存

        /// <summary>電子ズーム機能拡張情報を取得</summary>
        private int msg_GetCroppingSettingInfoListRemote(ref List<CroppingInfoModel> croppingSettingInfo, short croppingType)
        {
            // The ref list comes first and the cropping type second, in the same order as
            // GetCroppingSettingInfoList expects.
            return new CroppingInfo().GetCroppingSettingInfoList(ref croppingSettingInfo, croppingType);
        }

        /// <summary>電子ズーム機能拡張情報を設定</summary>
        private int msg_SetCroppingSettingInfoListRemote(List<CroppingInfoModel> croppingSettingInfo)
        {
            // Saves the full list through CroppingInfo and returns its status.
            return new CroppingInfo().SetCroppingSettingInfoList(croppingSettingInfo);
        }

        /// <summary>電子ズーム機能拡張時の解像度が制限対象外かを判断</summary>
        private bool msg_JudgeCroppingResolutionExistRemote(int camId, int resolutionWidth, int resolutionHeight)
        {
            // Returns the bool from CroppingResolution directly, with no status code.
            return new CroppingResolution().JudgeCroppingResolutionExist(camId, resolutionWidth, resolutionHeight);
        }

        /// <summary>電子ズーム機能拡張モードを取得</summary>
        private bool msg_JudgeAndGetCroppingTypeRemote(int cameraId, ref int croppingType)
        {
            // The bool result is returned, and croppingType is filled through the ref argument.
            return new CroppingResolution().JudgeAndGetCroppingType(cameraId, ref croppingType);
        }

        /// <summary>電子ズーム機能拡張時の解像度情報を設定</summary>
        private int msg_SetCroppingResolutionRemote(CroppingResolutionModel croppingResolutionInfo)
        {
            // Saves resolution information through CroppingResolution.
            return new CroppingResolution().SetCroppingResolution(croppingResolutionInfo);
        }

        /// <summary>電子ズーム機能拡張モードを設定</summary>
        private int msg_SetCroppingTypeRemote(CroppingResolutionModel croppingResolutionInfo)
        {
            // Saves the cropping mode from the same model type through CroppingResolution.
            return new CroppingResolution().SetCroppingType(croppingResolutionInfo);
        }

        #endregion

        #region 機器情報

        /// <summary>機器情報取得</summary>
        private int msg_GetEquipmentInfoRemote(int equipmentId, ref EquipmentModel equipmentData)
        {
            // メモリ上のデータにて機器情報取得
            int result = 0;
            // The cache path calls GetEquipmentList with an id, while the fallback calls
            // EquipmentInfo.GetEquipmentInfo; both fill the same ref model and return a status.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                result = DBDataTable.GetEquipmentList(equipmentId, ref equipmentData);
            }
            else
            {//if DB-DataTable is unavailable.
                EquipmentInfo equipmentMao = new EquipmentInfo();
                result = equipmentMao.GetEquipmentInfo(equipmentId, ref equipmentData);
            }
            return result;
        }

        /// <summary>機器情報取得</summary>
        private int msg_GetEquipmentInfo2Remote(int equipmentId, ref DataTable equipmentInfoTable)
        {//request from ASMMainService to ASDB via additional-manager.
            // This path always queries through EquipmentInfo and returns a DataTable, never using
            // the in-memory tables.
            return new EquipmentInfo().GetEquipmentInfo(equipmentId, ref equipmentInfoTable);
        }

        /// <summary>機器情報取得</summary>
        private int msg_GetEquipmentListRemote(ref Collection<EquipmentModel> equipmentData)
        {
            // メモリ上のデータにて機器情報取得
            int result = 0;
            // Both paths fill equipmentData through an out argument, so the caller's incoming
            // collection is always replaced.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                result = DBDataTable.GetEquipmentList(out equipmentData);
            }
            else
            {//if DB-DataTable is unavailable.
                EquipmentInfo equipmentMao = new EquipmentInfo();
                result = equipmentMao.GetEquipmentList(out equipmentData);
            }
            return result;
        }

        /// <summary>機器情報取得（プラグイン用）</summary>
        private int msg_GetEquipmentListPluginRemote(out Collection<PelleDex.PluginSDKEquipmentModel> equipmentData)
        {
            // メモリ上のデータにて機器情報取得
            int res = 0;
            // The out parameter is assigned first, so the caller always receives a collection even
            // when no equipment is found.
            equipmentData = new Collection<PelleDex.PluginSDKEquipmentModel>();
            // equipRes is assigned by the out argument of whichever lookup runs.
            Collection<EquipmentModel> equipRes;
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                res = DBDataTable.GetEquipmentList(out equipRes);
            }
            else
            {//if DB-DataTable is unavailable.
                EquipmentInfo equipmentMao = new EquipmentInfo();
                res = equipmentMao.GetEquipmentList(out equipRes);
            }

            // Each EquipmentModel is converted to a plugin model with CopyProperty, keeping the
            // source order.
            foreach (var equipment in equipRes)
            {
                PelleDex.PluginSDKEquipmentModel e = new PelleDex.PluginSDKEquipmentModel();

                CopyProperty(e, equipment);

                equipmentData.Add(e);
            }

            // The lookup status is returned unchanged.
            return res;
        }

        /// <summary>FMServer情報取得</summary>
        private int msg_GetFMServerNodeListRemote(Int32 eqID, ref FMServerInfoModel svrInfo)
        {
            // FMServer node information for the given equipment id, read through EquipmentInfo.
            return new EquipmentInfo().GetFMServerNodeList(eqID, ref svrInfo);
        }

        /// <summary>FMServerのIPアドレス取得</summary>
        private int msg_GetFMServerIPRemote(Int32 eqID, Int32 svrID, ref string ipAddress)
        {
            // Fills ipAddress through the ref argument for one server of one piece of equipment.
            return new EquipmentInfo().GetFMServerIP(eqID, svrID, ref ipAddress);
        }

        /// <summary>POSLinkage連動対象カメラ情報取得</summary>
        private int msg_GetPOSInfoRemote(Int32 equipmentID, ref List<POSLinkageCameraModel> posLinkCamInfo)
        {
            // Fills the list of cameras linked to POS for the given equipment.
            return new EquipmentInfo().GetPOSInfo(equipmentID, ref posLinkCamInfo);
        }
        #endregion

        #region 外部装置連動設定

        /// <summary>外部装置設定情報取得</summary>
        private int msg_GetExDeviceSettingInfoRemote(ref ExDeviceSetting exdeviceInfo)
        {
            // Reads external device settings through ExDeviceInfoModuleSub into the ref argument.
            return new ExDeviceInfoModuleSub().GetExDeviceSettingInfo(ref exdeviceInfo);
        }

        /// <summary>外部装置連動情報取得</summary>
        private int msg_GetExDeviceLinkageInfoRemote(ref List<ExDeviceLinkageModel> exdeviceLinkageInfo)
        {
            // Reads external device linkage entries into the ref list.
            return new ExDeviceInfoModuleSub().GetExDeviceLinkageInfo(ref exdeviceLinkageInfo);
        }

        #endregion

        #region 音声抽出設定

        /// <summary>音声抽出設定情報取得</summary>
        private int msg_GetExtractionAudioInfoAsDbRemote(ref Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            // Nested dictionaries keyed by two int levels are filled through the ref argument.
            return new ExtractionAudioInfo().GetExtractionAudioInfo(ref exAudioInfo);
        }

        /// <summary>音声抽出設定情報設定保存</summary>
        private int msg_SetExtractionAudioInfoAsDbRemote(Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            // Saves the same nested dictionary shape that the getter above returns.
            return new ExtractionAudioInfo().SetExtractionAudioInfo(exAudioInfo);
        }

        #endregion

        #region 魚眼切出し映像

        /// <summary>魚眼切出し映像情報（カメラ会場別）を取得</summary>
        private int msg_GetFishEyeCropInfoListRemote(int cameraID, ref List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            // Reads the fisheye crop entries for one camera into the ref list.
            return new FishEyeCropInfo().GetFishEyeCropInfoList(cameraID, ref fisheyeCropInfo);
        }

        /// <summary>魚眼切出し映像情報（カメラ会場別）を設定</summary>
        private int msg_SetFishEyeCropInfoListRemote(List<FishEyeCropInfoModel> fisheyeCropInfo)
        {
            // Saves the full list through FishEyeCropInfo.
            return new FishEyeCropInfo().SetFishEyeCropInfoList(fisheyeCropInfo);
        }

        /// <summary>魚眼切出し映像情報（カメラ会場別）を確認</summary>
        private bool msg_CheckFishEyeCropInfoRemote(int cameraID)
        {
            // Returns the bool from CheckFishEyeCropInfo for the camera.
            return new FishEyeCropInfo().CheckFishEyeCropInfo(cameraID);
        }

        /// <summary>魚眼切出し映像情報（カメラ会場別）を削除</summary>
        private int msg_DeleteFishEyeCropInfoRemote(int cameraID)
        {
            // Deletes by camera id and returns FishEyeCropInfo's status.
            return new FishEyeCropInfo().DeleteFishEyeCropInfo(cameraID);
        }

        #endregion

        #region オートパン情報

        /// <summary>オート情報（カメラ会場別）を取得</summary>
        private int msg_GetAuxInfoListRemote(int cameraID, ref List<AuxInfoModel> auxInfo)
        {
            // Reads the auto-pan entries for one camera through AuxInfo.
            return new AuxInfo().GetAuxInfoList(cameraID, ref auxInfo);
        }

        /// <summary>オート情報（カメラ会場別）を設定</summary>
        private int msg_SetAuxInfoListRemote(List<AuxInfoModel> auxInfo)
        {
            // The save goes through AuxInfo.SetAuxList.
            return new AuxInfo().SetAuxList(auxInfo);
        }

        /// <summary>オート情報（カメラ会場別）を確認</summary>
        private bool msg_CheckAuxInfoRemote(int cameraID, int auxID)
        {
            // Tests one aux id for one camera and returns the bool.
            return new AuxInfo().CheckAuxInfo(cameraID, auxID);
        }

        /// <summary>オート情報（カメラ会場別）を削除</summary>
        private int msg_DeleteAuxInfoRemote(int cameraID)
        {
            // Deletes the entries by camera id.
            return new AuxInfo().DeleteAuxInfo(cameraID);
        }

        #endregion

        #region プリセット情報

        /// <summary>プリセット情報（カメラ会場別）を取得</summary>
        private int msg_GetPresetInfoListRemote(int cameraID, ref List<PresetInfoModel> presetInfo)
        {
            // Reads the preset entries for one camera through PresetInfo.
            return new PresetInfo().GetPresetInfoList(cameraID, ref presetInfo);
        }

        /// <summary>プリセット情報（カメラ会場別）を設定</summary>
        private int msg_SetPresetInfoListRemote(List<PresetInfoModel> presetInfo)
        {
            // The save goes through PresetInfo.SetPresetList.
            return new PresetInfo().SetPresetList(presetInfo);
        }

        /// <summary>プリセット情報（カメラ会場別）を確認</summary>
        private bool msg_CheckPresetInfoRemote(int cameraID, int presetID)
        {
            // This preset check calls PresetInfo.CheckPresetInfo with the camera and preset IDs.
            return new PresetInfo().CheckPresetInfo(cameraID, presetID);
        }

        /// <summary>プリセット情報（カメラ会場別）を削除</summary>
        private int msg_DeletePresetInfoRemote(int cameraID)
        {
            // This preset delete calls PresetInfo.DeletePresetInfo for the camera.
            return new PresetInfo().DeletePresetInfo(cameraID);
        }

        #endregion

        #region FMServerカメラ情報

        /// <summary>FMServerカメラ情報取得</summary>
        private int msg_GetFMServerCameraListRemote(int equipmentId, ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // Lists FMServer cameras for one equipment id.
            return new FMServerCameraInfo().GetFMServerCameraList(equipmentId, ref fmsCamInfoData);
        }
        /// <summary>
        /// Overload without an equipment id that forwards to the GetFMServerCameraList overload
        /// taking only the list.
        /// </summary>
        private int msg_GetFMServerCameraList2Remote(ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // Fills the ref collection using the overload without an id.
            return new FMServerCameraInfo().GetFMServerCameraList(ref fmsCamInfoData);
        }

        #endregion

        #region カテゴリ情報

        /// <summary>カテゴリ情報取得</summary>
        private int msg_GetCategoryInfoListRemote(ref SortedList<int, string> categoryList, ref SortedList<int, int[]> colorList)
        {
            // Categories come from FMServerCameraInfo, which fills two sorted lists keyed by int:
            // one with names, one with int arrays.
            return new FMServerCameraInfo().GetCategoryInfoList(ref categoryList, ref colorList);
        }

        #endregion

        #region 階層化情報

        /// <summary>階層化情報取得</summary>
        private int msg_GetHierarchyInfoRemote(int targetID, ref List<HierarchySettingModel> hierarchySetting, ref List<HierarchyCameraModel> hierarchyCamera)
        {
            // 戻り値
            int result = 0;
            // In the cache path the return values of the two DBDataTable calls are not used and
            // result stays 0; only the database fallback can report a non-zero code.
            if (DBDataTable.Initialized)
            {//if DB-DataTable is available.
                DBDataTable.GetHierarchySetting(targetID, ref hierarchySetting);
                DBDataTable.GetHierarchyCamera(targetID, ref hierarchyCamera);
            }
            else
            {//if DB-DataTable is unavailable.
                HierarchyInfo hierarchyInfo = new HierarchyInfo();
                // One call fills both ref lists from the database.
                result = hierarchyInfo.GetHierarchyInfo(targetID, ref hierarchySetting, ref hierarchyCamera);
            }
            return result;
        }

        #endregion

        #region ログ情報

        /// <summary>アラームログ取得</summary>
        private int msg_GetAlarmLogRemote(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // logAll is passed through to GetAlarmLog together with the ref collection.
            return new LogInfo().GetAlarmLog(logAll, ref logData);
        }

        /// <summary>アラームログ取得（2回目以降のポーリングにて利用）</summary>
        private int msg_GetAlarmLog2Remote(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData)
        {
            // Overload with start and end dates that narrow the query.
            return new LogInfo().GetAlarmLog(logAll, startDate, endDate, ref logData);
        }
        /// <summary>ログIDをキーにした対象ログ(通常ログ)のデータを取得 ※ログのポーリング：個別要求</summary>
        private int msg_GetAlarmLog3Remote(int[] logSequences, ref Collection<LogInfoModel> logData)
        {
            // Overload that fetches the logs whose sequence numbers are given in logSequences.
            return new LogInfo().GetAlarmLog(logSequences, ref logData);
        }
        #endregion

        #endregion
    }
}
