/*
 * Recalls a stored preset on a Camera4K2KComponent channel by posting one preset-set command
 * through ControlCgiSender. It first checks the model's preset capability, crop capture mode,
 * stream type 2, and that the preset number is allowed for that model and version.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
  public class CameraPresetSetComponent : ICameraPresetSet
  {
    private Camera4K2KComponent _equipment;

    public CameraPresetSetComponent(IEquipment equipment)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPresetSetComponent.CameraPresetSetComponent()");
      _equipment = (Camera4K2KComponent)equipment;
    }


    public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPresetSetComponent.PresetSet()");
      EncoderChInfo encoderChInfo;
      _equipment.EncoderChDictionary.TryGetValue(chNo, out encoderChInfo);

      if (!CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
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

      if (!CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
      {
        return;
      }

      string[] args = new string[1];
      args[0] = presetNo.ToString();
      // Preset 0 is sent as the bare "0". Any other number gets the suffix, so preset 5 on
      // ChNumber 3 becomes "5&ch=3&stream=1".
      if (presetNo != 0)
      {
        int streamNo = 1;
        streamNo = encoderChInfo.StreamType - 1;
        args[0] += "&ch=" + encoderChInfo.ChNumber + "&stream=" + streamNo;
      }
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
          "Preset_Set_Cgi_Camera4K2K",
          args,
          _equipment.SslFlag,
          _equipment.Authentication,
          ref error);
      // Every result, including 0, is passed on; unlike the pan-tilt component, there is no
      // once-only gating.
      _equipment.Certificate_Error(error, chNo);
    }
  }
}
