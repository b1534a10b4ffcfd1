/*
 * Runs remote database maintenance jobs (save, master save, load, sync, initialize, template save
 * and load, HDD information load) behind a WorkProgressDialog. Each public setup method only adds
 * a private handler to the dialog's DoWork event and stores the dialog and a file path in fields;
 * the work itself runs when DoWork is raised. Each handler waits for the remote service through
 * CheckRestartASMServiceManager, makes one call on SMRemoteObjectManager.Instance.DBMaintenance,
 * then polls InquiryStatusChangeRequest until progress reaches 100 and forwards each value to the
 * dialog. That polling fills Result, ErrorDataList and IsFishEyeDisplayMethodMessage through ref
 * parameters, so callers read them after the work ends. FinishProcess is a separate call that
 * sends a result code back to the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.SMRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Logic.ASMServicesManagerService
{
    public class StatusCheck
    {
        /// <summary>
        /// Set by whichever setup method ran last, so one instance drives one dialog at a time.
        /// </summary>
        private WorkProgressDialog _workProgressDialog;
        private string _saveFilePath;
        private string _loadFilePath;
        /// <summary>
        /// LoadDBData and SyncDBData first store their call's return value here, but every status
        /// poll then overwrites it through ref, so the last poll decides the final value.
        /// </summary>
        private int _result;

        /// <summary>
        /// 処理結果
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// The poll takes this field by ref and may replace the list, so read ErrorDataList only
        /// after the work has finished.
        /// </summary>
        private List<string> _errDataList = new List<string>();
        /// <summary>
        /// エラー情報データ
        /// </summary>
        public List<string> ErrorDataList
        {
            get { return _errDataList; }
        }

        /// <summary>
        /// Written only by the status poll through ref and never reset here, so it keeps the last
        /// value a poll reported.
        /// </summary>
        private bool _isFishEyeDisplayMethodMessage;
        /// <summary>
        /// 表示方法変更ダイアログ表示フラグ
        /// </summary>
        public bool IsFishEyeDisplayMethodMessage
        {
            get { return _isFishEyeDisplayMethodMessage; }
        }

        /// <summary>
        /// Only registers the handler and stores the path; nothing is saved until the dialog raises
        /// DoWork.
        /// </summary>
        public void SaveDBData(string saveFilePath, WorkProgressDialog workProgressDialog)
        {
            workProgressDialog.DoWork += workProgressDialog_SaveDoWork;
            _workProgressDialog = workProgressDialog;
            _saveFilePath = saveFilePath;
        }

        private void workProgressDialog_SaveDoWork(object sender, DoWorkEventArgs e)
        {
            // The return value is not checked: after the retries run out, the handler carries on
            // with the remote call anyway.
            CheckRestartASMServiceManager();

            // MinValue is the first timestamp; each poll returns the timestamp to send on the next
            // call.
            DateTime lastAccessTime = DateTime.MinValue;

            // Starting at 0 makes the polling loop run at least once.
            int progress = 0;

            SMRemoteObjectManager.Instance.DBMaintenance.SaveDBData(_saveFilePath);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                // The loop ends only when the service reports 100 or more. Nothing here waits
                // between polls, so the pace depends on how long InquiryStatusChangeRequest takes.
                _workProgressDialog.ReportProgress(progress);
            }
        }
        /// <summary>
        /// Same setup as SaveDBData, except its handler also records a sync time before saving.
        /// </summary>
        public void SaveMasterDBData(string saveFilePath, WorkProgressDialog workProgressDialog)
        {
            workProgressDialog.DoWork += new DoWorkEventHandler(workProgressDialog_SaveMasterDoWork);
            _workProgressDialog = workProgressDialog;
            _saveFilePath = saveFilePath;
        }

        private void workProgressDialog_SaveMasterDoWork(object sender, DoWorkEventArgs e)
        {

            // Start-of-processing log entry for the master save.
            APLog.PrintEx("StausCheck", APLog.LogLevel.Start, "workProgressDialog_SaveMasterDoWork_in");

            string sFilePath = ConstantManager.Instance.GetAsString("CSVFilePath") + "exclusion.dat";

            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            #region 同期日時
            // Formats the current UTC time as a zero-padded year-month-day
            // hour:minute:second.millis string. For example, 5 ms becomes ".005" and a 7 in the
            // hour becomes "07".
            DateTime dt = DateTime.UtcNow;
            string lastUpdTm = string.Empty; 
            lastUpdTm = String.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}",
                    dt.Year, dt.Month, dt.Day,
                    dt.Hour, dt.Minute, dt.Second, dt.Millisecond);

            // The sync time is sent before the save starts, so the service holds it when the save
            // begins.
            SMRemoteObjectManager.Instance.DBMaintenance.SetSyncDBDt(lastUpdTm);
            #endregion

            SMRemoteObjectManager.Instance.DBMaintenance.SaveDBData(_saveFilePath);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);
            }

            // Cancellation is checked only after polling reaches 100, so a cancel request cannot
            // stop the loop early. It only marks the result as cancelled.
            if (((System.ComponentModel.BackgroundWorker)(sender)).CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        public void LoadDBData(string loadFilePath, WorkProgressDialog workProgressDialog)
        {
            workProgressDialog.DoWork += workProgressDialog_LoadDoWork;
            _workProgressDialog = workProgressDialog;
            _loadFilePath = loadFilePath;
        }

        /// <summary>
        /// Makes up to five attempts. Each exception is swallowed and followed by a one-second
        /// sleep, including the fifth. After five failures the method returns without raising an
        /// error.
        /// </summary>
        public void FinishProcess(int Result)
        {
            for (int retryReset = 0; retryReset < 5; retryReset++)
            {
                try
                {
                    SMRemoteObjectManager.Instance.DBMaintenance.FinishProcess(Result);
                }
                catch (Exception)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                break;
            }
        }

        private void workProgressDialog_LoadDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            // Converts ConstantManager.Lineup to an int and then to a decimal string, e.g. a value
            // of 3 becomes "3".
            string lineNo = Convert.ToInt32(ConstantManager.Lineup).ToString();

            // This return value survives only until the first poll overwrites _result.
            _result = SMRemoteObjectManager.Instance.DBMaintenance.LoadDBData(_loadFilePath, lineNo);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);
            }
        }

        /// <summary>
        /// The sync source path is kept in _loadFilePath, the same field the load operations use.
        /// </summary>
        public void SyncDBData(string loadFilePath, WorkProgressDialog workProgressDialog)
        {
            workProgressDialog.DoWork += workProgressDialog_SyncDoWork;
            _workProgressDialog = workProgressDialog;
            _loadFilePath = loadFilePath;
        }
        private void workProgressDialog_SyncDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            string lineNo = Convert.ToInt32(ConstantManager.Lineup).ToString();

            // As in the load, the sync call's return value is replaced by the first poll.
            _result = SMRemoteObjectManager.Instance.DBMaintenance.SyncDBData(_loadFilePath, lineNo);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);
            }

            // As in the master save, this marks the work as cancelled only after progress reaches
            // 100.
            if (((System.ComponentModel.BackgroundWorker)(sender)).CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// サービスの再起動の確認
        /// </summary>
        public int CheckRestartASMServiceManager()
        {
            // ステータスチェック用IF（リトライ 接続リトライは1回で5回）
            for (int retryReset = 0; retryReset <= 5; retryReset++)
            {
                try
                {
                    // A status of 1 ends the loop. Any other status, or an exception, waits one
                    // second before the next try. The loop bound of 5 is inclusive, so it makes at
                    // most six attempts, about six seconds of waiting.
                    int status = SMRemoteObjectManager.Instance.DBMaintenance.GetStatus();

                    // 接続できた場合
                    if (status == 1)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch (Exception)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
            }
            // The method returns -1 whether or not a status of 1 was seen.
            return -1;
        }

        /// <summary>
        /// DB情報初期化
        /// </summary>
        /// <param name="workProgressDialog">進捗バー</param>
        public void InitializeDBData(WorkProgressDialog workProgressDialog)
        {
            // Sets no path, so the handler uses whatever _loadFilePath holds from an earlier setup
            // call on this instance, or null if there was none.
            workProgressDialog.DoWork += workProgressDialog_InitDoWork;
            _workProgressDialog = workProgressDialog;
        }

        private void workProgressDialog_InitDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            string lineNo = Convert.ToInt32(ConstantManager.Lineup).ToString();

            // The return value is not kept, so _result comes only from the status polls.
            SMRemoteObjectManager.Instance.DBMaintenance.InitializeDBData(_loadFilePath, lineNo);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);
            }
        }

        /// <summary>
        /// TL(テンプレート)DB情報保存
        /// </summary>
        /// <param name="workProgressDialog"></param>
        /// <param name="saveFilePath"></param>
        public void SaveTLDBData(string saveFilePath, WorkProgressDialog workProgressDialog)
        {
            // Stores the template save target in _saveFilePath, shared with the other save
            // operations.
            workProgressDialog.DoWork += workProgressDialog_TLSaveDoWork;
            _workProgressDialog = workProgressDialog;
            _saveFilePath = saveFilePath;
        }
        private void workProgressDialog_TLSaveDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;
            
            // The return value is ignored; the outcome comes from polling.
            SMRemoteObjectManager.Instance.DBMaintenance.SaveTLDBData(_saveFilePath);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {
                
                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);
                
            }
        }
        /// <summary>
        /// TL(テンプレート)DB情報読込
        /// </summary>
        /// <param name="loadFilePath"></param>
        /// <param name="workProgressDialog"></param>
        public void LoadTLDBData(string loadFilePath, WorkProgressDialog workProgressDialog)
        {
            // Template load uses _loadFilePath, so a later load or sync setup on this instance
            // replaces it.
            workProgressDialog.DoWork += workProgressDialog_TLLoadDoWork;
            _workProgressDialog = workProgressDialog;
            _loadFilePath = loadFilePath;
        }

        private void workProgressDialog_TLLoadDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            // As with the template save, only the polled status fills _result.
            SMRemoteObjectManager.Instance.DBMaintenance.LoadTLDBData(_loadFilePath);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {

                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);

            }
        }

        /// <summary>
        /// HDD情報DB読込
        /// </summary>
        /// <param name="loadFilePath"></param>
        /// <param name="workProgressDialog"></param>
        public void LoadHDDInfoDBData(string loadFilePath, WorkProgressDialog workProgressDialog)
        {
            // Same pattern as the other loads: register the handler and keep the path for it.
            workProgressDialog.DoWork += workProgressDialog_HDDInfoLoadDoWork;
            _workProgressDialog = workProgressDialog;
            _loadFilePath = loadFilePath;
        }

        private void workProgressDialog_HDDInfoLoadDoWork(object sender, DoWorkEventArgs e)
        {
            CheckRestartASMServiceManager();

            DateTime lastAccessTime = DateTime.MinValue;

            int progress = 0;

            // No line number is passed here, unlike LoadDBData, SyncDBData and InitializeDBData.
            SMRemoteObjectManager.Instance.DBMaintenance.LoadHDDInfoDBData(_loadFilePath);

            // 進捗状況が100％になるまで
            while (progress < 100)
            {

                //スレッド処理（経過表示）
                lastAccessTime = SMRemoteObjectManager.Instance.DBMaintenance.InquiryStatusChangeRequest(
                    lastAccessTime, ref progress, ref _result, ref _errDataList, ref _isFishEyeDisplayMethodMessage);
                _workProgressDialog.ReportProgress(progress);

            }
        }
    }

}
