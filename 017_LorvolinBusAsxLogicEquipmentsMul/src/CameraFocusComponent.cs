/*
 * Controls multi-sensor camera focus through CGI posts. Auto sends a single request, while Far and
 * Near post at once and then repeat from a one-shot timer about every second, until End or another
 * focus call stops the loop. Each public method checks capability first; without it, the command
 * goes to SwivelControlManager only when the licence option and Mikami type match. The caller and
 * the timer callback share _cgiName, _args, _error and _chNo under lock(this).
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera;
using System;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Definition of Camera Focus
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, FW.Common.ICommand
    {
        /// <summary>
        /// CGI name re-posted by the Far and Near loop; Auto leaves it alone and uses a local name.
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// Shared by Auto and the loop; Auto overwrites it only after StopTimer, so a running loop
        /// never posts Auto's arguments.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Each focus instance has its own repeat loop.
        /// </summary>
        private Timer _timer;

        private MultiSensorCameraComponent _equipment = null;

        /// <summary>
        /// Error code of the last post; Certificate_Error is called only on a change from 0 to
        /// nonzero, and StopTimer resets it.
        /// </summary>
        private int _error = 0;
        /// <summary>
        /// Channel of the running loop, used by FocusClock when it reports errors.
        /// </summary>
        private int _chNo = 0;
        /// <summary>
        /// Milliseconds from re-arming the timer to the next tick.
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// Constructor of CameraFocusComponent
        /// </summary>
        /// <param name="equipment"></param>
        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.CameraFocusComponent()");

            // The cast means any IEquipment that is not a MultiSensorCameraComponent throws
            // InvalidCastException here.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }

        /// <summary>
        /// Method of autofocus
        /// </summary>
        public virtual void Auto(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.Auto()");
            // Auto uses the auto-focus capability check, while Far, Near and End use the general
            // focus check, so a device can pass one check and fail the other.
            if (!CapabilityInfoCommon.CheckAutoFocusFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MIKAMI_COMPATIBLE)
                 && this._equipment.Mikami == MikamiType.Mikami)
                {
                    SwivelControlManager.Instance.FocusAuto(this._equipment.ConvertedHostName);
                }
                return;
            }
            // Ends any running Far or Near loop so it does not keep posting after auto focus is
            // requested.
            StopTimer();
            string cgiName = "";
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // RS485 layout is "on", "on"; otherwise "on" is followed by the encoder channel
                // number looked up by chNo.
                _args = new string[2];
                _args[0] = "on";
                _args[1] = "on";
                cgiName = "Focus_Auto_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "on";
                MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                _args[1] = cameraChInfo.ChNumber.ToString();
                cgiName = "Focus_Auto_Cgi_Multisensor";
            }
            // Auto posts once and starts no timer, so a later End finds nothing to stop.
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
            if (errorCode != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(errorCode, chNo);
            }
            this._error = errorCode;
        }

        /// <summary>
        /// Method of far setting
        /// </summary>
        public virtual void Far(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.Far()");
            if (!CapabilityInfoCommon.CheckFocusFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MIKAMI_COMPATIBLE)
                 && this._equipment.Mikami == MikamiType.Mikami)
                {
                    SwivelControlManager.Instance.FocusFar(this._equipment.ConvertedHostName);
                }
                return;
            }
            this.StopTimer();
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new string[2];
                // "3" plus the channel or "on" is re-posted on each tick; Near sends "-3" in the
                // same slot.
                _args[0] = "3";
                _args[1] = "on";
                _cgiName = "Focus_Far_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "3";
                MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                _args[1] = cameraChInfo.ChNumber.ToString();
                _cgiName = "Focus_Far_Cgi_Multisensor";
            }
            // Posts at once, then repeats until End, Auto or another Far or Near call runs
            // StopTimer.
            this.TimerStart(chNo);
        }

        /// <summary>
        /// Method of near setting
        /// </summary>
        public virtual void Near(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.Near()");
            if (!CapabilityInfoCommon.CheckFocusFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MIKAMI_COMPATIBLE)
                 && this._equipment.Mikami == MikamiType.Mikami)
                {
                    SwivelControlManager.Instance.FocusNear(this._equipment.ConvertedHostName);
                }
                return;
            }
            this.StopTimer();
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new string[2];
                _args[0] = "-3";
                _args[1] = "on";
                _cgiName = "Focus_Near_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "-3";
                MultiSensorCameraChInfo cameraChInfo = this._equipment.EncoderChDictionary[chNo];
                _args[1] = cameraChInfo.ChNumber.ToString();
                _cgiName = "Focus_Near_Cgi_Multisensor";
            }
            this.TimerStart(chNo);
        }

        /// <summary>
        /// Method of end setting
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.End()");
            if (!CapabilityInfoCommon.CheckFocusFunction(this._equipment.DispCatalogName, this._equipment.Version))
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
                // With no loop running there is nothing to stop, and this End posts no request of
                // its own, unlike the direction-control End.
                return;
            }
            // End only stops the repeat loop; no stop CGI is sent.
            this.StopTimer();
        }

        /// <summary>
        /// Method that time starts
        /// </summary>
        /// <param name="chNo"></param>
        private void TimerStart(int chNo)
        {
            APLog.Print("MultiSensorCamera"
                      , APLog.LogLevel.INFO
                      , "CameraFocusComponent.TimerStart()");
            // The first post is synchronous on the caller's thread, before the timer exists.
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

            // The timer is created under the same lock that FocusClock and StopTimer use.
            lock (this)
            {
                _timer = new Timer();
                _timer.Elapsed += FocusClock;
                _timer.Interval = _interval;
                // One-shot: FocusClock re-enables the timer after each post, so posts never
                // overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
                this._chNo = chNo;
            }
        }

        /// <summary>
        /// Method that interval timing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            // A tick that fires after StopTimer finds _timer null and posts nothing; holding the
            // lock makes StopTimer wait for a post in progress.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("MultiSensorCamera"
                              , APLog.LogLevel.INFO
                              , "CameraFocusComponent.FocusClock() cgi=" + this._cgiName);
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
                    // Re-arms the timer for the next tick; without this line the loop would end
                    // after one repeat.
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
                    // Resetting _error lets the next loop or Auto report its first failure.
                    _timer.Dispose();
                    _timer = null;
                    this._error = 0;
                    this._chNo = 0;
                }
            }
        }

        /// <summary>
        /// Method of Wide/Where setting
        /// </summary>
        /// <returns></returns>
        public virtual bool ViFoucsOpenCheck()
        {
            // This implementation always returns false; the method is virtual, so a derived class
            // can return its own result.
            return false;
        }
    }
}
