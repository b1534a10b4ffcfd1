/*
 * Drives continuous pan, tilt and zoom direction control of a multi-sensor camera by posting a
 * control CGI over and over. Start checks the equipment's capabilities and builds an argument
 * array and a CGI name. It then calls TimerStart, which posts once and starts a one-shot timer
 * that re-posts the same request each time it elapses, until End or another Start calls StopTimer.
 * Devices without direct-control capability are handed to SwivelControlManager instead, but only
 * when the licence option is present and the Mikami type matches. The caller's thread and the
 * timer callback share _args, _cgiName, _error and _chNo; the callback and StopTimer guard them
 * with lock(this).
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;
using System;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Class that control camera direction
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, FW.Common.ICommand
    {
        /// <summary>
        /// The timer and its arguments belong to the instance, so starting control on one camera
        /// leaves the loop running for another alone.
        /// </summary>
        private Timer _timer = null;
        /// <summary>
        /// Arguments sent by TimerStart and by every tick; Start and End replace it, always with a
        /// four-element array.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Maps a signed pan step to the value sent by the 256-step CGI: step n from 1 to 64
        /// selects _pan[n-1], and -n selects the same entry negated; the array has 64 entries, so a
        /// step beyond ±64 throws IndexOutOfRangeException.
        /// </summary>
        private static int[] _pan = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133
                                    , 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174
                                    , 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229, 234, 237, 241
                                    , 255 };
        /// <summary>
        /// Tilt counterpart of _pan, with the same 64-entry length and indexing; its first 55
        /// entries equal those of _pan, and its last entry is 204 where _pan ends at 255.
        /// </summary>
        private static int[] _tilt = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133
                                    , 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174
                                    , 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197, 199, 201, 203, 204 };

        /// <summary>
        /// Supplies the capability identifiers, connection settings, channel table and error
        /// reporting for every request.
        /// </summary>
        private MultiSensorCameraComponent _equipment = null;

        /// <summary>
        /// Error code of the last post. Certificate_Error is called only when this goes from 0 to
        /// nonzero, so a failure repeated on every tick is reported once per run; StopTimer resets
        /// it to 0.
        /// </summary>
        private int _error = 0;
        /// <summary>
        /// Channel of the running loop, kept so the timer callback can report errors against it.
        /// </summary>
        private int _chNo = 0;
        /// <summary>
        /// Milliseconds from re-arming the timer to the next tick; the timer is one-shot and
        /// re-armed after each post, so the spacing between posts is this plus the post time.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// CGI name re-posted on each tick; Start sets it together with _args.
        /// </summary>
        private string _cgiName = "";
        /// <summary>
        /// Non-RS485 CGI names; End posts them directly, while Start copies one into _cgiName.
        /// </summary>
        private string _cgiName_16 = "Direct_Ctrl_16_Cgi_CapabilityCamera";
        private string _cgiName_256 = "Direct_Ctrl_256_Cgi_CapabilityCamera";

        /// <summary>
        /// initialize of CameraDirectCtrlComponent
        /// </summary>
        /// <param name="equipment"></param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");

            // The cast means any IEquipment that is not a MultiSensorCameraComponent throws
            // InvalidCastException here.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }

        /// <summary>
        /// Method of direction control start
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="pan"></param>
        /// <param name="tilt"></param>
        /// <param name="zoom"></param>
        /// <param name="direct"></param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraDirectCtrlComponent.Start()");
            // Without direct-control capability, no CGI is sent and no timer starts; the request
            // goes to SwivelControlManager only with the licence option and Mikami type, and is
            // otherwise dropped.
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MIKAMI_COMPATIBLE)
                 && this._equipment.Mikami == MikamiType.Mikami)
                {
                    SwivelControlManager.Instance.PanTiltDirectControl(this._equipment.ConvertedHostName, pan, tilt, zoom);
                }
                return;
            }

            // Devices with 256-step capability get values mapped through the tables; the else
            // branch sends pan and tilt unchanged.
            if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                int PanValue = 0;
                int TiltValue = 0;

                if (pan > 0)
                {
                    // Example: pan 1 gives _pan[0] = 83, and pan 64 gives _pan[63] = 255; pan 0
                    // leaves PanValue at 0.
                    PanValue = _pan[pan - 1];
                }
                else if (pan < 0)
                {
                    // wk - wk*2 equals -wk, so the index is -pan - 1. Example: pan -3 gives wk -2
                    // and index 2, so _pan[2] = 89 is sent as -89.
                    int wk = pan + 1;
                    PanValue = 0 - _pan[wk - (wk * 2)];
                }
                if (tilt > 0)
                {
                    TiltValue = _tilt[tilt - 1];
                }
                else if (tilt < 0)
                {
                    int wk = tilt + 1;
                    // Same mirroring as pan: tilt -1 gives wk 0, index 0, and value -83.
                    TiltValue = 0 - _tilt[wk - (wk * 2)];
                }
                // The old loop stops before _args and _cgiName are rebuilt; once StopTimer has
                // nulled _timer, a late tick posts nothing, so no tick can send a half-updated
                // request.
                this.StopTimer();
                if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    // RS485 layout: pan, tilt, zoom, then the literal "on"; no channel is sent.
                    _args = new string[4];
                    _args[0] = Convert.ToString(PanValue);
                    _args[1] = Convert.ToString(TiltValue);
                    _args[2] = Convert.ToString(zoom);
                    _args[3] = "on";
                    _cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[4];
                    // The non-RS485 layout puts the encoder channel first; chNo is only the key
                    // into EncoderChDictionary, and the stored ChNumber is what gets sent.
                    MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                    _args[0] = Convert.ToString(cameraChInfo.ChNumber);
                    _args[1] = Convert.ToString(PanValue);
                    _args[2] = Convert.ToString(TiltValue);
                    _args[3] = Convert.ToString(zoom);
                    _cgiName = this._cgiName_256;
                }
            }
            else
            {
                // Devices without 256-step capability get the raw pan and tilt values, so the
                // table range limit does not apply here.
                this.StopTimer();
                if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    _args = new string[4];
                    _args[0] = Convert.ToString(pan);
                    _args[1] = Convert.ToString(tilt);
                    _args[2] = Convert.ToString(zoom);
                    _args[3] = "on";
                    _cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[4];
                    MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                    _args[0] = Convert.ToString(cameraChInfo.ChNumber);
                    _args[1] = Convert.ToString(pan);
                    _args[2] = Convert.ToString(tilt);
                    _args[3] = Convert.ToString(zoom);
                    _cgiName = this._cgiName_16;
                }
            }
            // Every capable path reaches this call, which posts the first request at once and then
            // starts the repeat loop.
            this.TimerStart(chNo);
        }

        /// <summary>
        /// Method of direction control stop
        /// </summary>
        /// <param name="chNo"></param>
        public void End(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraDirectCtrlComponent.End()");
            // Same capability gate as Start; the fallback calls SwivelControlManager.Stop instead
            // of sending a stop CGI.
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MIKAMI_COMPATIBLE)
                 && this._equipment.Mikami == MikamiType.Mikami)
                {
                    SwivelControlManager.Instance.Stop(this._equipment.ConvertedHostName);
                }
                return;
            }

            // null check
            if (_timer == null)
            {
                // With no loop running, End sends nothing, so calling End twice or without a Start
                // does nothing.
                return;
            }
            // The loop stops first so no tick re-sends movement after the stop request; StopTimer
            // also resets _error, so a failed stop post is reported even if the ticks were already
            // failing.
            this.StopTimer();
            string cgiName = "";
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The stop request uses Start's layouts with every movement value set to 0: RS485
                // sends 0, 0, 0, "on", and the other path sends channel, 0, 0, 0.
                _args = new string[4];
                _args[0] = Convert.ToString(0);
                _args[1] = Convert.ToString(0);
                _args[2] = Convert.ToString(0);
                _args[3] = "on";
                // The CGI variant is chosen again from capability rather than read from _cgiName,
                // which gives the same name Start would pick for this device.
                if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    cgiName = "Direct_Ctrl_256_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    cgiName = "Direct_Ctrl_16_Cgi_CapabilityCamera_RS485";
                }
                int errorCode = 0;
                ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                  this._equipment.HttpPort,
                                                  this._equipment.UserName,
                                                  this._equipment.Password,
                                                  this._equipment.ProxySetting,
                                                  this._equipment.ProxyName,
                                                  this._equipment.ProxyPort,
                                                  this._equipment.HealthCheckResult,
                                                  cgiName,
                                                  _args,
                                                  this._equipment.SslFlag,
                                                  this._equipment.Authentication,
                                                  ref errorCode);
                // Reports only a change from success to failure, the same rule the loop follows.
                if (errorCode != 0 && this._error == 0)
                {
                    this._equipment.Certificate_Error(errorCode, chNo);
                }
                this._error = errorCode;
            }
            else
            {
                _args = new string[4];
                // The channel comes from the chNo passed to End, not from _chNo, so End stops
                // whichever channel this chNo maps to.
                MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                _args[0] = Convert.ToString(cameraChInfo.ChNumber);
                _args[1] = Convert.ToString(0);
                _args[2] = Convert.ToString(0);
                _args[3] = Convert.ToString(0);
                if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    int errorCode = 0;
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                      this._equipment.HttpPort,
                                                      this._equipment.UserName,
                                                      this._equipment.Password,
                                                      this._equipment.ProxySetting,
                                                      this._equipment.ProxyName,
                                                      this._equipment.ProxyPort,
                                                      this._equipment.HealthCheckResult,
                                                      this._cgiName_256,
                                                      _args,
                                                      this._equipment.SslFlag,
                                                      this._equipment.Authentication,
                                                      ref errorCode);
                    if (errorCode != 0 && this._error == 0)
                    {
                        this._equipment.Certificate_Error(errorCode, chNo);
                    }
                    this._error = errorCode;
                }
                else
                {
                    int errorCode = 0;
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                      this._equipment.HttpPort,
                                                      this._equipment.UserName,
                                                      this._equipment.Password,
                                                      this._equipment.ProxySetting,
                                                      this._equipment.ProxyName,
                                                      this._equipment.ProxyPort,
                                                      this._equipment.HealthCheckResult,
                                                      this._cgiName_16,
                                                      _args,
                                                      this._equipment.SslFlag,
                                                      this._equipment.Authentication,
                                                      ref errorCode);
                    if (errorCode != 0 && this._error == 0)
                    {
                        this._equipment.Certificate_Error(errorCode, chNo);
                    }
                    this._error = errorCode;
                }
            }
        }

        /// <summary>
        /// Method that time starts
        /// </summary>
        /// <param name="chNo"></param>
        private void TimerStart(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraDirectCtrlComponent.TimerStart()");
            // The first request goes out synchronously on the caller's thread before the timer
            // exists, so no tick can run at the same time as it.
            int err = 0;
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                              this._equipment.HttpPort,
                                              this._equipment.UserName,
                                              this._equipment.Password,
                                              this._equipment.ProxySetting,
                                              this._equipment.ProxyName,
                                              this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult,
                                              this._cgiName,
                                              _args,
                                              this._equipment.SslFlag,
                                              this._equipment.Authentication,
                                              ref err);
            if (err != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(err, chNo);
            }
            this._error = err;

            _timer = new Timer();
            _timer.Elapsed += DirectCtrlClock;
            _timer.Interval = _interval;
            // One-shot: DirectCtrlClock re-enables the timer after its post, so posts never
            // overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
            this._chNo = chNo;
        }

        /// <summary>
        /// Method that timer interval
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer, so a stop waits for a post in progress, and a tick
            // that fires after StopTimer finds _timer null and sends nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    int err = 0;
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                      this._equipment.HttpPort,
                                                      this._equipment.UserName,
                                                      this._equipment.Password,
                                                      this._equipment.ProxySetting,
                                                      this._equipment.ProxyName,
                                                      this._equipment.ProxyPort,
                                                      this._equipment.HealthCheckResult,
                                                      this._cgiName,
                                                      _args,
                                                      this._equipment.SslFlag,
                                                      this._equipment.Authentication,
                                                      ref err);
                    if (err != 0 && this._error == 0)
                    {
                        this._equipment.Certificate_Error(err, this._chNo);
                    }
                    this._error = err;
                    // Re-arms the one-shot timer; without this line the loop would end after one
                    // repeat.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Method that stops
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Dispose stops further ticks; _error and _chNo are reset so the next Start
                    // reports its first failure afresh.
                    _timer.Dispose();
                    _timer = null;
                    this._error = 0;
                    this._chNo = 0;
                }
            }
        }
    }
}
