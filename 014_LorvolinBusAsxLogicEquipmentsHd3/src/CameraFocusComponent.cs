/*
 * Steps the focus of a camera channel on the Hd300 equipment by posting focus CGI commands. Far
 * and Near store the command name and channel argument, post them at once and start a one-shot
 * timer. Its handler, FocusClock, reposts them and re-arms every _interval milliseconds. End
 * disposes the timer and posts Focus_End_Cgi. Auto stops any such cycle and posts one
 * Focus_Auto_Cgi with no repeat. Every timer change locks on the instance itself, because the
 * timer thread shares these fields.
 */
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// フォーカス制御
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        /// <summary>
        /// The timer belongs to the instance, so a Far or Near on one instance leaves the focus
        /// cycle of another instance alone.
        /// </summary>
        private Timer _timer;
        private Hd300Component _equipment;
        private int _error;
        private int _interval = 1000;
        private string _cgiName = "Focus_End_Cgi";
        /// <summary>
        /// Channel argument set by Far or Near and resent unchanged by each tick until another call
        /// replaces it.
        /// </summary>
        private string[] _args;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.CameraFocusComponent()");
            _equipment = (Hd300Component)equipment;
        }

        /// <summary>
        /// 自動フォーカスの処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Auto(int chNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.Auto()");

            // Once StopTimer returns, a running Far or Near cycle no longer reposts; no
            // Focus_End_Cgi is sent before the auto request.
            StopTimer();

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                , "Focus_Auto_Cgi", _equipment.Uid, new string[] { chNo.ToString(CultureInfo.CurrentCulture) }, _equipment.SslFlag, _equipment.Authentication, ref _error);
        }

        /// <summary>
        /// 遠方向フォーカスの処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Far(int chNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.Far()");

            StopTimer();
            // Far and Near differ only in the command name; Near during a Far cycle stops the Far
            // repeats and switches directly without posting Focus_End_Cgi.
            _args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            _cgiName = "Focus_Far_Cgi";

            TimerStart();
        }

        /// <summary>
        /// 近方向フォーカスの処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Near(int chNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.Near()");

            StopTimer();
            _args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
            _cgiName = "Focus_Near_Cgi";
            TimerStart();
        }

        /// <summary>
        /// フォーカスの終了の処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.End()");

            // With no cycle running End returns without posting, so a second End, or an End after
            // Auto, sends nothing.
            if (_timer == null)
            {
                return;
            }
            StopTimer();

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                , "Focus_End_Cgi", _equipment.Uid, new string[] { chNo.ToString(CultureInfo.CurrentCulture) }, _equipment.SslFlag, _equipment.Authentication, ref _error);
        }

        /// <summary>
        /// フォーカスタイマスタート
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.TimerStart()");

            // Posted before the timer exists, so the first command goes out immediately and the
            // first repeat follows one interval later.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                , _cgiName, _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, ref _error);

            lock (this)
            {

                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(FocusClock);
                _timer.Interval = _interval;
                // One-shot timer that FocusClock re-enables after each post, so posts never
                // overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// フォーカス終了間隔の定期通知のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // After StopTimer sets the field to null, a late Elapsed finds nothing to do and
                // does not re-arm.
                if (_timer != null)
                {
                    APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.FocusClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                        , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                        , _cgiName, _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, ref _error);
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// フォーカスタイマ停止
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// Returns false in this class; being virtual, a derived class can give its own answer.
        /// </summary>
        public virtual bool ViFoucsOpenCheck()
        {
            return false;
        }
    }
}
