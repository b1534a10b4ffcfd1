/*
 * Bridges the monitor server and the live screen through remoting: the server calls NotifyAlarm,
 * NotifyHardwareError and Exit, and the live screen side calls Close. All fields are static, so
 * every instance shares the registered main form, the alarm counter and the stop flag. NotifyAlarm
 * raises the counter before firing its event, IsAlarmBusy compares the counter with a limit, and
 * NotifyEnteredAlarmHandler lowers it again, so each alarm must be paired with one decrement.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    public class LiveMonitorRemoteObject : MarshalByRefObject
    {
        // *** メンバフィールド変数宣言 *********************************************************

        private static object _lockObject = new object();
        private static Form _mainForm;
        /// <summary>
        /// Number of alarms received but not yet reported as entered into a handler, guarded by
        /// _lockObject.
        /// </summary>
        private static int _alarmCount = 0;
        private static bool _hsStopFlag;

        #region ライブ画面⇔監視モニタサーバ間通信

        #region 監視モニタサーバ→ライブ画面への通信

        /// <summary>
        /// アラーム通知
        /// </summary>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
										string message, bool popup, bool map, bool picout, bool isFourStreamMatch,
                                        AlarmEventArgs.FaceMatchingAlarmData fmAlarmData, byte msgId, bool repFlag)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMonitorRemoteObject.NotifyAlarm()");

            lock (_lockObject)
            {
                // アラーム通知を受けた時カウントアップ
                _alarmCount++;
                APLog.Print("■■", APLog.LogLevel.TRACE, "LiveMonitorRemoteObject.NotifyAlarm():AlarmCount:" + _alarmCount);
            }

            // バス共通部のアラーム通知を使用
            ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map, picout, isFourStreamMatch, fmAlarmData, msgId, repFlag);
		}

        /// <summary>
        /// ハードウェアエラー通知
        /// </summary>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId)
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMonitorRemoteObject.NotifyHardwareError()");
			ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId, "", false, false, null);
		}

		/// <summary>
		/// 管理サーバ上のプログラム終了を監視ソフトウェア（監視モニタクライアント）に通知する.
		/// </summary>
		public void Exit()
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMonitorRemoteObject.Exit()");
			// Ends the whole process at once with exit code 0, so no code after this call runs.
			Environment.Exit(0);
		}
		#endregion

		#region ライブ画面→監視モニタサーバへの通信
		/// <summary>
		/// 監視モードを終了する.
		/// </summary>
		public void Close()
		{
			APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMonitorRemoteObject.Close()");

			lock (_lockObject)
			{
				if (_mainForm != null)
				{
					APLog.Print("LiveMonitorRemoteObject.Close()", APLog.LogLevel.TRACE, "通常終了");
					// BeginInvoke queues Close on the form's UI thread and returns without
					// waiting; when no form is registered, Close does nothing.
					_mainForm.BeginInvoke(new CloseDelegate(_mainForm.Close));
				}
			}
		}
        #endregion

        #endregion

        #region ライブ Properties

        public static Form MainForm
        {
            get
            {
                lock (_lockObject)
                {
					return LiveMonitorRemoteObject._mainForm;
				}
			}

			set
			{
				lock (_lockObject)
				{
					LiveMonitorRemoteObject._mainForm = value;
				}
			}
		}

		public bool IsMainFormVisible()
		{
			// Only checks that a form is registered, not the form's Visible state.
			if (_mainForm == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

        #endregion

        #region ライブ Static Methods

        /// <summary>
        /// アラームイベントの同時発生数が上限に達しているかチェックする.
        /// </summary>
        public static bool IsAlarmBusy()
        {
            lock (_lockObject)
            {
                const int _LIMIT_MAX_ALARM_COUNT = 64;

				// With the limit at 64, a count of 63 returns false and a count of 64 returns
				// true.
				if (_LIMIT_MAX_ALARM_COUNT <= _alarmCount)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public static void NotifyEnteredAlarmHandler()
		{
			lock (_lockObject)
			{
				// Balances the increment in NotifyAlarm; without this call, IsAlarmBusy would keep
				// returning true once 64 alarms had arrived.
				_alarmCount--;
			}
		}

		/// <summary>
		/// HsStpフラグを設定する.
		/// </summary>
		public void SetStopFlagHsMode(bool flag)
		{
			_hsStopFlag = flag;
		}

		public static bool GetStopFlagHsMode()
		{
			lock (_lockObject)
			{
				return _hsStopFlag;
			}
		}
		#endregion

		private delegate void CloseDelegate();
    }
}
