/*
 * Reads, writes, prunes and edits log rows of five kinds (alarm, hardware, network, system,
 * operation) through one SqlLogInfo helper. Each call fills fields of the helper's
 * DataLogInfoModel, passes one of its callbacks to SQLiteDBConnection.ExecTransCommand on the
 * "AlarmLog" queue for alarm rows or the "LogInfo" queue for all others, then reads counts or
 * LogInfoModels back from the same helper. Count limits come from XML settings named in the three
 * key arrays, gathered by MaxLogData. Every insert first calls DeleteLogInfo to prune against the
 * registration limit, and alarm inserts can be queued and written as one batch. Because the model
 * is reused, a field set by one call stays for the next unless overwritten.
 */
#define TRACE

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.Const;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    //***********************************************************************************
    // ログ情報(DB操作クラス)
    //***********************************************************************************
    public class LogInfo : IAddLogInfo, ICommand, IAlarmLog, IHardwareErrorLog, INetworkErrorLog, ISystemErrorLog, IAddMainLogInfo, IDisposable
    {
        #region フィールド
        //------------------------------------------------------------------------
        // ログ削除件数選択(ログ種別)
        //------------------------------------------------------------------------
        private static string[] DeleLogCountArray = new string[]{
            "AfterDelAlarmLog"              // アラームログ
          , "AfterDelHardwareErrorLog"      // 機器状態警告ログ
          , "AfterDelNetworkErrorLog"       // ネット状態警告ログ
          , "AfterDelSystemLog"             // システム状態警告ログ
          , "AfterDelOperationLog"};        // 操作履歴ログ

        //------------------------------------------------------------------------
        // ログ登録上限数選択(ログ種別)
        //------------------------------------------------------------------------
        private static string[] MaxRegistCountArray = new string[]{
            "MaxAlarmLog"                   // アラームログ
          , "MaxHardwareErrorLog"           // 機器状態警告ログ
          , "MaxNetworkErrorLog"            // ネット状態警告ログ
          , "MaxSystemLog"                  // システム状態警告ログ
          , "MaxOperationLog"};             // 操作履歴ログ

        //------------------------------------------------------------------------
        // ログ表示上限数選択(ログ種別)
        //------------------------------------------------------------------------
        private static string[] MaxDispCountArray = new string[]{
            "MaxDispAlarmLog"               // アラームログ
          , "MaxDispHardwareErrorLog"       // 機器状態警告ログ
          , "MaxDispNetworkErrorLog"        // ネット状態警告ログ
          , "MaxDispLogForSetupAp"          // システム状態警告ログ
          , "MaxDispLogForSetupAp"};        // 操作履歴ログ

        //------------------------------------------------------------------------
        // ログ備考文字列サイズ
        //------------------------------------------------------------------------
        private int MAX_NOTE = 256;

        //------------------------------------------------------------------------
        // ログ登録・削除DBアクセスクラス
        //------------------------------------------------------------------------
        private SqlLogInfo sqlLogInfo = new SqlLogInfo();
        /// <summary>
        /// Holds SqlLogInfo instances whose insert callbacks are waiting to run together. While a
        /// batch is open, AddLog appends the current sqlLogInfo here and replaces it with a fresh
        /// one. Once isExecLater is false, AddLog runs every queued RegisterLogInfoExecTrans in one
        /// ExecTransCommand call, disposes each instance and clears the list. A non-empty list also
        /// makes the next AddLog call join the queue and flush it, so entries left behind after an
        /// interrupted batch are written together with the following insert.
        /// </summary>
        private List<SqlLogInfo> sqlLogInfoList = new List<SqlLogInfo>();

        //------------------------------------------------------------------------
        // 登録におけるログ内容最大文字数
        //------------------------------------------------------------------------
        private int MAX_LOG_CONTENTS = 100;

        //------------------------------------------------------------------------
        // ログ登録時の各項目のデフォルト値
        //------------------------------------------------------------------------
        private const int DEF_RPTID = 0;
        /// <summary>
        /// These zeros and the empty note are written by AddLog, AddLogExt and AddLogExp into the
        /// report-related columns of every new row. UpdateAlarmLog falls back to them when an
        /// argument does not pass DBCommon.InputCheck. All the numeric defaults are 0, so swapping
        /// one for another in a fallback changes nothing numerically.
        /// </summary>
        private const int DEF_SEXID = 0;
        private const int DEF_AGEID = 0;
        private const int DEF_GRPID = 0;
        private const int DEF_COUNTRYID = 0;
        private const string DEF_NOTE = "";
        private const int DEF_RESULTID = 0;

        /// <summary>
        /// True while the batch overload of AddAlarmLog is feeding any entry except the last one in
        /// its list. While it is true, AddLog queues the entry instead of writing it, and
        /// DeleteLogInfo skips pruning. The batch overload resets it to false in a finally block,
        /// so single inserts made afterwards write at once.
        /// </summary>
        private bool isExecLater = false;

        //------------------------------------------------------------------------
        // 取得ログ配列
        //------------------------------------------------------------------------
        public Collection<LogInfoModel> LogInfoModels
        {
            get
            {
                // Returns the collection currently held by sqlLogInfo, so it reflects the last
                // query run through this object. After AddLog swaps in a new SqlLogInfo during a
                // batch, it refers to the new instance's collection instead.
                return this.sqlLogInfo.LogInfoModels;
            }
        }
        #endregion

        #region IDisposeメンバ
        //-------------------------------------------------------------------------
        // Dispose用 メソッド
        //-------------------------------------------------------------------------
        public void Dispose()
        {
            // Calling Dispose twice is harmless because Dispose(bool) nulls sqlLogInfo the first
            // time. Any other member called afterwards dereferences the null field and throws
            // NullReferenceException.
            Dispose(true);
            //-------------------------------------------------------------------------
            // GC.SuppressFinalize()
            //  ファイナライザの起動を抑止する
            //-------------------------------------------------------------------------
            GC.SuppressFinalize(this);
        }

        //-------------------------------------------------------------------------
        // Disposeの実体
        //-------------------------------------------------------------------------
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed SqlLogInfo is released, and only on the path from Dispose(). The
            // class declares no finalizer, so the false branch has nothing to do.
            if (disposing)
            {
                if (sqlLogInfo != null)
                {
                    sqlLogInfo.Dispose();
                    sqlLogInfo = null;
                }
            }
        }
        #endregion

        #region アラームログ参照
        /// <summary>
        /// アラームログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Reads the alarm display limit and registration limit through MaxLogData. The display
            // limit goes in as LogCount, and logAll picks MaxNumber: the registration limit when
            // true, the display limit otherwise. For example, MaxDispCount 500 and
            // MaxRegisterCount 10000 give 500/10000 with logAll true and 500/500 with it false.
            // GetLogInfo returns RTN_SUCCESS when rows came back and ERR_NOTFOUND_RESULT when none
            // did.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // No range is supplied here, so fixed dates are passed instead. GetLogInfo turns the
            // end into endDate.Date.AddDays(1): 9999/12/30 23:59:59 becomes 9999/12/31 00:00:00,
            // while the start stays 9999/12/31 23:59:59. Convert.ToDateTime parses with the
            // current thread culture, so these strings must stay in a form that culture accepts.
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// アラームログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetAlarmLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // Uses the same limit choice as the overload above. The count from GetLogInfo lands in
            // a local and is dropped. Whatever the caller passed in by ref, logData ends as the
            // helper's collection on success or as null when nothing was found.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// アラームログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetAlarmLog(bool logAll, DateTime startDate,
                                DateTime endDate, out Collection<LogInfoModel> logData,
                                out int logCount)
        {
            // Takes the caller's range. The start passes through unchanged, while GetLogInfo moves
            // the end to the following midnight; for example, an end of 2020-05-10 14:30 is sent
            // as 2020-05-11 00:00. The zero given to logCount is always overwritten by the value
            // GetLogInfo reads back.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// アラームログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetAlarmLog(bool logAll, DateTime startDate,
                                DateTime endDate, ref Collection<LogInfoModel> logData)
        {
            // Ref form of the ranged alarm read. It drops the count and, like the other ref
            // overloads, leaves logData null when GetLogInfo finds no rows.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// アラームログ参照
        /// </summary>
        /// <param name="logSequences">ログ配列</param>
        /// <param name="logData"></param>
        /// <returns></returns>
        public int GetAlarmLog(int[] logSequences, ref Collection<LogInfoModel> logData)
        {
            // Fetches alarm rows by sequence number rather than by date. There is no logAll flag
            // here, so MaxNumber is always the registration limit, and the display limit still
            // goes in as LogCount. The sequence overload of GetLogInfo runs GapLogInfoExecTrans
            // and reports no count.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数取得
            //--------------------------------------
            maxNumber = maxCount.MaxRegisterCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            return this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, logSequences, out logData);
        }
        #endregion

        #region 機器状態警告ログ参照
        /// <summary>
        /// 機器状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Follows the alarm flow with HardErrorLog as the type. MaxLogData therefore reads the
            // hardware entries of the three key arrays, and the query runs on the "LogInfo" queue
            // rather than "AlarmLog". GetLogInfo skips alarm-name rewriting for this type.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetHardwareErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.HardErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // Same fixed dates as the alarm read; GetLogInfo sends the end as 9999/12/31 00:00:00.
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.HardErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 機器状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetHardwareErrorLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // Ref form without a range. The count is discarded, and logData ends as the helper's
            // collection or as null.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetHardwareErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.HardErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.HardErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 機器状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Ranged hardware read. The start is used as given, and GetLogInfo moves the end to
            // the next midnight; for example, 2021-03-01 09:15 becomes 2021-03-02 00:00.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetHardwareErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.HardErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.HardErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 機器状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Unlike its alarm counterpart, this ranged overload returns logData through out, so
            // callers need not initialise it. The count is dropped.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetHardwareErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.HardErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.HardErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 機器状態警告ログ 参照
        /// </summary>
        /// <param name="logSequences">ログ配列</param>
        /// <param name="logData"></param>
        /// <returns></returns>
        public int GetHardwareErrorLog(int[] logSequences, ref Collection<LogInfoModel> logData)
        {
            // Sequence lookup for hardware rows. With no logAll flag, the registration limit is
            // always MaxNumber, and the query runs through GapLogInfoExecTrans on the "LogInfo"
            // queue.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetHardwareErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.HardErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数取得
            //--------------------------------------
            maxNumber = maxCount.MaxRegisterCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            return this.GetLogInfo(Common.ConstDB.DataValue.HardErrorLog, maxLogCount, maxNumber, logSequences, out logData);

        }
        #endregion

        #region ネット状態警告ログ参照
        /// <summary>
        /// ネット状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Network reads follow the same pattern, with NetErrorLog selecting the network
            // entries of the key arrays and the "LogInfo" queue. This class has no sequence-number
            // overload for this type.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetNetworkErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.NetErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // Fixed far-future dates, shifted by GetLogInfo exactly as in the alarm read.
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.NetErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// ネット状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetNetworkErrorLog(bool logAll, ref Collection<LogInfoModel> logData)
        {
            // Ref form; the count is read into a local and dropped.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetNetworkErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.NetErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.NetErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// ネット状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Ranged network read. The end is moved to the next midnight inside GetLogInfo, and
            // logCount receives the value read back from the model.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetNetworkErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.NetErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.NetErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// ネット状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData)
        {
            // Ref form of the ranged network read. On no rows, logData is replaced by null.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetNetworkErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.NetErrorLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.NetErrorLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }
        #endregion

        #region システム状態警告ログ参照
        /// <summary>
        /// システム状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // System reads use SystemLog, whose display limit comes from the key
            // "MaxDispLogForSetupAp". Operation reads use that same key, so changing the setting
            // moves both display limits together, while registration and delete limits stay
            // separate per type.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetSystemErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.SystemLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.SystemLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// システム状態警告ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // No-range overload returning logData through out; the count is dropped.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetSystemErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.SystemLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.SystemLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// システム状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Ranged system read with the count returned. Success is judged on rows present, not
            // on the count.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetSystemErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.SystemLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.SystemLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// システム状態警告ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Ranged system read without the count; logData comes back through out.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetSystemErrorLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.SystemLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.SystemLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }
        #endregion

        #region 操作履歴ログ参照
        /// <summary>
        /// 操作履歴ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Operation reads share the display-limit key with system reads. Their registration
            // and delete limits have keys of their own.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.GetManualRecording()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.OperationLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // Fixed dates again; GetLogInfo sends 9999/12/31 00:00:00 as the end.
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.OperationLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 操作履歴ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // No-range operation read with logData through out; the count is discarded.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.GetManualRecording()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.OperationLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.OperationLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 操作履歴ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Ranged operation read. Start as given, end moved to the following midnight, and
            // logCount read back from the model.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetOperationLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.OperationLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.OperationLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// 操作履歴ログ参照
        /// （DatePicker指定有り）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">ログ配列</param>
        /// <returns>取得結果</returns>
        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Ranged operation read without the count.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetOperationLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.OperationLog);
            maxLogCount = maxCount.MaxDispCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.OperationLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }
        #endregion

        #region ログ取得
        /// <summary>
        /// ログ取得
        /// </summary>
        /// <param name="logStatus">ログ状態</param>
        /// <param name="maxLogCount">表示件数</param>
        /// <param name="maxNumber">表示最大件数</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">取得結果</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        private int GetLogInfo(int logStatus, int maxLogCount, int maxNumber, DateTime startDate,
                                DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Central date-range reader. It writes the type, limits and dates into the shared
            // model, runs LogInfoExecTrans on the queue for that type, then reads the count and
            // the rows back from sqlLogInfo. Success depends only on LogInfoModels holding at
            // least one entry, not on the count. For alarm rows it also rewrites LogContents in
            // place with user-defined names, so callers get display names rather than the stored
            // text.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetLogInfo)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            // logData starts as null so that the not-found path returns null rather than a
            // collection from an earlier query.
            logData = null;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            // maxLogCount goes into LogCount and maxNumber into MaxNumber. LogCount is read back
            // after the query into logCount, so the same field carries a limit in and a count out.
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            // The end is moved to midnight at the start of the next day; for example, 2022-07-04
            // 18:00 becomes 2022-07-05 00:00, so the whole end day lies before the bound.
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate.Date.AddDays(1);

            // The delegate is bound to the current sqlLogInfo instance, so the callback sees the
            // model fields set just above.
            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.LogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            if (logStatus == Common.ConstDB.DataValue.AlarmLog)    // アラームログの場合
            {
                // Alarm rows use the "AlarmLog" queue and every other type uses "LogInfo", the
                // same queue the insert paths pick for that type.
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }
            // Read after the query, so logCount holds whatever value LogInfoExecTrans leaves in
            // the field that was written above as a limit.
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                // logData is the helper's own collection, not a copy, and the rename loop below
                // edits its items in place.
                logData = this.sqlLogInfo.LogInfoModels;
                // The user-defined name list is fetched from the remote ASDB object on every
                // successful read, whatever the log type, though only alarm rows use it below.
                // itemId comes from the "iVmdUserDefined" constant.
                int itemId = ConstantManager.Instance.GetAsInt("iVmdUserDefined");

                List<IvmdUserDefinedModel> userDefinedList = new List<IvmdUserDefinedModel>();

                ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref userDefinedList, itemId);

                if(logStatus == Common.ConstDB.DataValue.AlarmLog)
                {
                    foreach(LogInfoModel log in logData)
                    {
                        // Rows whose MessageId equals AlarmLog.MessageId.None keep their stored
                        // text. Other ids are cast to byte, which in the default unchecked context
                        // keeps only the low 8 bits; for example, 300 is matched as 44.
                        if(log.MessageId != (int)Common.ConstDB.AlarmLog.MessageId.None)
                        {
                            string message = log.LogContents;
                            // AlarmNameChange works on a local copy, and the result is assigned
                            // back because a property cannot be passed by ref.
                            this.AlarmNameChange((byte)log.MessageId, ref message, userDefinedList);
                            log.LogContents = message;
                        }
                    }
                }

            }
            else
            {
                // No rows gives ERR_NOTFOUND_RESULT and a null logData, although logCount has
                // already been set from the model.
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }

        /// <summary>
        /// ログ取得
        /// </summary>
        /// <param name="logStatus">ログ状態</param>
        /// <param name="maxLogCount">表示件数</param>
        /// <param name="maxNumber">表示最大件数</param>
        /// <param name="logSequences">リストビューのログ配列</param>
        /// <param name="logData">取得結果</param>
        /// <returns></returns>
        private int GetLogInfo(int logStatus, int maxLogCount, int maxNumber, int[] logSequences, out Collection<LogInfoModel> logData)
        {
            // Sequence-based reader. It stores the sequence array instead of dates and runs
            // GapLogInfoExecTrans, so StartDate and EndDate keep whatever an earlier date query
            // left. It reads no count back, but applies the same success test and alarm renaming
            // as the date-range reader.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetLogInfo)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            logData = null;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            // The array reference itself is stored on the model, not a copy of its contents.
            this.sqlLogInfo.DataLogInfoModel.LogSequences = logSequences;

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.GapLogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            if (logStatus == Common.ConstDB.DataValue.AlarmLog)    // アラームログの場合
            {
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                logData = this.sqlLogInfo.LogInfoModels;
                int itemId = ConstantManager.Instance.GetAsInt("iVmdUserDefined");

                List<IvmdUserDefinedModel> userDefinedList = new List<IvmdUserDefinedModel>();

                ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref userDefinedList, itemId);

                if (logStatus == Common.ConstDB.DataValue.AlarmLog)
                {
                    foreach (LogInfoModel log in logData)
                    {
                        if (log.MessageId != (int)Common.ConstDB.AlarmLog.MessageId.None)
                        {
                            string message = log.LogContents;
                            this.AlarmNameChange((byte)log.MessageId, ref message, userDefinedList);
                            log.LogContents = message;
                        }
                    }
                }

            }
            else
            {
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }
        #endregion

        #region ログ取得(設定操作履歴ログ)
        /// <summary>
        /// ログ取得(設定操作履歴ログ)
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logStatus">取得ログ種別</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">取得結果</param>
        /// <param name="logCount">総取得件数</param>
        /// <returns>取得結果</returns>
        public int GetDatPeriodLog(bool logAll, int logStatus, DateTime startDate,
                                DateTime endDate, ref Collection<LogInfoModel> logData,
                                ref int logCount)
        {
            // Reader for the settings screen. A switch picks the limits for the requested type,
            // then logAll decides the counts from the delete-count setting. With logAll true,
            // LogCount and MaxNumber both equal the delete count; with it false, LogCount is the
            // delete count and MaxNumber is the display limit. For example, delete 300 and display
            // 100 give 300/300 or 300/100. The read goes through GetSetingLogInfo, which does not
            // shift the end date.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetOperationLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;
            LogMaxCountModel maxCount = null;

            //--------------------------------------
            // ログ最大表示件数、最大取得件数取得
            //--------------------------------------
            switch (logStatus)
            {
                // A logStatus outside these five cases leaves maxCount null. That only matters
                // when logAll is false, where maxCount.MaxDispCount then throws
                // NullReferenceException.
                case ConstAsDB.DataValue.AlarmLog:                      //アラームログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.AlarmLog);
                    break;
                case ConstAsDB.DataValue.HardErrorLog:                  //機器状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.HardErrorLog);
                    break;
                case ConstAsDB.DataValue.NetErrorLog:                   //ネット状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.NetErrorLog);
                    break;
                case ConstAsDB.DataValue.OperationLog:                  //操作履歴ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.OperationLog);
                    break;
                case ConstAsDB.DataValue.SystemLog:                     //システム状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.SystemLog);
                    break;
            }

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                //削除表示件数取得
                maxNumber = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                // DBCommon.GetIntValueFromXml receives the delete-count key array and the type,
                // the same lookup MaxLogData stores as DeleteLogCount; here both counts get that
                // one value.
                maxLogCount = maxNumber;
            }
            else
            {
                // LogCount keeps the delete-count setting, and only MaxNumber switches to the
                // display limit taken from maxCount.
                maxLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                //表示MAX件数取得
                maxNumber = maxCount.MaxDispCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetSetingLogInfo(logStatus, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// ログ参照
        /// （DatePicker指定無し）
        /// </summary>
        /// <param name="logAll">ログ参照数MAXフラグ</param>
        /// <param name="logStatus">取得ログ種別</param>
        /// <param name="logData">ログ配列</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        public int GetDatePeriodLog(bool logAll, int logStatus, ref Collection<LogInfoModel> logData, ref int logCount)
        {
            // No-range form of the settings reader, with the same switch and count rules. Because
            // GetSetingLogInfo does not shift the end, the model receives 9999/12/30 23:59:59
            // exactly, unlike on the GetLogInfo path.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetOperationLog)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            logCount = 0;
            int retrunCode;
            LogMaxCountModel maxCount = null;

            //--------------------------------------
            // ログ最大表示件数、最大取得件数取得
            //--------------------------------------
            switch (logStatus)
            {
                case ConstAsDB.DataValue.AlarmLog:                      //アラームログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.AlarmLog);
                    break;
                case ConstAsDB.DataValue.HardErrorLog:                  //機器状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.HardErrorLog);
                    break;
                case ConstAsDB.DataValue.NetErrorLog:                   //ネット状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.NetErrorLog);
                    break;
                case ConstAsDB.DataValue.OperationLog:                  //操作履歴ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.OperationLog);
                    break;
                case ConstAsDB.DataValue.SystemLog:                     //システム状態警告ログの場合
                    maxCount = this.MaxLogData(ConstAsDB.DataValue.SystemLog);
                    break;
            }

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                //削除表示件数取得
                maxNumber = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                maxLogCount = maxNumber;
            }
            else
            {
                maxLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                //表示MAX件数取得
                maxNumber = maxCount.MaxDispCount;
            }

            // These fixed dates reach the model unchanged, since GetSetingLogInfo stores endDate
            // as passed.
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetSetingLogInfo(logStatus, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// ログ取得
        /// </summary>
        /// <param name="logStatus">ログ状態</param>
        /// <param name="maxLogCount">表示件数</param>
        /// <param name="maxNumber">表示最大件数</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">取得結果</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        private int GetSetingLogInfo(int logStatus, int maxLogCount, int maxNumber, DateTime startDate,
                                DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Same steps as the date-range GetLogInfo, except that it runs SettingLogInfoExecTrans
            // and stores endDate exactly as passed, with no move to the next midnight. Count
            // read-back, the success test and alarm renaming work the same way.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetLogInfo)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            logData = null;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            // No AddDays here, so an end of 2022-07-04 18:00 stays 18:00, not the following
            // midnight.
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate; 

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.SettingLogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            if (logStatus == Common.ConstDB.DataValue.AlarmLog)    // アラームログの場合
            {
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                logData = this.sqlLogInfo.LogInfoModels;

                // As in GetLogInfo, the user-defined list is fetched for any type that returned
                // rows, but only alarm rows are renamed.
                int itemId = ConstantManager.Instance.GetAsInt("iVmdUserDefined");

                List<IvmdUserDefinedModel> userDefinedList = new List<IvmdUserDefinedModel>();

                ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref userDefinedList, itemId);

                if (logStatus == Common.ConstDB.DataValue.AlarmLog)
                {
                    foreach (LogInfoModel log in logData)
                    {
                        if (log.MessageId != (int)Common.ConstDB.AlarmLog.MessageId.None)
                        {
                            string message = log.LogContents;
                            this.AlarmNameChange((byte)log.MessageId, ref message, userDefinedList);
                            log.LogContents = message;
                        }
                    }
                }
            }
            else
            {
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }
        #endregion

        #region アラームログ登録
        //------------------------------------------------------------
        // 履歴ログ登録処理
        //------------------------------------------------------------
        public void AddAlarmLog(DateTime outbreakTime,  // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
                                string logContents, // 履歴ログ
                                int logEquipmentId, // 機器SEQ
                                int logCameraId,    // カメラSEQ
                                bool summerTimesFlag,   // サマータイムフラグ
                                int timeZone,           // タイムゾーン
                                int messageId,          // メッセージID
                                int categoryDiv,        // カテゴリ区分
                                bool repFlag,
                                DateTime cameraOutbreakTime)
        {
            // Alarm rows always get user SEQ 0 and screen id "--". LogStatus must be set before
            // AddLog, because AddLog first calls DeleteLogInfo, which reads LogStatus to pick the
            // limits and the queue. The two times are placed on the shared model here because
            // AddLog does not set them.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddAlarmLog)}()");

            int logUserSeq = 0;     // ユーザSEQ
            string screenId = "--"; // 操作画面ID

            // アラームリプレイ名称変更によるCAMERA_DATETIME項目
            this.sqlLogInfo.DataLogInfoModel.LogStatus = ConstAsDB.DataValue.AlarmLog;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;
            this.sqlLogInfo.DataLogInfoModel.CameraDateTime = cameraOutbreakTime;

            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv, repFlag);
        }

        /// <summary>
        /// Convenience overload that forwards with repFlag true. Every row added through it gets
        /// RepFlag true unless a caller uses the full overload.
        /// </summary>
        public void AddAlarmLog(DateTime outbreakTime,  // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
                                string logContents, // 履歴ログ
                                int logEquipmentId, // 機器SEQ
                                int logCameraId,    // カメラSEQ
                                bool summerTimesFlag,   // サマータイムフラグ
                                int timeZone,           // タイムゾーン
                                int messageId,          // メッセージID
                                int categoryDiv,
                                DateTime cameraOutbreakTime)
        {
            AddAlarmLog(
                outbreakTime,
                logContents,
                logEquipmentId,
                logCameraId,
                summerTimesFlag,
                timeZone,
                messageId,
                categoryDiv,
                true,
                cameraOutbreakTime);
        }

        /// <summary>
        /// Inserts a list of alarm entries so that their insert callbacks run together. isExecLater
        /// is true for every entry except the last, which makes AddLog queue each SqlLogInfo; the
        /// last entry triggers the combined write. An empty list writes nothing. If an entry
        /// throws, the finally block still clears isExecLater, and entries already queued stay in
        /// sqlLogInfoList until the next AddLog call flushes them.
        /// </summary>
        public void AddAlarmLog(List<AlarmLogArgs> alarmLogArgsList)
        {
            try
            {
            alarmLogArgsList.ForEach(args =>
            {
                // For three entries, indexes 0, 1 and 2 give true, true and false. IndexOf scans
                // the list for each entry, so n entries cost on the order of n squared
                // comparisons.
                isExecLater = (alarmLogArgsList.IndexOf(args) == alarmLogArgsList.Count - 1) ? false : true;
                AddAlarmLog(
                    args.outbreakTime,
                    args.logContents,
                    args.logEquipmentId,
                    args.logCameraId,
                    args.summerTimesFlag,
                    args.timeZone,
                    args.messageId,
                    args.categoryDiv,
                    args.repFlag,
                    args.cameraOutbreakTime);
            });
            }
            finally
            {
                isExecLater = false;
            }
        }

        /// <summary>
        /// Field bag holding one alarm entry for the batch overload. Its fields map one to one onto
        /// the parameters of the full AddAlarmLog overload, including repFlag, which the caller
        /// sets explicitly.
        /// </summary>
        public class AlarmLogArgs
        {
            public DateTime outbreakTime;  // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            public string logContents;      // 履歴ログ
            public int logEquipmentId;      // 機器SEQ
            public int logCameraId;         // カメラSEQ
            public bool summerTimesFlag;    // サマータイムフラグ
            public int timeZone;            // タイムゾーン
            public int messageId;           // メッセージID
            public int categoryDiv;         // カテゴリ区分
            public bool repFlag;            // 切出済み
            public DateTime cameraOutbreakTime; //カメラ発生時刻
        }
        #endregion


        #region ネット状態ログ登録
        //------------------------------------------------------------
        // ネットワーク警告ログ登録処理
        //------------------------------------------------------------
        public void AddNetworkErrorLog(string logContents,  // 履歴ログ
                                        int logEquipmentId, // 機器SEQ
                                        int logCameraId)    // カメラSEQ
        {
            // Takes the current moment from AsDateTime.FromNow and stores its Gmt value as the
            // outbreak time, together with that moment's time zone and summer-time flag, so the
            // row is stamped when this method runs. User SEQ, message id and category are 0, and
            // the screen id is "--".
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.AddnetworkErrorLog()");

            int logUserSeq = 0;             // ユーザSEQ
            AsDateTime dateTime = AsDateTime.FromNow();
            int timeZone = dateTime.TimeZone;   // タイムゾーン
            string screenId = "--"; // 操作画面ID
            bool summerTimesFlag = dateTime.Summertime;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dateTime.Gmt;      // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.NetErrorLog;

            AddLog(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }

        //------------------------------------------------------------
        // ネットワーク警告ログ登録処理
        //------------------------------------------------------------
        public void AddNetworkErrorLog(DateTime outbreakTime,   // 検査装置起動時刻
                                        string logContents,     // 履歴ログ
                                        int logEquipmentId,     // 機器SEQ
                                        int logCameraId,        // カメラSEQ
                                        bool summerTimesFlag,   // サマータイムフラグ
                                        int timeZone)           // タイムゾーン
        {
            // Same as above, but the time, time zone and summer-time flag come from the caller.
            // LogStatus and OutbreakTime are set before AddLog so its pruning step uses the
            // network limits.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.AddnetworkErrorLog()");

            int logUserSeq = 0;             // ユーザSEQ
            string screenId = "--"; // 操作画面ID
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.NetErrorLog;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;

            AddLog(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }

        /// <summary>
        /// ネットワーク警告ログ登録 機器名称付き
        /// </summary>
        /// <param name="outbreakTime"></param>
        /// <param name="logContents"></param>
        /// <param name="logEquipmentId"></param>
        /// <param name="logCameraId"></param>
        /// <param name="summerTimesFlag"></param>
        /// <param name="timeZone"></param>
        /// <param name="apparatusName"></param>
        public void AddNetworkErrorLogExp(DateTime outbreakTime,   // 検査装置起動時刻
                                        string logContents,     // 履歴ログ
                                        int logEquipmentId,     // 機器SEQ
                                        int logCameraId,        // カメラSEQ
                                        bool summerTimesFlag,   // サマータイムフラグ
                                        int timeZone,             // タイムゾーン
                                        string apparatusName    //機器名
            )
        {
            // Goes through AddLogExp, which also stores apparatusName as DispEquipmentName and
            // sets RepFlag true. This path writes at once and never joins an alarm batch.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddNetworkErrorLogExp)}()");

            int logUserSeq = 0;             // ユーザSEQ
            string screenId = "--"; // 操作画面ID
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.NetErrorLog;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;

            AddLogExp(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv,
                   true,
                   apparatusName);
        }
        #endregion

        #region 機器状態ログ登録
        //------------------------------------------------------------
        // 機器警告ログ登録処理（HDD SMART 情報サービスの呼び出し形式：メッセージID・カテゴリ区分なし）
        //------------------------------------------------------------
        public void AddHardwareErrorLog(DateTime outbreakTime, string logContents, int equipmentId, int equipmentType, bool isDST, int timeZone)
        {
            // equipmentType fills the camera SEQ slot of the full overload and isDST the
            // summer-time flag; message id and category are passed as 0.
            AddHardwareErrorLog(outbreakTime, logContents, equipmentId, equipmentType, isDST, timeZone, 0, 0);
        }

        //------------------------------------------------------------
        // 機器警告ログ登録処理
        //------------------------------------------------------------
        public void AddHardwareErrorLog(DateTime outbreakTime,  // 検査装置起動時刻
                                        string logContents,     // 履歴ログ
                                        int logEquipmentId,     // 機器SEQ
                                        int logCameraId,        // カメラSEQ
                                        bool summerTimesFlag,   // サマータイムフラグ
                                        int timeZone,           // タイムゾーン
                                        int messageId,          // メッセージID
                                        int categoryDiv)        // カテゴリ区分
        {
            // Hardware rows go through AddLog with user SEQ 0 and screen id "--", stamped with the
            // caller's outbreak time. Because LogStatus is set first, pruning counts hardware rows
            // against the hardware limit.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.RegisterEquipmentWarningLog()");

            int logUserSeq = 0;     // ユーザSEQ
            string screenId = "--"; // 操作画面ID
            this.sqlLogInfo.DataLogInfoModel.LogStatus = ConstAsDB.DataValue.HardErrorLog;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;

            AddLog(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }
        #endregion

        #region システム状態ログ登録
        //------------------------------------------------------------
        // システムログ登録処理
        //------------------------------------------------------------
        public void AddSystemErrorLog(string logContents,   // 履歴ログ
                                      int logEquipmentId,   // 機器SEQ
                                      int logCameraId,      // カメラSEQ
                                      int logUserSeq)       // ユーザSEQ
        {
            // Stamps the row with the current time, as AddNetworkErrorLog does, but the caller
            // supplies the user SEQ, which AddLog checks with DBCommon.InputCheck before writing.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddSystemErrorLog)}()");

            AsDateTime dateTime = AsDateTime.FromNow();
            int timeZone = dateTime.TimeZone;   // タイムゾーン
            string screenId = "--"; // 操作画面ID
            bool summerTimesFlag = dateTime.Summertime; // サマータイムフラグ
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dateTime.Gmt;      // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.SystemLog;

            AddLog(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }

        /// <summary>
        /// システム状態警告ログ登録 ユーザID付き
        /// </summary>
        /// <param name="logUserName">ユーザID</param>
        /// <param name="logContents">履歴ログ</param>
        /// <param name="logEquipmentId">機器SEQ</param>
        /// <param name="logCameraId">カメラSEQ</param>
        public void AddSystemErrorLogExt(string logContents,   // 履歴ログ
                                      int logEquipmentId,   // 機器SEQ
                                      int logCameraId,      // カメラSEQ
                                      string logUserName)       // ユーザID
        {
            // Records a user name instead of a user SEQ through AddLogExt. A null name throws
            // ArgumentException there, after the pruning step has already run.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddSystemErrorLogExt)}()");

            AsDateTime dateTime = AsDateTime.FromNow();
            int timeZone = dateTime.TimeZone;   // タイムゾーン
            string screenId = "--"; // 操作画面ID
            bool summerTimesFlag = dateTime.Summertime; // サマータイムフラグ
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dateTime.Gmt;      // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.SystemLog;

            AddLogExt(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserName,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }
        #endregion

        #region 操作履歴ログ登録
        //------------------------------------------------------------
        // 操作履歴ログ登録処理
        //------------------------------------------------------------
        public void AddOperationLog(string logContents,     // 履歴ログ
                                    int logEquipmentId,     // 機器SEQ
                                    int logCameraId,        // カメラSEQ
                                    int logUserSeq,         // ユーザSEQ
                                    string screenId)        // 操作画面ID
        {
            // Operation rows carry the caller's user SEQ and screen id. AddLog passes the screen
            // id through DBCommon.ConvertSingleQuote before storing it.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddOperationLog)}()");

            AsDateTime dateTime = AsDateTime.FromNow();
            int timeZone = dateTime.TimeZone;   // タイムゾーン
            bool summerTimesFlag = dateTime.Summertime; // サマータイムフラグ
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dateTime.Gmt;      // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.OperationLog;

            AddLog(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserSeq,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }

        /// <summary>
        /// 操作履歴ログ登録(ログインユーザID、ユーザ名)
        /// </summary>
        /// <param name="logContents">履歴ログ</param>
        /// <param name="logEquipmentId">機器SEQ</param>
        /// <param name="logCameraId">カメラSEQ</param>
        /// <param name="logUserId">ユーザID</param>
        /// <param name="screenId">操作画面ID</param>
        public void AddOperationLog(
                                        string logContents,     // 履歴ログ
                                        int logEquipmentId,     // 機器SEQ
                                        int logCameraId,        // カメラSEQ
                                        string logUserId,       // ユーザID
                                        string screenId)        // 操作画面ID
        {
            // Name-based operation log. It goes through AddLogExt, which stores logUserId in
            // LogUserName and writes at once, without batching.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddOperationLog)}()");

            AsDateTime dateTime = AsDateTime.FromNow();
            int timeZone = dateTime.TimeZone;   // タイムゾーン
            bool summerTimesFlag = dateTime.Summertime; // サマータイムフラグ
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dateTime.Gmt;      // 検査装置起動時刻(NULLの場合は、グレゴリオ暦の西暦0年1月1日0時0分0秒とする)
            int messageId = 0;      // メッセージID
            int categoryDiv = 0;    // カテゴリ区分
            this.sqlLogInfo.DataLogInfoModel.LogStatus = Common.ConstDB.DataValue.OperationLog;

            AddLogExt(logContents,
                   logEquipmentId,
                   logCameraId,
                   logUserId,
                   summerTimesFlag,
                   timeZone,
                   screenId,
                   messageId,
                   categoryDiv);
        }
        #endregion

        #region ログ登録
        //------------------------------------------------------------
        // ログ登録処理(repFlagパラメータ有り)
        //------------------------------------------------------------
        private void AddLog(string logContents, // 履歴ログ
                            int logEquipmentId, // 機器SEQ
                            int logCameraId,    // カメラSEQ
                            int logUserSeq,     // ユーザSEQ
                            bool summerTimeFlag,    // サマータイムフラグ
                            int timeZone,       // タイムゾーン
                            string screenId,    // 操作画面ID
                            int messageId,      // メッセージID
                            int categoryDiv,    // カテゴリ区分
                            bool repFlag
            )      
        {
            // Core insert. It prunes old rows, checks and copies each argument into the shared
            // model, resets the report columns to their defaults, then either writes at once or
            // queues the row for a batch. The checks run after pruning, so an ArgumentException
            // for a bad id still leaves the prune done and the fields set so far on the model. The
            // caller must already have set LogStatus and the time fields.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddLog)}()");

            //--------------------------------------
            // 登録処理の前に古いログの削除を行う
            //--------------------------------------
            this.DeleteLogInfo();

            //--------------------------------------
            // 履歴ログ
            //--------------------------------------
            if (logContents.Length > this.MAX_LOG_CONTENTS)
            {
                logContents = logContents.Substring(0, this.MAX_LOG_CONTENTS);
            }
            // Conversion runs after truncation, so the stored length is whatever
            // ConvertSingleQuote returns for the cut text.
            string work_LogContents = DBCommon.ConvertSingleQuote(logContents); //エラーログ
            this.sqlLogInfo.DataLogInfoModel.LogContents = work_LogContents;

            //--------------------------------------
            // 機器SEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logEquipmentId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logEquipmentId");
            }

            //--------------------------------------
            // カメラSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logCameraId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logCameraId");
            }

            //--------------------------------------
            // ユーザSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logUserSeq, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogUserSeq = logUserSeq;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logUserSeq");
            }

            //--------------------------------------
            // サマータイムフラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimeFlag;

            //--------------------------------------
            // タイムゾーン
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;

            //--------------------------------------
            // 操作画面ID
            //--------------------------------------
            string work_ScreenId = DBCommon.ConvertSingleQuote(screenId);
            this.sqlLogInfo.DataLogInfoModel.ScreenId = work_ScreenId;

            //--------------------------------------
            // メッセージID
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.MessageId = messageId;

            //--------------------------------------
            // カテゴリ区分
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            //--------------------------------------
            // 報告対象外フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ReportId = DEF_RPTID;

            //--------------------------------------
            // 性別フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SexId = DEF_SEXID;

            //--------------------------------------
            // 年代フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.AgeId = DEF_AGEID;

            //--------------------------------------
            // 群衆判定フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.GroupId = DEF_GRPID;

            //--------------------------------------
            // 備考
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.Note = DEF_NOTE;

            //--------------------------------------
            // 報告_発生国フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CountryId = DEF_COUNTRYID;

            //--------------------------------------
            // 報告_結果フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ResultId = DEF_RESULTID;

            //--------------------------------------
            // 切出済み
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.RepFlag = repFlag;

            //--------------------------------------
            // DBへの実際の登録処理
            //--------------------------------------
            if (isExecLater || sqlLogInfoList.Count > 0)
            {
                // Batch path, taken while a batch is open or while entries are still queued. The
                // filled SqlLogInfo is kept in the list and a new one replaces it, so the next
                // entry cannot overwrite the queued model's fields.
                sqlLogInfoList.Add(sqlLogInfo);
                sqlLogInfo = new SqlLogInfo();

                // Only the final entry of a batch, or a later single insert that finds leftovers,
                // flushes the queue. With three queued entries, the list yields three callbacks
                // run through a single ExecTransCommand call, after which each instance is
                // disposed and the list emptied.
                if (!isExecLater)
                {
                    List<SQLiteDBConnection.ExecTransCommandCallback> callbackList = new List<SQLiteDBConnection.ExecTransCommandCallback>();

                    sqlLogInfoList.ForEach(info =>
                    {
                        // Each callback is bound to its own SqlLogInfo, so it writes that
                        // instance's model rather than the current one.
                        callbackList.Add(info.RegisterLogInfoExecTrans);
                    });

                    switch (this.sqlLogInfo.DataLogInfoModel.LogStatus)      // ログの状態により処理を変更する
                    {
                        case Common.ConstDB.DataValue.AlarmLog:              // アラームログ
                            SQLiteDBConnection.ExecTransCommand("AlarmLog", callbackList);
                            break;

                        default:                                                // 警告ログ、操作履歴ログ
                            SQLiteDBConnection.ExecTransCommand("LogInfo", callbackList);
                            break;
                    }

                    sqlLogInfoList.ForEach(info =>
                    {
                        // Disposal happens only after the combined call returns. If
                        // ExecTransCommand throws, the instances stay queued and undisposed.
                        info.Dispose();
                    });

                    sqlLogInfoList.Clear();
                }
            }
            else
            {
                // Immediate path for single inserts. The callback runs against the current
                // sqlLogInfo, which stays in place for the next call.
                SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.RegisterLogInfoExecTrans;

                switch (this.sqlLogInfo.DataLogInfoModel.LogStatus)      // ログの状態により処理を変更する
                {
                    case Common.ConstDB.DataValue.AlarmLog:              // アラームログ
                        SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
                        break;

                    default:                                                // 警告ログ、操作履歴ログ
                        SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
                        break;
                }
            }
        }

        //------------------------------------------------------------
        // ログ登録処理
        //------------------------------------------------------------
        private void AddLog(string logContents, // 履歴ログ
                            int logEquipmentId, // 機器SEQ
                            int logCameraId,    // カメラSEQ
                            int logUserSeq,     // ユーザSEQ
                            bool summerTimeFlag,    // サマータイムフラグ
                            int timeZone,       // タイムゾーン
                            string screenId,    // 操作画面ID
                            int messageId,      // メッセージID
                            int categoryDiv)    // カテゴリ区分
        {
            // Overload without repFlag that forwards true. Hardware, network, system and operation
            // rows written through it all get RepFlag true.
            AddLog(
                logContents,
                logEquipmentId,
                logCameraId,
                logUserSeq,
                summerTimeFlag,
                timeZone,
                screenId,
                messageId,
                categoryDiv,
                true
                );
        }

        //------------------------------------------------------------
        // ログ登録処理
        //------------------------------------------------------------
        private void AddLogExt(string logContents, // 履歴ログ
                            int logEquipmentId, // 機器SEQ
                            int logCameraId,    // カメラSEQ
                            string logUserName,     // ユーザ名
                            bool summerTimeFlag,    // サマータイムフラグ
                            int timeZone,       // タイムゾーン
                            string screenId,    // 操作画面ID
                            int messageId,      // メッセージID
                            int categoryDiv)    // カテゴリ区分
        {
            // Insert path for name-based user logging. It applies the same pruning, truncation and
            // id checks as AddLog, but stores LogUserName instead of LogUserSeq, does not set
            // RepFlag, and always writes at once without looking at isExecLater or sqlLogInfoList.
            // Fields it does not set keep whatever the shared model last held.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddLogExt)}()");

            //--------------------------------------
            // 登録処理の前に古いログの削除を行う
            //--------------------------------------
            this.DeleteLogInfo();

            //--------------------------------------
            // 履歴ログ
            //--------------------------------------
            if (logContents.Length > this.MAX_LOG_CONTENTS)
            {
                logContents = logContents.Substring(0, this.MAX_LOG_CONTENTS);
            }
            string work_LogContents = DBCommon.ConvertSingleQuote(logContents); //エラーログ
            this.sqlLogInfo.DataLogInfoModel.LogContents = work_LogContents;

            //--------------------------------------
            // 機器SEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logEquipmentId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new System.ArgumentException("AddLogExt:logEquipmentId");
            }

            //--------------------------------------
            // カメラSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logCameraId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new System.ArgumentException("AddLogExt:logCameraId");
            }

            //--------------------------------------
            // ユーザ名
            //--------------------------------------
            if (null != logUserName)
            {
                this.sqlLogInfo.DataLogInfoModel.LogUserName = logUserName;
            }
            else
            {
                throw new System.ArgumentException("AddLogExt:logUserName");
            }

            //--------------------------------------
            // サマータイムフラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimeFlag;

            //--------------------------------------
            // タイムゾーン
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;

            //--------------------------------------
            // 操作画面ID
            //--------------------------------------
            string work_ScreenId = DBCommon.ConvertSingleQuote(screenId);
            this.sqlLogInfo.DataLogInfoModel.ScreenId = work_ScreenId;

            //--------------------------------------
            // メッセージID
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.MessageId = messageId;

            //--------------------------------------
            // カテゴリ区分
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            //--------------------------------------
            // 報告対象外フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ReportId = DEF_RPTID;

            //--------------------------------------
            // 性別フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SexId = DEF_SEXID;

            //--------------------------------------
            // 年代フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.AgeId = DEF_AGEID;

            //--------------------------------------
            // 群衆判定フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.GroupId = DEF_GRPID;

            //--------------------------------------
            // 備考
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.Note = DEF_NOTE;

            //--------------------------------------
            // 報告_発生国フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CountryId = DEF_COUNTRYID;

            //--------------------------------------
            // 報告_結果フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ResultId = DEF_RESULTID;


            //--------------------------------------
            // DBへの実際の登録処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.RegisterLogInfoExecTrans;

            // The queue follows the LogStatus set by the public caller. Both callers in this class
            // set SystemLog or OperationLog, so these writes go to "LogInfo".
            if (this.sqlLogInfo.DataLogInfoModel.LogStatus == Common.ConstDB.DataValue.AlarmLog)      // ログの状態により処理を変更する
            {
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }
        }

        //------------------------------------------------------------
        // ログ登録処理(機器名称付き)
        //------------------------------------------------------------
        private void AddLogExp(string logContents, // 履歴ログ
                            int logEquipmentId, // 機器SEQ
                            int logCameraId,    // カメラSEQ
                            int logUserSeq,     // ユーザSEQ
                            bool summerTimeFlag,    // サマータイムフラグ
                            int timeZone,       // タイムゾーン
                            string screenId,    // 操作画面ID
                            int messageId,      // メッセージID
                            int categoryDiv,    // カテゴリ区分
                            bool repFlag,
                            string apparatusName)
 
        {
            // Same as AddLog with repFlag, plus the device display name stored in
            // DispEquipmentName, but without the batching branch: it always writes at once. Its
            // exception messages carry the "AddLog:" prefix.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(AddLogExp)}()");

            //--------------------------------------
            // 登録処理の前に古いログの削除を行う
            //--------------------------------------
            this.DeleteLogInfo();

            //--------------------------------------
            // 履歴ログ
            //--------------------------------------
            if (logContents.Length > this.MAX_LOG_CONTENTS)
            {
                logContents = logContents.Substring(0, this.MAX_LOG_CONTENTS);
            }
            string work_LogContents = DBCommon.ConvertSingleQuote(logContents); //エラーログ
            this.sqlLogInfo.DataLogInfoModel.LogContents = work_LogContents;

            //--------------------------------------
            // 機器SEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logEquipmentId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logEquipmentId");
            }

            //--------------------------------------
            // カメラSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logCameraId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logCameraId");
            }

            //--------------------------------------
            // ユーザSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logUserSeq, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogUserSeq = logUserSeq;
            }
            else
            {
                throw new System.ArgumentException("AddLog:logUserSeq");
            }

            //--------------------------------------
            // サマータイムフラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimeFlag;

            //--------------------------------------
            // タイムゾーン
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;

            //--------------------------------------
            // 操作画面ID
            //--------------------------------------
            string work_ScreenId = DBCommon.ConvertSingleQuote(screenId);
            this.sqlLogInfo.DataLogInfoModel.ScreenId = work_ScreenId;

            //--------------------------------------
            // メッセージID
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.MessageId = messageId;

            //--------------------------------------
            // カテゴリ区分
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            //--------------------------------------
            // 報告対象外フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ReportId = DEF_RPTID;

            //--------------------------------------
            // 性別フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SexId = DEF_SEXID;

            //--------------------------------------
            // 年代フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.AgeId = DEF_AGEID;

            //--------------------------------------
            // 群衆判定フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.GroupId = DEF_GRPID;

            //--------------------------------------
            // 備考
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.Note = DEF_NOTE;

            //--------------------------------------
            // 報告_発生国フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CountryId = DEF_COUNTRYID;

            //--------------------------------------
            // 報告_結果フラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.ResultId = DEF_RESULTID;

            //--------------------------------------
            // 切出済み
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.RepFlag = repFlag;

            //--------------------------------------
            // 機器名
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.DispEquipmentName = apparatusName;

            //--------------------------------------
            // DBへの実際の登録処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.RegisterLogInfoExecTrans;

            // Its only caller, AddNetworkErrorLogExp, sets NetErrorLog, so this takes the
            // "LogInfo" queue.
            if (this.sqlLogInfo.DataLogInfoModel.LogStatus == Common.ConstDB.DataValue.AlarmLog)      // ログの状態により処理を変更する
            {
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }
        }

        //------------------------------------------------------------
        // 読込時における最大読込件数を取得する
        //------------------------------------------------------------
        private LogMaxCountModel MaxLogData(int logStatus)
        {
            //各ログのデータ型を取得
            this.sqlLogInfo.DataLogMaxCountModel.MaxDispCount = DBCommon.GetIntValueFromXml(MaxDispCountArray, logStatus);
            // Fills the helper's single DataLogMaxCountModel with the display, registration and
            // delete limits for the type, and returns that same object, not a copy. Every call
            // overwrites it, so a caller holding the returned model sees its values change on the
            // next MaxLogData call. DeleteLogInfo relies on this by adjusting the fields in place
            // right after calling here.
            this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount = DBCommon.GetIntValueFromXml(MaxRegistCountArray, logStatus);
            this.sqlLogInfo.DataLogMaxCountModel.DeleteLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
            return this.sqlLogInfo.DataLogMaxCountModel;
        }

        //------------------------------------------------------------
        // ログ削除(上限値によってはログを削除しない場合あり)
        //------------------------------------------------------------
        private void DeleteLogInfo()
        {
            // Prunes before each insert. It refreshes the limits for the model's LogStatus, counts
            // stored rows of that kind with GetRegistLogCount, and runs DeleteLogInfoExecTrans
            // when the count has reached MaxRegisterCount. Any exception is logged with the log
            // type and swallowed, so a failed prune never stops the insert that follows.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(DeleteLogInfo)}()");

            try
            {
                //--------------------------------------
                // 削除条件取得のパラメータセット
                //--------------------------------------
                this.MaxLogData(this.sqlLogInfo.DataLogInfoModel.LogStatus);
                // Deferred batch entries skip pruning. The check happens once, for the final
                // entry, with the limits lowered by the number of entries already queued.
                if (isExecLater)
                    return;

                // Lowering both limits by the queued count leaves room for rows not yet written; a
                // limit of 1000 with 4 queued entries prunes once 996 rows are stored. MaxLogData
                // resets the fields at the top of every call, so this subtraction never builds up
                // across calls.
                this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount -= sqlLogInfoList.Count;
                this.sqlLogInfo.DataLogMaxCountModel.DeleteLogCount -= sqlLogInfoList.Count;


                switch (this.sqlLogInfo.DataLogInfoModel.LogStatus)      // ログの状態により処理を変更する
                {
                    //--------------------------------------
                    // アラームログの時
                    //--------------------------------------
                    case Common.ConstDB.DataValue.AlarmLog:

                        //----------------------
                        // ログ数取得取得
                        //----------------------
                        if (this.GetRegistLogCount() >= this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount)
                        {
                            // The test is >=, so exactly 1000 stored rows with a limit of 1000
                            // triggers it. How many rows go is decided inside
                            // DeleteLogInfoExecTrans.
                            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(DeleteLogInfo)}() ログ削除実行");
                            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.DeleteLogInfoExecTrans;

                            SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
                        }
                        break;

                    //--------------------------------------
                    //アラームログ以外の時
                    //--------------------------------------
                    default:
                        //----------------------
                        // ログ数取得取得
                        //----------------------
                        if (this.GetRegistLogCount() >= this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount)
                        {
                            // Non-alarm types are counted and pruned on "LogInfo" by the same rule
                            // as alarm rows.
                            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(DeleteLogInfo)}() ログ削除実行");
                            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.DeleteLogInfoExecTrans;

                            SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.ERROR, $"{nameof(LogInfo)}.{nameof(DeleteLogInfo)}() ログ種別=" + this.sqlLogInfo.DataLogInfoModel.LogStatus.ToString() + "のログ削除失敗 ex=" + ex.ToString());
            }
        }

        //-------------------------------------------------------------
        // 全ログ削除処理
        //-------------------------------------------------------------
        public Boolean DeleteAllLogInfo()
        {
            // Runs the same DeleteAllLogInfoExecTrans callback three times: on the default
            // connection, on "LogInfo" and on "AlarmLog". It returns true once all three calls
            // return, and false with an error log if any throws. Calls already made are not
            // undone.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(DeleteAllLogInfo)}()");

            try
            {
                //アラームログ、警告ログ、操作履歴ログをそれぞれ削除する
                SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.DeleteAllLogInfoExecTrans;

                //  スレッド間で競合するので、DB参照スレッドとDB更新スレッドのみに状況する
                SQLiteDBConnection.ExecTransCommand(dataHandler);   // DB参照スレッド(デフォルト)
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);    // DB更新スレッド(警告ログ、操作履歴ログ)
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);   // DB更新スレッド(アラームログ)

                return true;
            }
            catch(Exception ex)
            {
                APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.ERROR, $"{nameof(LogInfo)}.{nameof(DeleteAllLogInfo)}() 全ログ削除失敗 ex=" + ex.ToString());
                return false;
            }
        }

        //-------------------------------------------------------------
        // ログ削除処理
        //-------------------------------------------------------------
        public void DeleteSpecificLogInfo(string deleteLogSeqList)
        {
            // Deletes the rows named in deleteLogSeqList, a string handed to the helper unchanged.
            // It takes no log type: the queue comes from the LogStatus left on the shared model by
            // the previous call, so a call that sets the right type must come first. Errors are
            // logged and swallowed, and the caller gets no sign of whether rows were removed.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(DeleteSpecificLogInfo)}()");

            try
            {
                //------------------------------------
                // パラメータセット
                //------------------------------------
                this.sqlLogInfo.DeleteLogSeqList = deleteLogSeqList;

                //------------------------------------
                // 特定ログ削除
                //------------------------------------
                SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.DeleteSpecificLogInfoExecTrans;

                switch (this.sqlLogInfo.DataLogInfoModel.LogStatus)      // ログの状態により処理を変更する
                {
                    case Common.ConstDB.DataValue.AlarmLog:              // アラームログ
                        SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
                        break;

                    default:                                                // 警告ログ、操作履歴ログ
                        SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
                        break;
                }
            }
            catch(Exception ex)
            {
                APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.ERROR, $"{nameof(LogInfo)}.{nameof(DeleteSpecificLogInfo)}() 特定のログ削除失敗 ex=" + ex.ToString());
            }
        }

        //-------------------------------------------------------------
        // ログ数取得処理
        //-------------------------------------------------------------
        private int GetRegistLogCount()
        {
            //------------------------------------
            // ログ取得取得のパラメータセット
            //------------------------------------
            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.GetLogCount;

            // Runs GetLogCount on the queue matching the model's LogStatus, then returns whatever
            // RegisterLogCount holds afterwards. DeleteLogInfo compares that value with
            // MaxRegisterCount.
            switch (this.sqlLogInfo.DataLogInfoModel.LogStatus)      // ログの状態により処理を変更する
            {
                case Common.ConstDB.DataValue.AlarmLog:              // アラームログ
                    SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
                    break;

                default:                                                // 警告ログ、操作履歴ログ
                    SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
                    break;
            }
            return this.sqlLogInfo.RegisterLogCount;
        }
        #endregion

        #region アラームログ更新
       //------------------------------------------------------------
       // 履歴ログ更新処理
       //------------------------------------------------------------
        public void UpdateAlarmLog(int logSeq, // ログSEQ
                                    int reportId, // 報告書フラグ
                                    int sexId,  // 性別
                                    int ageId,  // 年代
                                    int groupId,// 群衆判定
                                    string note, // 備考
                                    int countryId, // 発生国
                                    int weekId,     // 曜日
                                    int resultId  // 結果
            
            )
        {
            // Edits the report fields of one stored alarm row chosen by logSeq, writing through
            // UpdateLogInfo on the "AlarmLog" queue. Only logSeq is strict: it throws
            // ArgumentException when DBCommon.InputCheck with 1 does not return RET_OK. Every
            // other id falls back to 0 when its check fails, so bad values are replaced rather
            // than rejected.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(UpdateAlarmLog)}()");

            //--------------------------------------
            // 備考
            //--------------------------------------
            string work_Note = DBCommon.ConvertSingleQuote(note);
            // Here quote conversion comes first and truncation second, the reverse of the insert
            // paths, so the stored note never exceeds 256 characters. A null note goes straight
            // into ConvertSingleQuote.
            if (work_Note.Length > this.MAX_NOTE)
            {
                work_Note = work_Note.Substring(0, this.MAX_NOTE);
            }
            this.sqlLogInfo.DataLogInfoModel.Note = work_Note;

            //--------------------------------------
            // ログSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logSeq, 1) == ConstAsDB.DbInputCheck.RET_OK)
            {
                // logSeq picks the row to update; unlike the other fields there is no fallback
                // value, so an unchecked sequence stops the update before the model's report
                // fields are touched.
                this.sqlLogInfo.DataLogInfoModel.LogSeq = logSeq;
            }
            else
            {
                throw new System.ArgumentException("UpdateAlarmLog:logSeq");
            }

            //--------------------------------------
            // 報告書フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(reportId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.ReportId = reportId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.ReportId = DEF_RPTID;
            }

            //--------------------------------------
            // 性別フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(sexId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.SexId = sexId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.SexId = DEF_SEXID;
            }

            //--------------------------------------
            // 発生国フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(countryId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.CountryId = countryId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.CountryId = DEF_COUNTRYID;
            }

            //--------------------------------------
            // 年代フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(ageId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.AgeId = ageId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.AgeId = DEF_AGEID;
            }

            //--------------------------------------
            // 群衆判定フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(groupId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.GroupId = groupId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.GroupId = DEF_GRPID;
            }

            //--------------------------------------
            // 曜日フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(weekId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.SearchDayOfWeek = weekId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.SearchDayOfWeek = DEF_RESULTID;
            }

            
            //--------------------------------------
            // 結果フラグ
            //--------------------------------------
            if (DBCommon.InputCheck(resultId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.ResultId = resultId;
            }
            else
            {
                this.sqlLogInfo.DataLogInfoModel.ResultId = DEF_RESULTID;
            }

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.UpdateLogInfo;

            //--------------------------------------
            // DBへの実際の登録処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
        }
        #endregion

        #region アラームリポート参照
        /// <summary>
        /// アラームリポート参照
        /// </summary>
        /// <param name="logStatus">ログ状態</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="condDayOfWeek">曜日</param>
        /// <param name="condCameraNames">カメラ名配列</param>
        /// <param name="condColContentId">内容フラグ配列</param> 
        /// <param name="condColCountryId">発生国フラグ配列</param>
        /// <param name="condColAgeId">年代フラグ配列</param>
        /// <param name="condColGroupId">群集判定フラグ配列</param>
        /// <param name="condColResultId">結果フラグ配列</param>
        /// <param name="condIdList">条件ID配列</param>
        /// <param name="logData">アラームログリストビューデータ配列</param>
        /// <returns>取得結果</returns>
        private int GetLogInfoForReporting(int logStatus, int maxLogCount, int maxNumber, DateTime startDate,
                                            DateTime endDate, int condDayOfWeek, Collection<string> condCameraNames,
                                            Collection<int> condColContentId, Collection<int> condColCountryId,
                                            Collection<int> condColAgeId, Collection<int> condColGroupId,
                                            Collection<int> condColResultId, Dictionary<int, Collection<int>> condIdList,
                                            out Collection<LogInfoModel> logData, out int logCount)
        {
            // Alarm search for reports. Beyond the type, limits and dates, it loads the day of
            // week, camera names, five id filters and equipment/camera id pairs into the model,
            // then runs LogInfoExecTrans on "AlarmLog". Unlike GetLogInfo it does not rename alarm
            // messages, so rows keep their stored text. As there, the end moves to the next
            // midnight and success means at least one row.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetLogInfoForReporting)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            logData = null;
            Collection<int> condCamerasEqIds;
            Collection<int> condCamerasCameraIds;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate.Date.AddDays(1);
            this.sqlLogInfo.DataLogInfoModel.CondDayOfWeek = condDayOfWeek;
            // Camera names are cleared first so names from an earlier search do not carry over
            // into this one.
            this.sqlLogInfo.DataLogInfoModel.ClearCondCameraName();
            foreach (string name in condCameraNames)
            {
                this.sqlLogInfo.DataLogInfoModel.AddCondCameraName(name);
            }
            // new Collection<int>(list) wraps the caller's list instead of copying it, so the
            // model sees later changes the caller makes to those collections. A null argument
            // throws ArgumentNullException here.
            this.sqlLogInfo.DataLogInfoModel.CondColContentId = new Collection<int>(condColContentId);
            this.sqlLogInfo.DataLogInfoModel.CondColCountryId = new Collection<int>(condColCountryId);
            this.sqlLogInfo.DataLogInfoModel.CondColAgeId = new Collection<int>(condColAgeId);
            this.sqlLogInfo.DataLogInfoModel.CondColGroupId = new Collection<int>(condColGroupId);
            this.sqlLogInfo.DataLogInfoModel.CondColResultId = new Collection<int>(condColResultId);

            condCamerasEqIds = new Collection<int>();
            condCamerasCameraIds = new Collection<int>();
            // Each dictionary value is read at the two positions given by ConstAsDB.CamerasInfo,
            // yielding one equipment id and one camera id per key. Both lists are filled in the
            // same enumeration order, so index i in one matches index i in the other. A value too
            // short for those positions throws ArgumentOutOfRangeException.
            foreach (int key in condIdList.Keys)
            {
                condCamerasEqIds.Add(condIdList[key][ConstAsDB.CamerasInfo.EqCamerasArrayId]);
                condCamerasCameraIds.Add(condIdList[key][ConstAsDB.CamerasInfo.CameraCamerasArrayId]);
            }
            this.sqlLogInfo.DataLogInfoModel.SetCondEquipmentIds(condCamerasEqIds);
            this.sqlLogInfo.DataLogInfoModel.SetCondCameraIds(condCamerasCameraIds);

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.LogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            // The count is read back from LogCount, as in GetLogInfo, even though the caller of
            // this method drops it.
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }

        //------------------------------------------------------------
        // アラームログ取得処理
        //------------------------------------------------------------
        public int GetAlarmLogForReporting(bool logAll,
                                            DateTime startDate,
                                            DateTime endDate,
                                            int condDayOfWeek,
                                            Collection<string> condCameras,
                                            Collection<int> condColContentId, Collection<int> condColCountryId,
                                            Collection<int> condColAgeId, Collection<int> condColGroupId,
                                            Collection<int> condColResultId, Dictionary<int, Collection<int>> condIdList,
                                            ref Collection<LogInfoModel> logData)
        {
            // Report entry point. LogCount is the alarm delete-count setting rather than the
            // display limit, and MaxNumber is the registration limit when logAll is true or that
            // same delete count otherwise. For example, delete 2000 and register 10000 give
            // 2000/10000 or 2000/2000. The count is dropped, and logData becomes the result or
            // null.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog2)}()");
            int maxLogCount = 0;
            int maxNumber = 0;
            int logCount;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.DeleteLogCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfoForReporting(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, condDayOfWeek, condCameras, condColContentId, condColCountryId, condColAgeId, condColGroupId, condColResultId, condIdList, out logData, out logCount);
            return retrunCode;
        }

        /// <summary>
        /// No-range alarm read that uses the delete-count setting for LogCount, with the same
        /// logAll choice as GetAlarmLogForReporting. It still goes through GetLogInfo, so alarm
        /// names are rewritten.
        /// </summary>
        public int GetAlarmLog2(bool logAll, ref Collection<LogInfoModel> logData)
        {
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog2)}()");

            int maxLogCount = 0;
            int maxNumber = 0;
            int retrunCode;

            //--------------------------------------
            // ログ最大表示件数取得
            //--------------------------------------
            LogMaxCountModel maxCount = this.MaxLogData(Common.ConstDB.DataValue.AlarmLog);
            maxLogCount = maxCount.DeleteLogCount;

            //--------------------------------------
            // ログ最大取得件数判断
            //--------------------------------------
            if (logAll)
            {
                maxNumber = maxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int logCount;
            DateTime startDate = Convert.ToDateTime("9999/12/31 23:59:59");
            DateTime endDate = Convert.ToDateTime("9999/12/30 23:59:59");

            //--------------------------------------
            // ログ取得
            //--------------------------------------
            retrunCode = this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return retrunCode;
        }


        /// <summary>
        /// ログ取得
        /// </summary>
        /// <param name="logStatus"></param>
        /// <param name="logSeq"></param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns></returns>
        private int GetLogInfo(int logStatus, int logSeq, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Fetches one row by sequence number through SelectLogInfoExecTrans. Only LogStatus
            // and LogSeq are set, so other query fields keep earlier values. Success requires the
            // result count to equal ConstAsDB.DataValue.CNT_1 exactly; any other count returns
            // ERR_NOTFOUND_RESULT with a null logData. No renaming is applied.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetLogInfo)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            logData = null;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.LogSeq = logSeq;

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.SelectLogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            if (logStatus == Common.ConstDB.DataValue.AlarmLog)    // アラームログの場合
            {
                SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand("LogInfo", dataHandler);
            }
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count == ConstAsDB.DataValue.CNT_1)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }

        /// <summary>
        /// Single alarm row by sequence number; the count read back by GetLogInfo is discarded.
        /// </summary>
        public int GetAlarmLog(int logSeq, ref Collection<LogInfoModel> logData)
        {
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmLog)}()");

            int logCount;
            return this.GetLogInfo(Common.ConstDB.DataValue.AlarmLog, logSeq, out logData, out logCount);
        }
        #endregion

        #region アラーム類似時刻更新
        //------------------------------------------------------------
        // アラーム類似時刻更新処理
        //------------------------------------------------------------
        public void UpdateSimilarAlarmLog(DateTime cameraOutbreakTime,    // カメラ発生時刻
                                        DateTime recorderOutbreakTime,    // レコーダー発生時刻
                                        bool summerTimesFlag,   // サマータイムフラグ
                                        int timeZone,           // タイムゾーン
                                        string logContents,     // ログ内容
                                        int categoryDiv,        // カテゴリ区分
                                        int logEquipmentId,     // 機器SEQ
                                        int logCameraId,        // カメラSEQ
                                        bool picout,            // 切出済みフラグ
                                        out int updateLogCount)      // 更新ログ数
        {
            // Runs UpdateSimilarLogInfo on the "AlarmLog" queue, with the recorder time as
            // OutbreakTime, the camera time as SearchDateTime, and the contents, category and ids.
            // The number of changed rows is read back from UpdateLogCount. It neither prunes nor
            // touches the batch queue. Contents are cut and then converted, as on insert, and
            // invalid ids throw before the update runs.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(UpdateSimilarAlarmLog)}()");

            //--------------------------------------
            // レコーダー発生時刻
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = recorderOutbreakTime;

            //--------------------------------------
            // カメラ発生時刻
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SearchDateTime = cameraOutbreakTime;

            //--------------------------------------
            // サマータイムフラグ
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimesFlag;

            //--------------------------------------
            // タイムゾーン
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;

            //--------------------------------------
            // 履歴ログ
            //--------------------------------------
            if (logContents.Length > this.MAX_LOG_CONTENTS)
            {
                // Same 100-character cut as inserts; a 150-character text keeps its first 100
                // before conversion.
                logContents = logContents.Substring(0, this.MAX_LOG_CONTENTS);
            }
            string work_LogContents = DBCommon.ConvertSingleQuote(logContents); //エラーログ
            this.sqlLogInfo.DataLogInfoModel.LogContents = work_LogContents;

            //--------------------------------------
            // カテゴリ区分
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            //--------------------------------------
            // 機器SEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logEquipmentId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new System.ArgumentException("UpdateSimilarAlarmLog:logEquipmentId");
            }

            //--------------------------------------
            // カメラSEQ
            //--------------------------------------
            if (DBCommon.InputCheck(logCameraId, ConstAsDB.DbInputCheck.ZERO_OK) == ConstAsDB.DbInputCheck.RET_OK)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new System.ArgumentException("UpdateSimilarAlarmLog:logCameraId");
            }

            //--------------------------------------
            // 切出済み
            //--------------------------------------
            this.sqlLogInfo.Picout = picout;

            //--------------------------------------
            // DBへの実際の登録処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.UpdateSimilarLogInfo;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);

            //--------------------------------------
            // 更新ログ数をセット
            //--------------------------------------
            updateLogCount = this.sqlLogInfo.UpdateLogCount;
        }
        #endregion

        #region アラーム報告参照
        /// <summary>
        /// アラーム報告参照
        /// </summary>
        /// <param name="condTargets">報告対象リスト</param>
        /// <param name="condAlarmTypes">アラーム種別リスト</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">取得結果</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns></returns>
        public int GetAlarmReportLog(Collection<int> condTargets,
                                        Collection<string> condAlarmTypes,
                                        DateTime startDate,
                                        DateTime endDate,
                                        ref Collection<LogInfoModel> logData,
                                        ref int logCount)
        {
            // Public wrapper. The ref arguments are passed on as out, so whatever the caller put
            // in logData and logCount is replaced.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmReportLog)}()");
            return this.GetAlarmReportLogInfo(condTargets, condAlarmTypes, startDate, endDate, out logData, out logCount);
        }

        /// <summary>
        /// アラームリポート参照
        /// </summary>
        /// <param name="condTargets">報告対象リスト</param>
        /// <param name="condAlarmTypes">CATEGORY_DIVの配列</param>
        /// <param name="startDate">開始年月日</param>
        /// <param name="endDate">終了年月日</param>
        /// <param name="logData">取得結果</param>
        /// <param name="logCount">ログ表示件数</param>
        /// <returns>取得結果</returns>
        private int GetAlarmReportLogInfo(Collection<int> condTargets,
                                          Collection<string> condAlarmTypes,
                                          DateTime startDate,
                                          DateTime endDate,
                                          out Collection<LogInfoModel> logData,
                                          out int logCount)
        {
            // Sets the targets, alarm types and date range on the model, then runs
            // AlarmReportLogInfoExecTrans on "AlarmLog". Here the end date is stored unchanged,
            // and logCount is the number of rows returned rather than a value read from the model.
            // Alarm names are not rewritten.
            APLog.Print(TargetTaskName.ASDB, APLog.LogLevel.DEBUG, $"{nameof(LogInfo)}.{nameof(GetAlarmReportLogInfo)}()");

            int iRet = ConstAsDB.RtnValue.RTN_INT_INIT;
            logData = null;

            //--------------------------------------
            // ログ取得取得のパラメータセット
            //--------------------------------------
            this.sqlLogInfo.DataLogInfoModel.SetCondTargets(condTargets);
            this.sqlLogInfo.DataLogInfoModel.SetCondAlarmTypes(condAlarmTypes);
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate;

            SQLiteDBConnection.ExecTransCommandCallback dataHandler = this.sqlLogInfo.AlarmReportLogInfoExecTrans;

            //--------------------------------------
            // DBアクセス処理
            //--------------------------------------
            SQLiteDBConnection.ExecTransCommand("AlarmLog", dataHandler);
            // For example, 12 returned rows give logCount 12 and RTN_SUCCESS; none gives 0 and
            // ERR_NOTFOUND_RESULT.
            logCount = this.sqlLogInfo.LogInfoModels.Count;

            //--------------------------------------
            // ログ配列データが取得できた場合は情報を格納する
            //--------------------------------------
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                iRet = ConstAsDB.RtnValue.RTN_SUCCESS;
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                iRet = ConstAsDB.RtnValue.ERR_NOTFOUND_RESULT;
            }

            return iRet;
        }
        #endregion
  
        #region IVMDの名称変更
        /// <summary>
        /// Replaces an alarm message with its user-defined display name. The byte id becomes its
        /// decimal string, is compared with each entry's Id, and the first match wins. Fixed
        /// entries give the item name, followed in brackets by the text after the last "ALARM" when
        /// there is any; other entries put the whole old message in brackets after the item name.
        /// For example, item "Zone" and message "CAM ALARM 2" give "Zone(2)" if fixed and "Zone(CAM
        /// ALARM 2)" if not.
        /// </summary>
        public bool AlarmNameChange(byte msgId, ref string message, List<IvmdUserDefinedModel> userDefinedList)
        {
            string id = msgId.ToString();

            // An empty list returns false and leaves the message unchanged. Otherwise the result
            // is true even when no id matched, so true does not mean a rename happened. A null
            // list throws NullReferenceException at Count.
            if(userDefinedList.Count <= 0)
            {
                APLog.Print("LogInfo.AlarmNameChange", APLog.LogLevel.DEBUG, "DBにi-Vmd項目が存在しません");
                return false;
            }

            foreach (IvmdUserDefinedModel userDefined in userDefinedList)
            {
                if (id == userDefined.Id)
                {
                    if (userDefined.FixedFlg)
                    {
                        // A blank or whitespace-only suffix falls to the plain item name, so "CAM
                        // ALARM" with a fixed entry becomes just the item name.
                        string additionalName = this.GetAdditionalName(message);
                        if (!string.IsNullOrWhiteSpace(additionalName))
                        {
                            message = userDefined.ItemName + "(" + additionalName + ")";
                        }
                        else
                        {
                            message = userDefined.ItemName;
                        }
                    }
                    else
                    {
                        // The old message is kept whole inside the brackets, including any "ALARM"
                        // text.
                        string addString = message;
                        message = userDefined.ItemName + "(" + addString + ")";
                    }

                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the trimmed text after the last "ALARM" in the message, or an empty string when
        /// the word is missing or ends the message. Matching is case-sensitive, so "alarm" is not
        /// found. For example, "Door ALARM  B " gives "B", and "ALARM" alone gives "".
        /// </summary>
        private string GetAdditionalName(string message)
        {
            string returnString = "";
            // "ALARM"以降の文字列を付加名称とする
            string checkString = "ALARM";
            if (message.Contains(checkString))
            {
                // LastIndexOf plus the word's length points just past the last occurrence; in
                // "Door ALARM  B " that is 5 + 5 = 10, so Substring(10) is "  B " before trimming.
                int tmpIndex = message.LastIndexOf(checkString) + checkString.Length;
                returnString = message.Substring(tmpIndex).Trim();
            }

            return returnString;
        }
        #endregion
    }
}
