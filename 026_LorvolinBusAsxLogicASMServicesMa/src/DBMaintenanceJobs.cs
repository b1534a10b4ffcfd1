/*
 * Backs the database save, load, sync and initialise requests. Each public job method hands Run a
 * delegate that calls Save, Load or Delete with one of the file lists and, for load and delete,
 * the service that owns those files. Run and the worker thread report through SetStatus, which
 * updates the shared state fields under _syncRoot, stamps a strictly increasing change time and
 * wakes any caller blocked in InquiryStatusChangeRequest. A poller passes each returned time back
 * as the next startTime, so it only blocks until something new happens. A sync time given to
 * SetSyncDBDt goes into later saves, and GetSyncDBDt reads it back from an archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.ASMServicesManagerService
{
    /// <summary>
    /// DB の保存・読込・同期・初期化 (SMRemoteObject のイベント処理)
    /// </summary>
    /// <remarks>
    /// Each job runs on a thread of its own and returns 0 at once; its progress (0 to 100), result
    /// (0: 成功, -1: 失敗) and error texts are read by InquiryStatusChangeRequest. A saved file is a
    /// zip archive of the database files (and the sync time set by SetSyncDBDt). A load or an init
    /// stops the service that holds the databases and starts it again.
    /// </remarks>
    internal class DBMaintenanceJobs
    {
        private const string TRACE_FILE_NAME = "DBMaintenanceJobs";

        /// <summary>同期日時を保存するエントリ名</summary>
        private const string SyncDBDtEntry = "syncdbdt";

        /// <summary>
        /// Archive entry names are these bare file names, which Save, Load and Delete join with
        /// DBFolder; the local and TL lists go with the ASDB service and the HDD info list with
        /// HDDSmartInfo.
        /// </summary>
        private static readonly string[] LocalDBFiles = { "asdb.db", "asuserdb.db" };
        private static readonly string[] TLDBFiles = { "astldb.db" };
        private static readonly string[] HDDInfoDBFiles = { "ashddInfo.db" };

        /// <summary>DB フォルダ (as SQLiteDBConnectString)</summary>
        private static string DBFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");

        private static string ASDB => ASMServiceType.ASDBService.ServiceName();
        private static string HDDSmartInfo => ASMServiceType.HDDSmartInfo.ServiceName();

        private readonly object _syncRoot = new object();
        /// <summary>
        /// Starts at 100 with result 0, so an inquiry made before any job has run reads as finished
        /// and successful.
        /// </summary>
        private int _percent = 100;
        private int _result;
        private List<string> _errDataList = new List<string>();
        private DateTime _changedTime = DateTime.MinValue;
        /// <summary>
        /// Null until SetSyncDBDt is called and never cleared afterwards, so a value set once goes
        /// into every later save.
        /// </summary>
        private string _syncDBDt;

        public int SaveDBData(string saveFilePath) => Run("SaveDBData", progress => Save(saveFilePath, LocalDBFiles, progress));

        public int LoadDBData(string loadFilePath, string exeDistinction) => Run("LoadDBData", progress => Load(loadFilePath, LocalDBFiles, ASDB, progress));

        public int SyncDBData(string loadFilePath, string exeDistinction) => Run("SyncDBData", progress => Load(loadFilePath, LocalDBFiles, ASDB, progress));

        public int InitializeDBData(string loadFilePath, string exeDistinction) => Run("InitializeDBData", progress => Delete(LocalDBFiles, ASDB, progress));

        public int InitDBDataForLite() => Run("InitDBDataForLite", progress => Delete(LocalDBFiles, ASDB, progress));

        public int InitDBDataForHDDInfo() => Run("InitDBDataForHDDInfo", progress => Delete(HDDInfoDBFiles, HDDSmartInfo, progress));

        public int SaveTLDBData(string saveFilePath) => Run("SaveTLDBData", progress => Save(saveFilePath, TLDBFiles, progress));

        public int LoadTLDBData(string loadFilePath) => Run("LoadTLDBData", progress => Load(loadFilePath, TLDBFiles, ASDB, progress));

        public int LoadHDDInfoDBData(string loadFilePath) => Run("LoadHDDInfoDBData", progress => Load(loadFilePath, HDDInfoDBFiles, HDDSmartInfo, progress));

        /// <summary>次の保存で書く同期日時</summary>
        public int SetSyncDBDt(string syncDBDt)
        {
            _syncDBDt = syncDBDt;
            return 0;
        }

        /// <summary>保存ファイルの同期日時 (0: 取得、-1: なし)</summary>
        public int GetSyncDBDt(string loadFilePath, ref string syncDBDt)
        {
            try
            {
                // A missing file, a file that is not a zip archive or an unreadable entry lands in
                // the catch and returns -1, as does a missing entry; on -1 syncDBDt keeps the
                // caller's value.
                using (ZipArchive zip = new ZipArchive(File.OpenRead(loadFilePath), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry entry = zip.GetEntry(SyncDBDtEntry);
                    if (entry == null)
                    {
                        return -1;
                    }
                    using (StreamReader reader = new StreamReader(entry.Open()))
                    {
                        syncDBDt = reader.ReadToEnd();
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "GetSyncDBDt: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 状態変更問合せ: waits up to a second for a change after startTime, then returns the state
        /// and the time of its last change.
        /// </summary>
        public DateTime InquiryStatusChangeRequest(DateTime startTime, ref int percent, ref int result, ref List<string> errDataList, ref bool isFishEyeDisplayMethodMessage)
        {
            lock (_syncRoot)
            {
                // Waits only when nothing has changed since startTime; Monitor.Wait releases the
                // lock while waiting and returns on a SetStatus pulse or after 1000 ms, and in the
                // timeout case the unchanged state and time are returned.
                if (_changedTime <= startTime)
                {
                    Monitor.Wait(_syncRoot, 1000);
                }
                percent = _percent;
                result = _result;
                // Hands back a copy, so the caller never holds the list that a later SetStatus may
                // replace.
                errDataList = new List<string>(_errDataList);
                return _changedTime;
            }
        }

        public void FinishProcess(int result)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Info, "FinishProcess(" + result + ")");
        }

        private void SetStatus(int percent, int result, List<string> errDataList)
        {
            lock (_syncRoot)
            {
                _percent = percent;
                _result = result;
                // Progress updates pass null and so keep the error list that was set when the job
                // started or failed.
                if (errDataList != null)
                {
                    _errDataList = errDataList;
                }
                DateTime now = DateTime.UtcNow;
                // Keeps the change time strictly increasing even when two updates fall in the same
                // clock tick or the clock steps back: if the last time was T and now is also T, it
                // becomes T plus one tick, so a poller holding T still sees a change.
                _changedTime = now > _changedTime ? now : _changedTime.AddTicks(1);
                Monitor.PulseAll(_syncRoot);
            }
        }

        /// <summary>処理をスレッドで開始する (progress starts at 0 before the call returns)</summary>
        private int Run(string name, Action<Action<int>> work)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Start, name);
            // Reset before the thread starts, so an inquiry made right after Run returns already
            // sees 0 percent, result 0, an empty error list and a new change time.
            SetStatus(0, 0, new List<string>());
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Steps report progress with result 0; success ends at 100, and any exception
                    // ends at 100 with result -1 and its message as the only error.
                    work(percent => SetStatus(percent, 0, null));
                    SetStatus(100, 0, null);
                }
                catch (Exception ex)
                {
                    APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, name + ": " + ex.ToString());
                    SetStatus(100, -1, new List<string> { ex.Message });
                }
            });
            // A background thread does not keep the process alive, so an unfinished job ends with
            // the process.
            thread.IsBackground = true;
            thread.Start();
            return 0;
        }

        private void Save(string saveFilePath, string[] files, Action<int> progress)
        {
            // FileMode.Create replaces any existing file at saveFilePath.
            using (ZipArchive zip = new ZipArchive(new FileStream(saveFilePath, FileMode.Create), ZipArchiveMode.Create))
            {
                for (int i = 0; i < files.Length; i++)
                {
                    string file = Path.Combine(DBFolder, files[i]);
                    if (File.Exists(file))
                    {
                        // FileShare.ReadWrite lets the copy open a file that the service may still
                        // have open for writing.
                        using (Stream target = zip.CreateEntry(files[i]).Open())
                        using (FileStream source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            source.CopyTo(target);
                        }
                    }
                    // Saving spans 0 to 90 percent, and a missing database file gets no entry but
                    // still advances it: with the two local files it reports 45 then 90, with one
                    // file 90; Run sets 100 at the end.
                    progress((i + 1) * 90 / files.Length);
                }
                if (_syncDBDt != null)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(SyncDBDtEntry).Open()))
                    {
                        writer.Write(_syncDBDt);
                    }
                }
            }
        }

        private void Load(string loadFilePath, string[] files, string serviceName, Action<int> progress)
        {
            // The archive is opened before the service is stopped, so a missing or invalid file
            // fails the job without touching the service.
            using (ZipArchive zip = new ZipArchive(File.OpenRead(loadFilePath), ZipArchiveMode.Read))
            {
                WithServiceStopped(serviceName, () =>
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        ZipArchiveEntry entry = zip.GetEntry(files[i]);
                        // A file absent from the archive leaves the existing database file as it
                        // is.
                        if (entry != null)
                        {
                            using (Stream source = entry.Open())
                            using (FileStream target = File.Create(Path.Combine(DBFolder, files[i])))
                            {
                                source.CopyTo(target);
                            }
                        }
                        // Loading reports from 10 to 90 percent: two files give 50 then 90, one
                        // file gives 90.
                        progress(10 + (i + 1) * 80 / files.Length);
                    }
                });
            }
        }

        private void Delete(string[] files, string serviceName, Action<int> progress)
        {
            WithServiceStopped(serviceName, () =>
            {
                foreach (string file in files)
                {
                    // File.Delete raises no error for a file that does not exist, and the folder
                    // has already been created.
                    File.Delete(Path.Combine(DBFolder, file));
                }
                progress(50);
            });
        }

        /// <summary>DB を使うサービスを止めて処理し、動いていたなら再び開始する</summary>
        private static void WithServiceStopped(string serviceName, Action action)
        {
            // Only a service found running is stopped and later restarted; if the stop returns
            // nonzero, the exception skips the action and Run reports the job as failed.
            bool running = !ASMServiceManager.IsStopped(serviceName);
            if (running && ASMServiceManager.StopService(serviceName) != 0)
            {
                throw new InvalidOperationException(serviceName + " did not stop");
            }
            try
            {
                Directory.CreateDirectory(DBFolder);
                action();
            }
            finally
            {
                // Runs in finally, so a service that was running is started again even when the
                // action threw.
                if (running)
                {
                    ASMServiceManager.StartService(serviceName);
                }
            }
        }
    }
}
