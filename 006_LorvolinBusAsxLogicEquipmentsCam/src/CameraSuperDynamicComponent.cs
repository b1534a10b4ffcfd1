/*
 * Posts a super dynamic setting to a Camera4K2KComponent as a single-argument command through
 * ControlCgiSender.PostEquipmentCgiRet, then hands the error code to Certificate_Error.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
  public class CameraSuperDynamicComponent : ICameraSuperDynamic
  {
    private Camera4K2KComponent _equipment;

    public CameraSuperDynamicComponent(IEquipment equipment)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
      _equipment = (Camera4K2KComponent)equipment;
    }


    public virtual void CameraSuperDynamic(int chNo, int action)
    {
      APLog.Print("Camera4K2K", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamic()");
      string[] args = new string[1];
      // action is sent as given, with no capability, crop-mode or stream check and no channel or
      // stream parameters; chNo is used only for the error report.
      args[0] = action.ToString();
      int error = 0;
      ControlCgiSender.PostEquipmentCgiRet(
          _equipment.HostName,
          _equipment.HttpPort,
          _equipment.UserName,
          _equipment.Password,
          _equipment.ProxySetting,
          _equipment.ProxyName,
          _equipment.ProxyPort,
          _equipment.HealthCheckResult,
          "Super_Dynamic_Cgi_Camera4K2K",
          args,
          _equipment.SslFlag,
          _equipment.Authentication,
          ref error);

      _equipment.Certificate_Error(error, chNo);
    }
  }
}
