/*
 * Implements ICameraPresetEntry for a Camera4K2KComponent. PresetEntry only writes a debug log
 * line and sends nothing to the camera.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
  public class CameraPresetEntryComponent : ICameraPresetEntry
  {
    private Camera4K2KComponent _equipment;

    public CameraPresetEntryComponent(IEquipment equipment)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
      _equipment = (Camera4K2KComponent)equipment;
    }

    /// <summary>
    /// Registers nothing on this camera: callers get null, as for a camera without presets.
    /// </summary>
    public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");
      return null;
    }
  }
}
