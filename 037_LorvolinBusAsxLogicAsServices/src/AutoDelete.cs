/*
 * Runs a background job that deletes old operation-log rows at configured times of day. Initialize
 * reads twelve time settings and turns each one into an integer by stripping colons. Execute then
 * arms a one-shot ten-second timer and blocks its caller, sleeping in one-second steps, until Stop
 * sets the end flag. Each timer tick maps the current time to the latest configured slot at or
 * before it. When that slot differs from the one last handled, the tick reloads the auto-delete
 * flag and retention days from system settings and, if enabled, runs the delete through
 * SqlAutoDelete and logs memory and GUI resource counts. The tick re-arms the timer in its finally
 * block, so ticks never overlap.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>サービスクラス</summary>
    public class AutoDelete : IServiceExecutor, IDisposable
    {
        private string _name;

        /// <summary>
        /// Set false by Initialize and true by Stop; Execute's wait loop returns once it reads
        /// true.
        /// </summary>
        private bool _isEnd;
        private bool _logAutoDelFlag;
        private int _logSaveDays;

        /// <summary>
        /// Slot value for which deletion last ran; a tick whose slot equals it is skipped, so each
        /// slot triggers one deletion until a different slot is reached. It starts at 0, so the
        /// first enabled tick deletes unless its matched slot is itself 0.
        /// </summary>
        private int _execAutoDelTime;

        /// <summary>
        /// Setting keys read in order by SetDeleteTime; their count of twelve fixes the length of
        /// _deletetIntArray.
        /// </summary>
        private static string[] DeleteLogCountArray =
        {
            "AutoDeleteTime1",
            "AutoDeleteTime2",
            "AutoDeleteTime3",
            "AutoDeleteTime4",
            "AutoDeleteTime5",
            "AutoDeleteTime6",
            "AutoDeleteTime7",
            "AutoDeleteTime8",
            "AutoDeleteTime9",
            "AutoDeleteTime10",
            "AutoDeleteTime11",
            "AutoDeleteTime12"
        };
        /// <summary>
        /// One-shot timer; Stop and Dispose set it to null, and Execute creates a new one in that
        /// case.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Raw setting values in key order, later converted by SetDeleteTimeIntArray.
        /// </summary>
        private ArrayList _deleteTimeArray = new ArrayList();


        private string _timeNow;
        /// <summary>
        /// Schedule slots as integers. Each GetApproximateValue call sorts this array in place. An
        /// entry whose setting is not numeric after colon removal stays 0.
        /// </summary>
        private int[] _deletetIntArray;
        /// <summary>分区切Ｅ斥子</summary>
        private const string TIME_SPLIT = ":";

        [DllImport("User32", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
        /// <summary>
        /// Win32 GetGuiResources flags: 0 requests the process's GDI object count and 1 its USER
        /// object count.
        /// </summary>
        const int KEEP_GDI_RATE = 0;
        const int KEEP_USER_RATE = 1;

        /// <summary>
        /// CurrentProcess のGDIリソース数の取得
        /// </summary>
        private static int GetGuiResourcesGDICount()
        {
            return GetGuiResources(Process.GetCurrentProcess().Handle, KEEP_GDI_RATE);
        }

        /// <summary>
        /// CurrentProcess のUSERリソース数の取得
        /// </summary>
        private static int GetGuiResourcesUserCount()
        {
            return GetGuiResources(Process.GetCurrentProcess().Handle, KEEP_USER_RATE);
        }
        #region ◇constructor（コンストラクタ）

        /// <summary>コンストラクタ</summary>
        /// <param name="name">サーバ名</param>
        public AutoDelete(string name)
        {
            _name = name;
        }
        #endregion

        /// <summary>ログ自動削除フラグ</summary>
        public bool LogAutoDel
        {
            get
            {
                return _logAutoDelFlag;
            }
            set
            {
                _logAutoDelFlag = value;
            }
        }

        /// <summary>ログ保存日数</summary>
        public int LogSaveDays
        {
            get
            {
                return _logSaveDays;
            }
            set
            {
                _logSaveDays = value;
            }
        }

        #region ◇メソッド（public）
        /// <summary>
        /// サービス実行時に実行される処理
        /// </summary>
        public void Execute()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.Execute()");

            // Stop and Dispose leave the field null, so a fresh timer is needed before it can be
            // armed again.
            if (_timer == null)
            {
                _timer = new System.Timers.Timer();
            }
            // The handler and interval are set before Enabled so the first tick, ten seconds
            // later, reaches ExecAutoDelCheker. With AutoReset false the timer fires once, and
            // each tick re-enables it when it finishes.
            _timer.Elapsed += new ElapsedEventHandler(ExecAutoDelCheker);
            _timer.Interval = 10000;  // １０秒周期   
            _timer.AutoReset = false;
            _timer.Enabled = true; // Enabled の設定（順番大事です）

            // Blocks the calling thread until Stop sets _isEnd; timer ticks run on thread-pool
            // threads in the meantime.
            while (!_isEnd)
            {
                Thread.Sleep(1000);  // １秒周期
            }
            return;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.Initialize()");

            this._isEnd = false;
            // SetDeleteTime appends to _deleteTimeArray without clearing it first.
            this.SetDeleteTime();
            return;
        }

        /// <summary>
        /// サービス名Ｅ防Ｋ防轕Ｆ名rらう
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// サービス停止?理
        /// </summary>
        public void Stop()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.Stop()");

            // Lets Execute's sleep loop return within about one second.
            _isEnd = true;
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        public bool IsEnd()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.IsEnd()");

            return _isEnd;
        }

        /// <summary>
        /// リソース??放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // フ??ナライズ
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソース??放
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != _timer)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #endregion
        #region ◇private メソッド
        /// <summary>
        /// System情報取得
        /// </summary>
        private void GetSystemInfo()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.GetSystemInfo()");

            SystemSettingModel systemSettingMdl = new SystemSettingModel();
            SystemSetting systemSettingBase = new SystemSetting();

            // Only a return of 0 copies the values; otherwise the previous flag and day count stay
            // in effect.
            if (systemSettingBase.GetSystemSetting(ref systemSettingMdl, null) == 0)
            {
                LogAutoDel = systemSettingMdl.LogAutoDelFlag;
                LogSaveDays = systemSettingMdl.LogSaveDays;
            }
            systemSettingBase.Dispose();
        }

        /// <summary>
        /// 削除Ｏ定?分取得Ｏ定
        /// </summary>
        private void SetDeleteTime()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.SetDeleteTime()");

            for (int localIndex = 0; localIndex < DeleteLogCountArray.Length; localIndex++)
            {
                _deleteTimeArray.Add(DBCommon.GetStringValueFromXml(DeleteLogCountArray, localIndex));
            }
            SetDeleteTimeIntArray(_deleteTimeArray);
        }

        /// <summary>
        /// Ｔ_操?ログ削除
        /// </summary>
        private void DeleteOperationLog()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.DeleteOperationLog()");

            SqlAutoDelete sqlAutoDelete = new SqlAutoDelete();
            // Must be set before the callback runs, because the delete query builds its cutoff
            // from this value.
            sqlAutoDelete.LogSaveDays = LogSaveDays;

            SQLiteDBConnection.ExecTransCommandCallback ExecProcLogInfo = sqlAutoDelete.DeleteLogInfoExecTrans;
            SQLiteDBConnection.ExecTransCommand("LogInfo", ExecProcLogInfo, 0, 1000, false);
            sqlAutoDelete.Dispose();
        }

        /// <summary>
        /// ???理チRック
        /// </summary>
        private void ExecAutoDelCheker(object sender, ElapsedEventArgs e)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.ExecAutoDelCheker()");

            object timeSplit = null;
            int approximateTime = 0;

            try
            {
                // For example, at 13:45 this gives "134500", which has no colon, so SplitInNumelic
                // returns 134500.
                _timeNow = DateTime.Now.ToString("HHmm00");
                timeSplit = SplitInNumelic(_timeNow, TIME_SPLIT);

                // Picks the largest slot at or before now, or wraps to the largest slot when now
                // precedes every slot; GetApproximateValue traces this. A null timeSplit would
                // reach it as 0, because Convert.ToInt32 turns a null object into 0.
                approximateTime = GetApproximateValue(_deletetIntArray, Convert.ToInt32(timeSplit));

                // Same slot as the last deletion, so nothing runs until the clock passes the next
                // slot. The finally block still re-arms the timer on this return.
                if (_execAutoDelTime.Equals(approximateTime))
                {
                    return;
                }

                // Settings are re-read on every slot change, so edits take effect without a
                // restart.
                this.GetSystemInfo();
                if (LogAutoDel)
                {
                    this.DeleteOperationLog();

                    // Recorded only after DeleteOperationLog returns. If it throws, the catch logs
                    // the error and the next tick retries the same slot. While LogAutoDel is false
                    // nothing is recorded, so settings are reloaded every ten seconds.
                    _execAutoDelTime = approximateTime;

                    APLog.Print("MEMORY", APLog.LogLevel.INFORM_L3, "★ReleaseMemory Before= " + System.GC.GetTotalMemory(false));

                    // A full collection between the two totals makes the logged difference show
                    // what this pass freed.
                    GC.Collect();

                    APLog.Print("MEMORY", APLog.LogLevel.INFORM_L3, "☆ReleaseMemory After= " + System.GC.GetTotalMemory(false));

                    int usedGDI = GetGuiResourcesGDICount();
                    int usedUser = GetGuiResourcesUserCount();

                    APLog.Print("AutoDelete Resource", APLog.LogLevel.INFORM_L3, "■GDI Resource:" + usedGDI + " ■USER Resource:" + usedUser);
                }

                return;
            }
            catch (Exception ex)
            {
                APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.ExecAutoDelCheker() ex=" + ex.ToString());
            }
            finally
            {
                // ↓ここから処理を繰り返す、処理時間は設定ファイルから指定
                _timer.Enabled = true; // Enabled の設定（順番大事です）
            }
        }

        /// <summary>
        /// 削除Ｏ定?分節?
        /// </summary>
        private void SetDeleteTimeIntArray(ArrayList deleteArray)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.SetDeleteTimeIntArray()");

            // ArrayList の要素数で配列を生成
            _deletetIntArray = new int[deleteArray.Count];
            object splitTime = null;
            for (int localIndex = 0; localIndex <= deleteArray.Count - 1; localIndex++)
            {
                // For example, "01:30" becomes "0130" and then 130. A value that is not numeric
                // after colon removal returns null, and that slot keeps its default 0.
                splitTime = SplitInNumelic(deleteArray[localIndex].ToString(), TIME_SPLIT);

                if (splitTime != null)
                {
                    _deletetIntArray[localIndex] = Convert.ToInt32(splitTime);
                }
            }
        }
        #endregion
        #region ◇private static メソッド


        /// <summary>
        /// 近??値取得
        /// </summary>
        /// <param name="array">ハウンド配列内</param>
        /// <param name="value">比較値</param>
        private static int GetApproximateValue(int[] array, int value)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.GetApproximateValue()");
            // BinarySearch needs sorted input. Sorting in place reorders the caller's array, which
            // is _deletetIntArray.
            Array.Sort(array);
            // An exact match is returned unchanged. A miss gives a negative number whose bitwise
            // complement is the insertion point.
            int index = Array.BinarySearch(array, value);

            if (index < 0)
            {
                // For a negative result n, |n|−1 equals the insertion point, the index of the
                // first element greater than value; for example, −3 gives 2.
                index = Math.Abs(index) - 1;
                // Between two elements, keep the nearer one, preferring the lower one on a tie.
                if (index < array.Length && index > 0)
                {
                    // stuDate の前にも必ずＶＡＬＵＥ配列が存在しる限?說?理
                    if (Math.Abs(value - array[index - 1]) <= Math.Abs(value - array[index]))
                    {
                        index--;
                    }
                }
                else if (index >= array.Length)
                {
                    // A value above every element takes the largest one.
                    index = array.Length - 1;
                }

                // ① 検索した値がイハウンド配列内  の??考出Ｖモ存出Ｖしてしる値忤「近い値」を取得しる 
                // ② 検索した値がイハウンド配列内  の??考出Ｖモ存出Ｖしてしる値「 近い値」を取得しる 
                // ③ 検索した値がイハウンド配列内「小さい値」 の??考出Ｖモ存出Ｖしてしる値「一I最小値」を取得
                // ④ 検索した値がイハウンド配列内「大きい値」 の??考出Ｖモ存出Ｖしてしる値「一I最大値」を取得しる
                if (value < array[index])
                {
                    // Examples with sorted slots [60000,120000,180000]: value 134500 has insertion
                    // point 2, 120000 is nearer and is kept. Value 160000 picks 180000 as nearer,
                    // then this step moves back to 120000. Value 30000 has insertion point 0 and
                    // wraps to 180000, the previous day's last slot. The result is the largest
                    // slot not above value, or the largest slot overall when value precedes all
                    // slots.
                    if (index == 0)
                    {
                        index = array.Length - 1;
                    }
                    else
                    {
                        index--;
                    }
                }
            }
            return array[index];
        }

        /// <summary>
        /// "数字?分割記?"以外の???損切Ｅ防
        /// </summary>
        private static object SplitInNumelic(string targetString, string splitValue)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.SplitInNumelic()");

            string stringRemoveSplit = "";

            // Removes every occurrence of the separator, so "12:30:00" becomes "123000".
            stringRemoveSplit = targetString.Replace(splitValue, "");

            if (IsNumeric(stringRemoveSplit))
            {
                return Convert.ToInt32(stringRemoveSplit);
            }

            // SetDeleteTimeIntArray leaves the slot at 0 on null, and Convert.ToInt32 also maps
            // null to 0.
            return null;
        }
        /// <summary>
        /// すΕ数字??考出ＶチRック
        /// </summary>
        /// <returns>true:数値、false:数値ϊ񐔐l</returns>
        public static bool IsNumeric(string stTarget)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.IsNumeric()");
            double dTest;

            // Accepts any number form under the invariant culture, including signs, decimals and
            // exponents, so true does not mean the text is a whole number.
            return double.TryParse(stTarget, NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dTest);
        }

        /// <summary>
        /// すΕ数字??考出ＶチRック
        /// </summary>
        /// <returns>true:数値、false:数値ϊ񐔐l</returns>
        public static bool IsNumeric(object targetObj)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "AutoDelete.IsNumeric()");
            // A null argument gives false without calling ToString.
            return (null != targetObj) && IsNumeric(targetObj.ToString());
        }

        #endregion
    }

}
