/*
 * Drives a camera's pan, tilt and zoom continuously for as long as the user holds a control. Start
 * turns pan and tilt steps (±1 to ±64) into values from two lookup tables and builds the argument
 * array. TimerStart posts it once at once, then arms a one-shot 1000 ms timer, and DirectCtrlClock
 * re-posts the same _args and re-arms it each time it fires. End stops the timer and sends a
 * single all-zero command. _timer, _args, _chNo and _error are shared between caller threads and
 * the timer thread under lock(this). Certificate_Error is called only when the error code turns
 * from 0 to non-zero, so a run of repeated failures is reported once.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// CameraDirectCtrlComponent
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>log file name</summary>
        const string LogFilename = "Camera4K2K";

        /// <summary>equipment</summary>
        Camera4K2KComponent _equipment;

        /// <summary>interval</summary>
        int _interval = 1000;
        
        /// <summary>timer</summary>
        System.Timers.Timer _timer = null;

        /// <summary>wk error</summary>
        int _error;

        /// <summary>wk chNo</summary>
        int _chNo;

        /// <summary>CgiName</summary>
        string _cgiName = "Direct_Ctrl_Cgi_Camera4K2K";

        /// <summary>arg</summary>
        string[] _args;
        
        /// <summary>PanSpeed</summary>
        static readonly int[] _pan = {
                                         0x53,  /* 1      83 */
                                         0x57,  /* 2      87 */
                                         0x59,  /* 3      89  */
                                         0x5C,  /* 4      92  */
                                         0x5F,  /* 5      95  */
                                         0x61,  /* 6      97  */
                                         0x63,  /* 7      99  */
                                         0x67,  /* 8     103  */
                                         0x69,  /* 9     105  */
                                         0x6B,  /* 10    107 */
                                         0x6F,  /* 11    111 */
                                         0x71,  /* 12    113 */
                                         0x73,  /* 13    115  */
                                         0x77,  /* 14    119  */
                                         0x79,  /* 15    121  */
                                         0x7B,  /* 16    123  */
                                         0x7D,  /* 17    125  */
                                         0x7F,  /* 18    127  */
                                         0x81,  /* 19    129  */
                                         0x82,  /* 20    130  */
                                         0x85,  /* 21    133  */
                                         0x87,  /* 22    135 */
                                         0x8B,  /* 23    139  */
                                         0x8D,  /* 24    141  */
                                         0x8F,  /* 25    143  */
                                         0x92,  /* 26    146  */
                                         0x93,  /* 27    147 */
                                         0x95,  /* 28    149  */
                                         0x99,  /* 29    153  */
                                         0x9B,  /* 30    155  */
                                         0x9D,  /* 31    157  */
                                         0x9E,  /* 32    158  */
                                         0x9F,  /* 33    159 */
                                         0xA1,  /* 34    161  */
                                         0xA2,  /* 35    162  */
                                         0xA5,  /* 36    165  */
                                         0xA7,  /* 37    167  */
                                         0xA8,  /* 38    168  */
                                         0xAA,  /* 39    170  */
                                         0xAB,  /* 40    171 */
                                         0xAD,  /* 41    173  */
                                         0xAE,  /* 42    174  */
                                         0xAF,  /* 43    175  */
                                         0xB0,  /* 44    176 */
                                         0xB2,  /* 45    178 */
                                         0xB3,  /* 46    179  */
                                         0xB4,  /* 47    180 */
                                         0xB5,  /* 48    181 */
                                         0xB7,  /* 49    183  */
                                         0xB8,  /* 50    184 */
                                         0xB9,  /* 51    185  */
                                         0xBA,  /* 52    186 */
                                         0xBC,  /* 53    188  */
                                         0xBD,  /* 54    189  */
                                         0xBE,  /* 55    190 */
                                         0xC7,  /* 56    199  */
                                         0xD1,  /* 57    209  */
                                         0xD8,  /* 58    216  */
                                         0xDF,  /* 59    223 */
                                         0xE5,  /* 60    229 */
                                         0xEA,  /* 61    234 */
                                         0xED,  /* 62    237  */
                                         0xF1,  /* 63    241  */
                                         0xFF   /* 64    255 */
        };
        /// <summary>TiltSpeed</summary>
        static readonly int[] _tilt = {
                                         0x53,  /* 1      83 */
                                         0x57,  /* 2      87 */
                                         0x59,  /* 3      89  */
                                         0x5C,  /* 4      92  */
                                         0x5F,  /* 5      95  */
                                         0x61,  /* 6      97  */
                                         0x63,  /* 7      99  */
                                         0x67,  /* 8     103  */
                                         0x69,  /* 9     105  */
                                         0x6B,  /* 10    107 */
                                         0x6F,  /* 11    111 */
                                         0x71,  /* 12    113 */
                                         0x73,  /* 13    115  */
                                         0x77,  /* 14    119  */
                                         0x79,  /* 15    121  */
                                         0x7B,  /* 16    123  */
                                         0x7D,  /* 17    125  */
                                         0x7F,  /* 18    127  */
                                         0x81,  /* 19    129  */
                                         0x82,  /* 20    130  */
                                         0x85,  /* 21    133  */
                                         0x87,  /* 22    135 */
                                         0x8B,  /* 23    139  */
                                         0x8D,  /* 24    141  */
                                         0x8F,  /* 25    143  */
                                         0x92,  /* 26    146  */
                                         0x93,  /* 27    147 */
                                         0x95,  /* 28    149  */
                                         0x99,  /* 29    153  */
                                         0x9B,  /* 30    155  */
                                         0x9D,  /* 31    157  */
                                         0x9E,  /* 32    158  */
                                         0x9F,  /* 33    159 */
                                         0xA1,  /* 34    161  */
                                         0xA2,  /* 35    162  */
                                         0xA5,  /* 36    165  */
                                         0xA7,  /* 37    167  */
                                         0xA8,  /* 38    168  */
                                         0xAA,  /* 39    170  */
                                         0xAB,  /* 40    171 */
                                         0xAD,  /* 41    173  */
                                         0xAE,  /* 42    174  */
                                         0xAF,  /* 43    175  */
                                         0xB0,  /* 44    176 */
                                         0xB2,  /* 45    178 */
                                         0xB3,  /* 46    179  */
                                         0xB4,  /* 47    180 */
                                         0xB5,  /* 48    181 */
                                         0xB7,  /* 49    183  */
                                         0xB8,  /* 50    184 */
                                         0xB9,  /* 51    185  */
                                         0xBA,  /* 52    186 */
                                         0xBC,  /* 53    188  */
                                         0xBD,  /* 54    189  */
                                         0xBE,  /* 55    190 */
                                         0xC0,  /* 56    192  */
                                         0xC1,  /* 57    193 */
                                         0xC2,  /* 58    194 */
                                         0xC4,  /* 59    196 */
                                         0xC5,  /* 60    197 */
                                         0xC7,  /* 61    199 */
                                         0xC9,  /* 62    201 */
                                         0xCB,  /* 63    203 */
                                         0xCC   /* 64    204 */
        };

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            // Throws InvalidCastException unless the equipment is a Camera4K2KComponent.
            _equipment = (Camera4K2KComponent)equipment;
        }

        /// <summary>
        /// Pan/Tilt/Zoom直接制御開始
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="pan">パン速度</param>
        /// <param name="tilt">チルト速度</param>
        /// <param name="zoom">ズーム速度</param>
        /// <param name="direct">未使用 lib関数側で未対応のため呼出元にて設定していない</param>
        /// <param name="fourPtzNo">四画面PTZ番号</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraDirectCtrlComponent.Start()");
            EncoderChInfo info;
            _equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            // Direct control runs only when three conditions all hold: the model and version
            // support it, the channel is in crop capture mode, and the channel is on stream type
            // 2. This is stricter than the filter in CameraAutoPanComponent, which needs only one
            // of the last two.
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version) ||
                ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode || info.StreamType != 2)
            {
                return;
            }

            int pan_value = 0;
            int tilt_value = 0;

            // Zero leaves pan_value at 0. A positive step n reads table entry n-1, so n = 1 reads
            // _pan[0] and n = 64 reads _pan[63]; steps above 64 index past the table and throw.
            if (pan > 0)
            {
                pan_value = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                int idx = pan + 1;
                // idx - idx*2 is -idx, which is -pan - 1, so a negative step reads the same entry
                // as its positive twin, negated. For example, pan = -1 gives idx 0 and -_pan[0],
                // and pan = -64 gives idx -63 and -_pan[63]; steps below -64 throw.
                pan_value = 0 - _pan[idx - (idx * 2)];
            }

            tilt_value = 0;

            if (tilt > 0)
            {
                tilt_value = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                int idx = tilt + 1;
                // Tilt uses the same mirroring as pan, on its own table, which has different
                // values from step 56 upward.
                tilt_value = 0 - _tilt[idx - (idx * 2)];
            }

            // Any running repeat timer is disposed before _args is replaced, and that also clears
            // _error. The timer thread therefore never sends a half-built array, and a new press
            // reports its first failure afresh.
            StopTimer();

            _args = new string[3];
            _args[0] = System.Convert.ToString(pan_value);
            _args[1] = System.Convert.ToString(tilt_value);
            _args[2] = System.Convert.ToString(zoom);
            int wkCh = 1;
            wkCh = info.StreamType - 1;
            // The zoom value carries extra query text with the channel number and the stream
            // index, StreamType - 1. Because of the filter above, the stream index is always 1;
            // for example zoom 0 on channel 3 gives "0&ch=3&stream=1".
            _args[2] += "&ch" + "=" + info.ChNumber.ToString() + "&stream" + "=" + wkCh.ToString();

            // Sends the first command immediately and then starts the 1000 ms repeat.
            TimerStart(chNo);
        }

        /// <summary>
        /// Pan/Tilt/Zoom直接制御終了
        /// </summary>
        /// <param name="chNo">ch番号</param>
        public void End(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraDirectCtrlComponent.End()");
            EncoderChInfo info;
            _equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            // End uses the same filter as Start, so a channel that could not start does not send a
            // stop either.
            if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version) ||
                ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode || info.StreamType != 2)
            {
                return;
            }
            else if (null == _timer)
            {
                // With no timer running there is no motion to end, so nothing is sent; a second
                // End in a row therefore does nothing.
                return;
            }

            // The timer must be stopped before the zero command goes out, or a pending tick could
            // send the old movement after the stop.
            StopTimer();

            _args = new string[3];
            // All three values are 0, so pan, tilt and zoom all stop; the channel and stream query
            // text is appended to the third value exactly as in Start.
            _args[0] = System.Convert.ToString(0);
            _args[1] = System.Convert.ToString(0);
            _args[2] = System.Convert.ToString(0);
            int wkCh = 1;
            wkCh = info.StreamType - 1;
            _args[2] += "&ch" + "=" + info.ChNumber.ToString() + "&stream" + "=" + wkCh.ToString();

            int error = 0;
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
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
                ref error);
            // StopTimer has just reset _error to 0, so any failure of this stop request is
            // reported.
            if ((0 != error) && (0 == _error))
            {
                _equipment.Certificate_Error(error, chNo);
            }
            // The latest code is kept, so the next error check compares against this result.
            _error = error;
        }

        /// <summary>
        /// Pan/Tilt/Zoom直接制御用タイマー開始
        /// </summary>
        private void TimerStart(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraDirectCtrlComponent.TimerStart()");

            // The first request goes out before the timer exists, so motion begins at once rather
            // than after the first 1000 ms.
            int error = 0;
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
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
                ref error);
            // A failure is reported only when the previous result was success. Start's StopTimer
            // reset _error, so the first failure after a new press is always reported.
            if ((0 != error) && (0 == _error))
            {
                _equipment.Certificate_Error(error, chNo);
            }
            _error = error;

            // The lock keeps the timer thread's DirectCtrlClock from running against a half-built
            // timer or a stale _chNo.
            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
                _timer.Interval = _interval;
                // AutoReset false makes the timer fire once; DirectCtrlClock re-enables it only
                // after its own request finishes, so the sends never overlap even if one takes
                // longer than the interval.
                _timer.AutoReset = false;
                _timer.Enabled = true;

                // The channel is stored because the timer callback gets no channel argument but
                // still has to report errors for it.
                _chNo = chNo;
            }
        }

        /// <summary>
        /// Pan/Tilt/Zoom直接制御用タイマー処理
        /// </summary>
        private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Taking the same lock as StopTimer means a tick that starts after a stop sees _timer
            // as null and does nothing.
            lock (this)
            {
                // A tick already queued when StopTimer nulled the field gets here after the lock
                // is released; this check keeps it from sending or re-arming.
                if (_timer != null)
                {
                    APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);

                    int error = 0;
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName,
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
                        ref error);
                    // Repeated failures while the button is held are reported once, on the first
                    // change from 0 to non-zero.
                    if ((0 != error) && (0 == _error))
                    {
                        _equipment.Certificate_Error(error, _chNo);
                    }
                    _error = error;

                    // Re-arming here, after the send, is what keeps the command repeating about
                    // once a second until StopTimer runs.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pan/Tilt/Zoom直接制御用タイマー停止
        /// ※LockしてからDispose関連の処理を実施
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing stops further ticks; setting the field to null is what makes any
                    // tick already in flight skip its work.
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error means the next session reports its first failure, and
                    // clearing _chNo drops the stored channel.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }
    }
}
