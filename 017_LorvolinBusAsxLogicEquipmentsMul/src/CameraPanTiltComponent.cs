/*
 * Drives pan and tilt of a multi-sensor camera by posting control CGI commands to the equipment.
 * Capability checks on the equipment's catalog name and version choose between an RS485 command
 * set and a multisensor set that carries a channel number. Direction and pad moves post their
 * command once, then a one-shot timer re-arms itself after every tick, so the same command is
 * posted again about every second until End, PtPadEnd or another move stops it. The command name,
 * arguments, channel and last error are instance fields shared by the public methods, the timer
 * callback and StopTimer, which guard the timer with a lock on the instance. Without the direct or
 * camera control capability, moves go through SwivelControlManager instead, but only when the
 * licence option list holds MOBI_HOTT_OPTION and Mikami is NETDCAV1_NONE.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Linq;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Implements the pan-tilt contract for this equipment type. The ASR500 members at the end are
    /// empty or return false, so calls to them have no effect here.
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        /// <summary>
        /// These fields belong to each instance, so the arguments and the repeat timer of one
        /// camera are kept apart from those of another.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Non-null only while a repeating move is active. End and PtPadEnd treat a null timer as
        /// nothing running and return early.
        /// </summary>
        private Timer   _timer;

        /// <summary>
        /// The equipment object passed to the constructor. Its host, port, credentials, proxy and
        /// SSL settings are read again on every post.
        /// </summary>
        private MultiSensorCameraComponent _equipment;
        /// <summary>
        /// Result code of the most recent post. A new failure is reported only when this is 0, so a
        /// repeating move that keeps failing reports once. StopTimer sets it back to 0, so the next
        /// move can report again.
        /// </summary>
        private int _error;
        /// <summary>
        /// Channel remembered for the timer callback, which has no other way to know which channel
        /// to report errors for. StopTimer resets it to 0.
        /// </summary>
        private int _chNo;
        /// <summary>
        /// Delay in milliseconds before the next repeat post. The timer is one-shot and is
        /// re-enabled only after each post returns, so this is the gap after a post, not a fixed
        /// period.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Command name that TimerStart and every timer tick send. Start and the direction methods
        /// set it; PtPadEnd, DragAndZoom and ScreenPt use a local name and leave it unchanged.
        /// </summary>
        private string _cgiName = "";

        public CameraPanTiltComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The explicit cast throws InvalidCastException if the equipment is not a
            // MultiSensorCameraComponent. The result is used by every later capability check and
            // post.
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        /// <summary>
        /// Starts a pad move toward a point given as two coordinates, each turned into a clamped
        /// speed by Change16Param, and keeps posting it until stopped. It is gated by the direct
        /// control 16 capability, while the direction methods check camera control. fourPtzNo is
        /// not used.
        /// </summary>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.Start()");

            if (CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // Drops any repeat already running, so each instance has only one timer, and
                // resets the error state before the new command is posted.
                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // RS485 form: pan speed, tilt speed, then the fixed flag "on".
                    _args = new string[3];
                    _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                    _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
                    _args[2] = "on";

                    _cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // The multisensor form puts the encoder channel number first, then pan and
                    // tilt. The direction commands instead put the channel last.
                    _args = new string[3];
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[0] = Convert.ToString(chInfo.ChNumber);
                    _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                    _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                    _cgiName = "Pt_Pad_Cgi_Multisensor";
                }

                // Posts the command once now, then arms the repeat timer for chNo.
                TimerStart(chNo);
            }
            else
            {
                // Fallback without the CGI capability. It acts only when the licence option is
                // present and Mikami is NETDCAV1_NONE; otherwise the call does nothing. No timer
                // is started on this path.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.StartPanTilt(_equipment.ConvertedHostName, coordinatesX, coordinatesY);
                }
            }
        }
        /// <summary>
        /// Tilts down by posting pan 0 and tilt 4 and repeating it until End or another move. A
        /// positive second value moves down and a negative one moves up, as Up uses -4. fourPtzNo
        /// is not used.
        /// </summary>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.Down()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // Fixed step values. The RS485 form ends with "on", where the multisensor form
                    // ends with the channel number.
                    _args = new string[3];
                    _args[0] = "0";
                    _args[1] = "4";
                    _args[2] = "on";

                    _cgiName = "Pt_Down_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "0";
                    _args[1] = "4";
                    // The channel is looked up by chNo in the equipment's encoder table, and its
                    // ChNumber is the value the camera receives.
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Down_Cgi_Multisensor";
                }

                // Posts once immediately. The timer then resends the same _cgiName and _args about
                // every second.
                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltDown(_equipment.ConvertedHostName);
                    // Holds the calling thread for 500 ms after asking the swivel manager to move,
                    // so each call on this path blocks for at least half a second.
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Pans left with pan -4 and tilt 0, using the same stop, build, post and repeat sequence
        /// as Down.
        /// </summary>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.Left()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "0";
                    _args[2] = "on";

                    _cgiName = "Pt_Left_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "0";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Left_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltLeft(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Diagonal move that combines pan -4 (left) with tilt 4 (down).
        /// </summary>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.LeftDown()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "4";
                    _args[2] = "on";

                    _cgiName = "Pt_Ld_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "4";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Ld_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltLeftDown(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Diagonal move with pan 4 (right) and tilt 4 (down).
        /// </summary>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.RightDown()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "4";
                    _args[2] = "on";

                    _cgiName = "Pt_Rd_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "4";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Rd_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltRightDown(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Pans right with pan 4 and tilt 0.
        /// </summary>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.Right()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "0";
                    _args[2] = "on";

                    _cgiName = "Pt_Right_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "0";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Right_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltRight(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Tilts up with pan 0 and tilt -4, the negative tilt being the upward direction.
        /// </summary>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.Up()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "0";
                    _args[1] = "-4";
                    _args[2] = "on";

                    _cgiName = "Pt_Up_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "0";
                    _args[1] = "-4";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Up_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltUp(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Diagonal move with pan -4 (left) and tilt -4 (up).
        /// </summary>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.LeftUp()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "-4";
                    _args[2] = "on";

                    _cgiName = "Pt_Lu_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "-4";
                    _args[1] = "-4";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Lu_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltLeftUp(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Diagonal move with pan 4 (right) and tilt -4 (up).
        /// </summary>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.RightUp()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                StopTimer();

                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "-4";
                    _args[2] = "on";

                    _cgiName = "Pt_Ru_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = "4";
                    _args[1] = "-4";
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[2] = Convert.ToString(chInfo.ChNumber);

                    _cgiName = "Pt_Ru_Cgi_Multisensor";
                }

                TimerStart(chNo);
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.PanTiltRightUp(_equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }
            }
        }
        /// <summary>
        /// Stops a repeating move. It is guarded by the camera control capability, the same check
        /// the direction methods use. On the CGI path nothing is posted; ending the repeat is all
        /// it does.
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.End()");

            if (CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // With no timer, no move is running, so there is nothing to cancel.
                if (_timer == null)
                {
                    return;
                }

                StopTimer();
            }
            else
            {
                // The fallback path sends an explicit Stop through the swivel manager, under the
                // same licence and Mikami conditions as the moves.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                }
            }
        }

        /// <summary>
        /// Ends a pad move begun by Start by cancelling the repeat and posting one pad command with
        /// zero pan and zero tilt. On the CGI path it returns when no timer is running, so a second
        /// call after the first does nothing.
        /// </summary>
        public void PtPadEnd(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.PtPadEnd()");

            if (CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                if (_timer == null)
                {
                    return;
                }

                StopTimer();

                // A local name, so _cgiName still holds the last repeated command.
                string cgiName = "";
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = Convert.ToString(0);
                    _args[1] = Convert.ToString(0);
                    _args[2] = "on";

                    cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // The multisensor form keeps the channel first and puts the two zeros after
                    // it, matching the layout Start uses.
                    _args = new string[3];
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[0] = Convert.ToString(chInfo.ChNumber);
                    _args[1] = Convert.ToString(0);
                    _args[2] = Convert.ToString(0);

                    cgiName = "Pt_Pad_Cgi_Multisensor";
                }

                int err = 0;
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                  _equipment.HttpPort,
                                                  _equipment.UserName,
                                                  _equipment.Password,
                                                  _equipment.ProxySetting,
                                                  _equipment.ProxyName,
                                                  _equipment.ProxyPort,
                                                  _equipment.HealthCheckResult,
                                                  cgiName,
                                                  _args,
                                                  _equipment.SslFlag,
                                                  _equipment.Authentication,
                                                  ref err);
                // Reports the failure only when the previous post succeeded. StopTimer above has
                // just set _error to 0, so a failure here is always reported.
                if (err != 0 && _error == 0)
                {
                    _equipment.Certificate_Error(err, chNo);
                }
                // Keeps this result for the next post's check.
                _error = err;
            }
            else
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                {
                    SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                }
            }
        }

        /// <summary>
        /// Posts one drag-and-zoom command from start point (sx, sy) to end point (ex, ey), or
        /// returns at once if the equipment lacks the drag-zoom capability. Unlike the move
        /// methods, it neither stops nor starts the repeat timer.
        /// </summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.DragAndZoom()");

            if (!CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            string cgiName = "";
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[6];
                _args[0] = Convert.ToString(sx);
                _args[1] = Convert.ToString(sy);
                _args[2] = Convert.ToString(ex);
                _args[3] = Convert.ToString(ey);
                // The fixed fifth value 640 is sent as is in both forms. The last slot is "on" for
                // RS485 and the channel number otherwise.
                _args[4] = Convert.ToString(640);
                _args[5] = "on";

                cgiName = "Drag_Zoom_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[6];
                _args[0] = Convert.ToString(sx);
                _args[1] = Convert.ToString(sy);
                _args[2] = Convert.ToString(ex);
                _args[3] = Convert.ToString(ey);
                _args[4] = Convert.ToString(640);

                MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                _args[5] = Convert.ToString(chInfo.ChNumber);

                cgiName = "Drag_Zoom_Cgi_Multisensor";
            }

            int err = 0;
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              cgiName,
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              ref err);
            // Same check on the previous result. Because _error is not reset here, a failure right
            // after another failure is not reported again.
            if (err != 0 && _error == 0)
            {
                _equipment.Certificate_Error(err, chNo);
            }
            _error = err;
        }

        /// <summary>
        /// Posts the current _cgiName and _args once, records the result, then creates a new
        /// one-shot timer whose ticks resend them. Every caller runs StopTimer first, so any
        /// earlier timer is already disposed when the field is reassigned.
        /// </summary>
        private void TimerStart(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.TimerStart()");

            int err = 0;
            // This first post runs outside the lock on the caller's thread, so the caller waits
            // for it to finish.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              _cgiName,
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              ref err);
            if (err != 0 && _error == 0)
            {
                _equipment.Certificate_Error(err, chNo);
            }
            _error = err;


            // The timer is created and _chNo set under the lock shared with PanTiltClock and
            // StopTimer. A tick that fires at once waits until _chNo is set.
            lock (this) 
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;        // for wakeup interval
                // With AutoReset false, each tick fires once. PanTiltClock re-enables the timer
                // after its post, so ticks do not overlap one another.
                _timer.AutoReset = false;
                _timer.Enabled = true;
                _chNo = chNo;
            }

        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It resends the stored command, reports a new
        /// failure for the stored channel and re-arms the one-shot timer for another interval. It
        /// runs entirely under the instance lock, so StopTimer waits for a post in progress before
        /// disposing.
        /// </summary>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            lock (this) 
            {
                // A tick already queued when StopTimer ran finds the field null and exits without
                // posting.
                if (_timer != null)
                {
                    APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

                    int err = 0;
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                      _equipment.HttpPort,
                                                      _equipment.UserName,
                                                      _equipment.Password,
                                                      _equipment.ProxySetting,
                                                      _equipment.ProxyName,
                                                      _equipment.ProxyPort,
                                                      _equipment.HealthCheckResult,
                                                      _cgiName,
                                                      _args,
                                                      _equipment.SslFlag,
                                                      _equipment.Authentication,
                                                      ref err);
                    if (err != 0 && _error == 0)
                    {
                        _equipment.Certificate_Error(err, _chNo);
                    }
                    _error = err;

                    // Re-arming after the post makes the gap between sends the interval plus the
                    // post time. For example, a 200 ms post gives about 1200 ms between sends.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pan and tilt use the same conversion, both through Change16Param.
        /// </summary>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            return Change16Param(coordinates);
        }

        private static int ChangeCoordinatesTilt(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Maps a coordinate to 16 minus it, clamped to the range -16 to 16. For example, 10 gives
        /// 6, 0 gives 16, 40 gives -24 which clamps to -16, and -5 gives 21 which clamps to 16.
        /// </summary>
        private static int Change16Param(int coordinates)
        {
            int result = 16 - coordinates;

            if (result >= 16)
            {
                result = 16;
            }
            else if (result <= -16)
            {
                result = -16;
            }

            return result;
        }

        /// <summary>
        /// Moves the camera toward a clicked screen point. With click centering, the original
        /// coordinates go to the camera in one post. Otherwise it sends a single pad command built
        /// from the converted coordinates, or a half-second swivel nudge on the licensed fallback.
        /// No path starts the repeat timer, and fourPtzNo is not used.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            string cgiName;
            int err;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPanTiltComponent.ScreenPt()");

            if (!CapabilityInfoCommon.CheckClickCenteringFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // Cancels any repeating move so the one-off command is not followed by older
                    // repeats.
                    StopTimer();

                    cgiName = "";
                    if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                    {
                        _args = new string[3];
                        _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                        _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
                        _args[2] = "on";

                        cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
                    }
                    else
                    {
                        _args = new string[3];
                        MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                        _args[0] = Convert.ToString(chInfo.ChNumber);
                        _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                        _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                        cgiName = "Pt_Pad_Cgi_Multisensor";
                    }

                    err = 0;
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                      _equipment.HttpPort,
                                                      _equipment.UserName,
                                                      _equipment.Password,
                                                      _equipment.ProxySetting,
                                                      _equipment.ProxyName,
                                                      _equipment.ProxyPort,
                                                      _equipment.HealthCheckResult,
                                                      cgiName,
                                                      _args,
                                                      _equipment.SslFlag,
                                                      _equipment.Authentication,
                                                      ref err);
                    // StopTimer resets _error only when a timer was running. After an earlier
                    // failed post with no repeat active, a new failure here stays unreported.
                    if (err != 0 && _error == 0)
                    {
                        _equipment.Certificate_Error(err, chNo);
                    }
                    _error = err;
                }
                else
                {
                    // Start, a 500 ms wait, then Stop gives a short burst of movement rather than
                    // a continuous one.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOBI_HOTT_OPTION) && (_equipment.Mikami == MikamiType.NETDCAV1_NONE))
                    {
                        SwivelControlManager.Instance.StartPanTilt(_equipment.ConvertedHostName, coordinatesX, coordinatesY);
                        System.Threading.Thread.Sleep(500);
                        SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                    }
                }
            }
            else
            {
                // Click centering also stops any repeating move first.
                StopTimer();

                cgiName = "";
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[4];
                    // Uses the untransformed coordinates, not the Change16Param values, together
                    // with the same fixed 640 that DragAndZoom sends.
                    _args[0] = Convert.ToString(coordinatesX_org);
                    _args[1] = Convert.ToString(coordinatesY_org);
                    _args[2] = Convert.ToString(640);
                    _args[3] = "on";

                    cgiName = "Click_Centering_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[4];
                    MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[chNo];
                    _args[0] = Convert.ToString(coordinatesX_org);
                    _args[1] = Convert.ToString(coordinatesY_org);
                    _args[2] = Convert.ToString(640);
                    _args[3] = Convert.ToString(chInfo.ChNumber);

                    cgiName = "Click_Centering_Cgi_Multisensor";
                }

                err = 0;
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                  _equipment.HttpPort,
                                                  _equipment.UserName,
                                                  _equipment.Password,
                                                  _equipment.ProxySetting,
                                                  _equipment.ProxyName,
                                                  _equipment.ProxyPort,
                                                  _equipment.HealthCheckResult,
                                                  cgiName,
                                                  _args,
                                                  _equipment.SslFlag,
                                                  _equipment.Authentication,
                                                  ref err);
                if (err != 0 && _error == 0)
                {
                    _equipment.Certificate_Error(err, chNo);
                }
                _error = err;
            }
        }

        /// <summary>
        /// Disposes the repeat timer and clears _error and _chNo under the same lock as the tick,
        /// so no further repeat post is made once it returns. When no timer exists it changes
        /// nothing, including _error.
        /// </summary>
        private void StopTimer()
        {
            lock (this) 
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                    _error = 0;
                    _chNo = 0;
                }
            }
        }

        /// <summary>
        /// No effect for this equipment. The other ASR500 members below are also empty, except the
        /// open check, which returns false.
        /// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }

        public virtual void Asr500PanTiltStandbyEnd()
        {
        }

        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }

        /// <summary>
        /// Preset registration, selection and deletion requests are accepted and ignored.
        /// </summary>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }

        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }

        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>
        /// Returns false unconditionally.
        /// </summary>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            return false;
        }
    }
}
