/*
 * Switches a camera auxiliary output on or off by posting a two-word argument through
 * ControlCgiSender.PostEquipmentCgi. Both methods first ask CapabilityInfoCommon whether the
 * equipment's model and version support AUX, and return without sending if they do not. The result
 * code lands in the shared _error field and is passed with the channel number to
 * Camera4K2KComponent.Certificate_Error.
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
    /// CameraAuxComponent
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        /// <summary>log file name</summary>
        const string LogFilename = "Camera4K2K";

        /// <summary>equipment</summary>
        Camera4K2KComponent _equipment;

        /// <summary>wk error</summary>
        int _error;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAuxComponent.CameraAuxComponent()");
            // Throws InvalidCastException when the equipment is not a Camera4K2KComponent, so the
            // mismatch shows up at construction rather than at the first command.
            _equipment = (Camera4K2KComponent)equipment;
        }
        #region ICameraAux member

        /// <summary>
        /// On処理(AUX)
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="auxNo">AUXNo.</param>
        public virtual void On(int chNo, int auxNo)
        {
            // The log line includes the host name, so AUX requests for different cameras can be
            // told apart in the shared Camera4K2K log.
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAuxComponent.On() ip=" + _equipment.HostName);
            if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[2];
            // The first argument sets the state ("no" here, "nc" in Off) and the second names the
            // output. For example, auxNo 2 sends "no", "2".
            args[0] = "no";
            args[1] = auxNo.ToString();
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "Aux_On_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            // The error from this request and the caller's channel are handed to the equipment
            // component; this class keeps no other record of the failure.
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// Off処理(AUX)
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="auxNo">AUXNo.</param>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAuxComponent.Off() ip=" + _equipment.HostName);
            if (!CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[2];
            // Off differs from On only in this first argument and in the command name; the AUX
            // number is formatted the same way.
            args[0] = "nc";
            args[1] = auxNo.ToString();
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "Aux_Off_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }
        #endregion
    }
}
