/*
 * Sends pan, tilt, pad, drag-zoom and click-centering commands to a 4K2K camera through
 * ControlCgiSender, using the host, credentials, proxy and SSL settings of the owning
 * Camera4K2KComponent. Start and each direction method fill the shared _args and _cgiName, stop
 * any running repeat, then call TimerStart. TimerStart posts the command once and arms a timer
 * whose PanTiltClock handler posts the same values again. Most commands first require a model and
 * version capability, crop capture mode and stream type 2 on the channel, and return silently
 * otherwise. Every send shares _error, so a failure reaches Certificate_Error only when the
 * previous send succeeded.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
  /// <summary>
  /// Drives pan and tilt for one camera. A move command is sent once and then repeated every second
  /// by a one-shot timer until End, PtPadEnd or another command stops it. The timer and its
  /// argument array belong to the instance, so a move on one camera leaves another's alone.
  /// </summary>
  public class CameraPanTiltComponent : ICameraPanTilt
  {
    /// <summary>
    /// Query values for the pending command: index 0 is pan, index 1 is tilt with the channel and
    /// stream parameters appended. DragAndZoom and ScreenPt replace it with longer arrays.
    /// </summary>
    private string[] _args;
    /// <summary>
    /// Command name that TimerStart and PanTiltClock post. Start and the direction methods set it
    /// before starting the timer.
    /// </summary>
    private string _cgiName = "";
    /// <summary>
    /// Non-null only while a repeat is running; End and PtPadEnd check this to decide whether there
    /// is anything to stop.
    /// </summary>
    private Timer _timer;
    /// <summary>
    /// Milliseconds from the end of one repeated post to the next, because the timer is one-shot
    /// and rearmed after each post.
    /// </summary>
    private int _interval = 1000;
    private Camera4K2KComponent _equipment;
    /// <summary>
    /// Error code of the most recent post, 0 on success. A nonzero code is reported only when this
    /// was 0, so a repeat that keeps failing reports once instead of every second.
    /// </summary>
    private int _error;
    /// <summary>
    /// Channel saved by TimerStart so PanTiltClock, which gets no chNo, can report errors against
    /// it. It is reset to 0 together with the timer.
    /// </summary>
    private int _chNo;

    public CameraPanTiltComponent(IEquipment equipment)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");
      // An explicit cast, so any equipment object of another type throws InvalidCastException
      // here.
      _equipment = (Camera4K2KComponent)equipment;
    }

    public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      // Start is gated on the 16-step direct control capability. The fixed-step direction methods
      // below use the general camera control check instead.
      if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      // Disposes the timer of any previous command so only one repeat exists at a time. It also
      // resets _error, so the first failure of this command is reported.
      StopTimer();
      _args = new string[2];
      // Pad coordinates become steps from -16 to 16; for example coordinatesX 10 gives 6 and
      // coordinatesY 0 gives 16.
      _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
      _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
      int streamNo = 1;
      // StreamType is 2 at this point, so streamNo is always 1. A tilt of 6 on ChNumber 3 makes
      // the second argument "6&ch=3&stream=1".
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Pad_Cgi_Camera4K2K";

      // _args and _cgiName must be set before this call, because the first post and every repeat
      // read them.
      TimerStart(chNo);
    }


    public virtual void Down(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      // Fixed-step moves need the general camera control capability, not the 16-step check that
      // Start uses.
      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Step of 4 on the tilt axis only: pan 0, tilt 4. Up uses tilt -4.
      _args[0] = "0";
      _args[1] = "4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Down_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void Left(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Pan -4 and tilt 0; Right uses pan 4.
      _args[0] = "-4";
      _args[1] = "0";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Left_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void LeftDown(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Pan -4 combined with tilt 4, the same tilt sign as Down.
      _args[0] = "-4";
      _args[1] = "4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Ld_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void RightDown(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Pan 4 and tilt 4, the mirror of LeftDown on the pan axis.
      _args[0] = "4";
      _args[1] = "4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Rd_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void Right(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Pan 4 and tilt 0, the mirror of Left.
      _args[0] = "4";
      _args[1] = "0";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Right_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void Up(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Tilt -4, the opposite sign of Down.
      _args[0] = "0";
      _args[1] = "-4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Up_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void LeftUp(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Both axes at -4.
      _args[0] = "-4";
      _args[1] = "-4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Lu_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void RightUp(int chNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      StopTimer();
      _args = new string[2];
      // Pan 4 combined with tilt -4.
      _args[0] = "4";
      _args[1] = "-4";
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      _cgiName = "Pt_Ru_Cgi_Camera4K2K";

      TimerStart(chNo);
    }


    public virtual void End(int chNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      // With no repeat running, nothing is stopped or sent. End never posts a command itself; it
      // only ends the repeat.
      if (_timer == null)
      {
        return;
      }

      StopTimer();
    }

    public void PtPadEnd(int chNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      // Uses the same capability check as Start, because this ends the pad command that Start
      // repeats.
      if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      // The zero command is sent only while a repeat is running. After the repeat has ended,
      // nothing is posted.
      if (_timer == null)
      {
        return;
      }

      // StopTimer resets _error to 0, so any failure of the zero command below is reported.
      StopTimer();
      _args = new string[2];
      // Pan 0 and tilt 0 on the pad command, with the same channel and stream suffix that Start
      // uses.
      _args[0] = Convert.ToString(0);
      _args[1] = Convert.ToString(0);
      int streamNo = 1;
      streamNo = encoderChInfo.StreamType - 1;
      _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;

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
		  "Pt_Pad_Cgi_Camera4K2K",
          _args,
          _equipment.SslFlag,
          _equipment.Authentication,
          ref error);

      if (error != 0 && _error == 0)
      {
        _equipment.Certificate_Error(error, chNo);
      }
      _error = error;
    }

    public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.DragAndZoom()");

      // Only the drag-zoom capability is checked here; there is no channel lookup, crop-mode or
      // stream check, and chNo is used only for error reporting.
      if (!CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        return;
      }

      // The start and end points go in unchanged, followed by a fixed 640. No channel or stream
      // parameters are appended.
      _args = new string[5];
      _args[0] = Convert.ToString(sx);
      _args[1] = Convert.ToString(sy);
      _args[2] = Convert.ToString(ex);
      _args[3] = Convert.ToString(ey);
      _args[4] = Convert.ToString(640);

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
		  "Drag_Zoom_Cgi_Camera4K2K",
          _args,
          _equipment.SslFlag,
          _equipment.Authentication,
          ref error);

      if (error != 0 && _error == 0)
      {
        _equipment.Certificate_Error(error, chNo);
      }
      _error = error;
    }

    private void TimerStart(int chNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");
      int error = 0;
      // The first post happens here, before the timer exists, so the command goes out without
      // waiting one interval.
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

      // Example of once-only reporting: errors 5, 5, 0, 5 on successive posts report the first 5,
      // skip the second, clear on 0 and report the last 5.
      if (error != 0 && _error == 0)
      {
        _equipment.Certificate_Error(error, chNo);
      }
      _error = error;

      // The timer and _chNo are set under the lock that PanTiltClock and StopTimer also take, so a
      // tick never sees a half-built timer.
      lock (this)
      {
        _timer = new Timer();
        _timer.Elapsed += PanTiltClock;
        _timer.Interval = _interval;
        // One-shot: the handler re-enables the timer after each post. The next post comes one
        // interval after the previous one finishes, so posts never overlap.
        _timer.AutoReset = false;
        _timer.Enabled = true;
        _chNo = chNo;
      }
    }

    private void PanTiltClock(object sender, ElapsedEventArgs e)
    {
      // The lock is held for the whole post, so StopTimer waits for an in-flight repeat to finish
      // before it disposes the timer.
      lock (this)
      {
        // A tick already queued when StopTimer disposed the timer can still run; this check drops
        // it.
        if (_timer == null)
        {
          return;
        }

        APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);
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

        if (error != 0 && _error == 0)
        {
          _equipment.Certificate_Error(error, _chNo);
        }
        _error = error;
        // Re-enabling restarts the full interval, and the repeat continues until StopTimer clears
        // _timer.
        _timer.Enabled = true;
      }
    }

    /// <summary>
    /// Pan and tilt use the same conversion in Change16Param.
    /// </summary>
    private static int ChangeCoordinatesPan(int coordinates)
    {
      int newcoodinates = Change16Param(coordinates);

      return newcoodinates;
    }

    private static int ChangeCoordinatesTilt(int coordinates)
    {
      int newcoodinates = Change16Param(coordinates);

      return newcoodinates;
    }

    private static int Change16Param(int coordinates)
    {
      // Computes 16 - coordinates and clamps it to -16..16: 0 gives 16, 10 gives 6, 16 gives 0, 40
      // gives -24 and is clamped to -16, and -5 gives 21 and is clamped to 16.
      int ret = 16 - coordinates;

      if (ret >= 16)
      {
        ret = 16;
      }
      else if (ret <= -16)
      {
        ret = -16;
      }
      return ret;
    }

    public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");

      int streamNo = 1;
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      // Unlike the other commands, the crop-mode and stream checks run here before any capability
      // check.
      if (encoderChInfo.LogOnInfo.ImageCaptureMode != ImageCapture.ModeCrop)
      {
        return;
      }

      if (encoderChInfo.StreamType != 2)
      {
        return;
      }

      // Click centering, when supported, gets the original coordinates. Otherwise the pad command
      // is used if 16-step direct control is supported; with neither capability nothing is sent.
      if (!CapabilityInfoCommon.CheckClickCenteringFunction(_equipment.DispCatalogName, _equipment.Version))
      {
        if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
        {
          return;
        }
        // Any running repeat is stopped, and the pad command below is posted once without a timer,
        // so nothing repeats it.
        StopTimer();
        _args = new string[2];
        _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
        _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
        streamNo = encoderChInfo.StreamType - 1;
        _args[1] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;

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
            "Pt_Pad_Cgi_Camera4K2K",
            _args,
            _equipment.SslFlag,
            _equipment.Authentication,
            ref error);

        if (error != 0 && _error == 0)
        {
          _equipment.Certificate_Error(error, chNo);
        }

        _error = error;
      }
      else
      {
        StopTimer();
        // Three values: original X, original Y and a fixed 640 that carries the suffix, for
        // example "640&ch=3&stream=1".
        _args = new string[3];
        _args[0] = Convert.ToString(coordinatesX_org);
        _args[1] = Convert.ToString(coordinatesY_org);
        _args[2] = Convert.ToString(640);
        streamNo = encoderChInfo.StreamType - 1;
        _args[2] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;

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
            "Click_Centering_Cgi_Camera4K2K",
            _args,
            _equipment.SslFlag,
            _equipment.Authentication,
            ref error);

        if (error != 0 && _error == 0)
        {
          _equipment.Certificate_Error(error, chNo);
        }
        _error = error;
      }
    }

    private void StopTimer()
    {
      lock (this)
      {
        // Dispose ends the timer. _error and _chNo are cleared so the next command reports its
        // first failure.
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
    /// The ASR500 members do nothing on this camera, and Asr500PanTiltOpenCheck always returns
    /// false.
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

    public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
    {
    }

    public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
    {
    }

    public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
    {
    }

    public virtual bool Asr500PanTiltOpenCheck()
    {
      return false;
    }
  }
}
