/*
 * Sends one auto back focus request to a 4K2K camera through ControlCgiSender.PostEquipmentCgiRet.
 * The host, port, credentials, proxy, health-check and SSL settings all come from the
 * Camera4K2KComponent given to the constructor, and the resulting error code goes to that
 * component's Certificate_Error with the channel number.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// CameraAutoBackFocus
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        /// <summary>log file name</summary>
        const string LogFilename = "Camera4K2K";

        /// <summary>equipment</summary>
        Camera4K2KComponent _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast needs the equipment to be a Camera4K2KComponent; any other IEquipment
            // throws InvalidCastException here, when the component is built.
            _equipment = (Camera4K2KComponent)equipment;
        }
        #region ICameraAutoBackFocus member

        /// <summary>
        /// オートバックフォーカス
        /// </summary>
        /// <param name="chNo">chNo</param>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoBackFocusComponent.AutoBackFocus()");
            // The request always carries one argument, "on"; this class has no matching off call.
            string[] args = new string[1];
            args[0] = "on";

            // errorCD starts at 0 and is filled through ref, so each call reports its own result
            // rather than one left over from an earlier call.
            int errorCD = 0;
            ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Auto_Back_Focus_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref errorCD);
            _equipment.Certificate_Error(errorCD, chNo);

            return;
        }
        #endregion
    }
}
