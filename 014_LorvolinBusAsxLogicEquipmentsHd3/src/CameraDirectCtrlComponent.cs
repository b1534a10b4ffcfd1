/*
 * Drives pan, tilt and zoom on one camera channel of the Hd300 equipment by posting CGI commands
 * and repeating them until stopped. Start turns the signed pan, tilt and zoom values into command
 * names, flags and argument arrays kept in fields. TimerStart then posts them at once and arms a
 * one-shot timer. Its handler, DirectCtrlClock, reposts the same fields and re-arms the timer. End
 * disposes the timer and posts the pan-tilt and zoom stop commands. These fields are shared
 * between the caller's thread and the timer thread, and _timerLock guards creating, firing and
 * disposing the timer.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// カメラ直接制御
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// The timer belongs to this instance, so a Start or End on another camera's instance
        /// leaves this repeat cycle alone.
        /// </summary>
        private Timer _timer = null;
        /// <summary>
        /// Serialises StopTimer, TimerStart and the timer callback, which runs on a thread-pool
        /// thread; being private, no outside code can take this lock.
        /// </summary>
        private readonly object _timerLock = new object();
        /// <summary>
        /// Read at index 64 minus the pan value; its 129 entries cover pan from -64 to 64, and the
        /// entry read becomes the second CGI argument.
        /// </summary>
        private static int[] _pan = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4
                                , 4, 4, 4, 4, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 7, 7, 7, 7, 7, 8, 8, 8, 8, 8, 9, 9, 9, 9, 9
                                , 10, 10, 10, 10, 10, 11, 11, 11, 11, 11, 12, 12, 12, 12, 16, 20, 20, 20, 20, 21, 21, 21, 21, 21, 22, 22, 22, 22, 22, 23, 23, 23, 23, 23, 24, 24, 24, 24, 24, 25, 25, 25, 25, 25, 26, 26, 26, 26, 26, 27, 27, 27, 27, 27, 28, 28, 28, 28, 28, 29, 29, 29, 29, 29, 30, 30, 30, 30, 30, 31, 31, 31, 31, 31, 32, 32, 32, 32, 32 };
        /// <summary>
        /// Same layout as _pan, read at 64 minus the tilt value for the third CGI argument.
        /// </summary>
        private static int[] _tilt = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4
                                , 4, 4, 4, 4, 5, 5, 5, 5, 5, 6, 6, 6, 6, 6, 7, 7, 7, 7, 7, 8, 8, 8, 8, 8, 9, 9, 9, 9, 9
                                , 10, 10, 10, 10, 10, 11, 11, 11, 11, 11, 12, 12, 12, 12, 16, 20, 20, 20, 20, 21, 21, 21, 21, 21, 22, 22, 22, 22, 22, 23, 23, 23, 23, 23, 24, 24, 24, 24, 24, 25, 25, 25, 25, 25, 26, 26, 26, 26, 26, 27, 27, 27, 27, 27, 28, 28, 28, 28, 28, 29, 29, 29, 29, 29, 30, 30, 30, 30, 30, 31, 31, 31, 31, 31, 32, 32, 32, 32, 32 };

        /// <summary>
        /// These arguments belong to the instance like the timer, so the last Start on this
        /// instance decides what every tick resends.
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Holds only the channel number as text, used by the zoom move and by the zoom stop sent
        /// during a combined move.
        /// </summary>
        private string[] _argsZoom;

        private Hd300Component _equipment;
        private int _error;
        /// <summary>
        /// Milliseconds from the end of one send to the next tick, because the timer is one-shot
        /// and re-armed only after sending.
        /// </summary>
        private int _interval = 1000;
        private string _cgiName = "Pt_End_Cgi";
        private string _cgiNameZoom = "Zoom_Tele_Cgi";
        /// <summary>
        /// Set by Start: zoom is active when zoom is non-zero, pan-tilt when pan or tilt is
        /// non-zero; with both false a cycle still runs but each tick posts nothing.
        /// </summary>
        private bool _IsZoom;
        private bool _IsPanTilt;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            // The cast throws InvalidCastException unless equipment is an Hd300Component, whose
            // host, credential and proxy fields every post reads.
            _equipment = (Hd300Component)equipment;
        }

        /// <summary>
        /// パン・チルト・ズーム開始
        /// </summary>
        /// <param name="direct">方向</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.Start()");
            // The previous cycle is cancelled before the arguments are overwritten, so a
            // pending tick cannot send a mix of old and new values.
            StopTimer();

            int panPara = 0x10;
            // Pan 64 reads index 0, pan 0 reads index 64 and pan -64 reads index 128; a value
            // outside -64..64 throws IndexOutOfRangeException after the old cycle was already
            // stopped, so no cycle is left running.
            panPara = _pan[pan * -1 + 64];

            int tiltPara = 0x10;
            tiltPara = _tilt[tilt * -1 + 64];
            _args = new string[] { Convert.ToString(chNo) 
                                 , Convert.ToString(panPara)
                                 , Convert.ToString(tiltPara) 
                                 };

            _cgiName = "Pt_Start_Cgi";
            // Either axis alone makes pan-tilt active; pan 0 with tilt 5 still sends the start
            // command.
            if ((pan == 0) && (tilt == 0))
            {
                _IsPanTilt = false;
            }
            else
            {
                _IsPanTilt = true;
            }

            _argsZoom = new string[1];
            _argsZoom[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // Only the sign counts: 3 selects Zoom_Tele_Cgi, -1 Zoom_Wide_Cgi, and 0 leaves zoom
            // inactive, so the Zoom_End_Cgi name set here is never posted by a tick.
            if (zoom == 0)
            {
                _IsZoom = false;
                _cgiNameZoom = "Zoom_End_Cgi";
            }
            else
            {
                _IsZoom = true;
                _cgiNameZoom = zoom > 0 ? "Zoom_Tele_Cgi" : "Zoom_Wide_Cgi";
            }

            TimerStart();
        }

        /// <summary>
        /// パン・チルト・ズーム終了
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public void End(int chNo)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.End()");
            // If no cycle is running, no stop commands are sent, so a second End sends nothing.
            if (_timer == null)
            {
                return;
            }

            StopTimer();

            // Both stop commands are posted whichever axes were moving, using the chNo given here
            // rather than the one given to Start.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                , "Pt_End_Cgi", _equipment.Uid, new string[] { Convert.ToString(chNo) }, _equipment.SslFlag, _equipment.Authentication, ref _error);

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                , "Zoom_End_Cgi", _equipment.Uid, new string[] { Convert.ToString(chNo) }, _equipment.SslFlag, _equipment.Authentication, ref _error);
        }

        /// <summary>
        /// パン・チルト・ズームタイマスタート
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.TimerStart()");

            //--CGIコマンド送信
            SendPantiltZoomCgi();

            // The post above runs outside the lock, so the command reaches the camera at once; the
            // timer only drives repeats, the first one _interval later.
            lock (_timerLock)
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
                _timer.Interval = _interval;
                // One-shot, re-enabled by DirectCtrlClock after its sends, so ticks never overlap
                // even when a post outlasts the interval.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// パン・チルト・ズーム終了間隔の定期通知のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            lock (_timerLock)
            {
                // A disposed timer can still raise a late Elapsed; comparing sender with the
                // current _timer makes such a tick do nothing, including one from a timer replaced
                // by a newer Start.
                if (_timer != null && sender == _timer)
                {
                    APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);

                    //--CGIコマンド送信
                    SendPantiltZoomCgi();

                    // Re-arming inside the lock means StopTimer either waits and then disposes
                    // this timer, or has already nulled _timer so this branch is skipped.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// With zoom and pan-tilt both active, each call posts four commands in order: pan-tilt
        /// stop, zoom move, zoom stop, pan-tilt start; with only one active it posts that move
        /// alone.
        /// </summary>
        private void SendPantiltZoomCgi()
        {
            if (_IsZoom)
            {
                if (_IsPanTilt)
                {
                    //--パン・チルト停止
                    ControlCgiSender.PostEquipmentCgi(
                                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                                        "Pt_End_Cgi", _equipment.Uid, new string[] { _args[0] }, _equipment.SslFlag, _equipment.Authentication, ref _error);
                }

                ControlCgiSender.PostEquipmentCgi(
                                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                                        , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                                        , _cgiNameZoom, _equipment.Uid, _argsZoom, _equipment.SslFlag, _equipment.Authentication, ref _error);
            }

            if (_IsPanTilt)
            {
                if (_IsZoom)
                {
                    //--ズーム停止
                    ControlCgiSender.PostEquipmentCgi(
                                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                                        "Zoom_End_Cgi", _equipment.Uid, _argsZoom, _equipment.SslFlag, _equipment.Authentication, ref _error);
                }

                ControlCgiSender.PostEquipmentCgi(
                                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password
                                        , _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult
                                        , _cgiName, _equipment.Uid, _args, _equipment.SslFlag, _equipment.Authentication, ref _error);
            }
        }

        /// <summary>
        /// パン・チルト・ズームタイマ停止
        /// </summary>
        private void StopTimer()
        {
            // Afterwards _timer is null, which End reads as no cycle running and DirectCtrlClock
            // reads as a tick to ignore.
            lock (_timerLock)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
