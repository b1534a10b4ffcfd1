/*
 * Sends backlight compensation commands to a 4K2K camera. When the action is not -1, the action
 * number itself is sent as a command. An action of -1 instead sends a compensation value, which is
 * passed through unchanged for some models and, for all others, scaled from 0–127 into steps 0–8
 * first. Both paths post with ControlCgiSender.PostEquipmentCgiRet and report the error code and
 * channel through Camera4K2KComponent.Certificate_Error.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// CameraCompensationComponent
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        /// <summary>log file name</summary>
        const string LogFilename = "Camera4K2K";

        /// <summary>equipment</summary>
        Camera4K2KComponent _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraCompensationCompenent.CameraCompensationComponent()");
            _equipment = (Camera4K2KComponent)equipment;
        }
        #region ICamera Compensation member

        /// <summary>
        /// 逆光補正
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">動作指示 0=Cannel 1=Check 2=Set</param>
        /// <param name="compensationValue">逆光補正の動作の値</param>
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraCompensationComponent.CameraCompensation()");

            string[] args = new string[1];
            int errorCD = 0;

            // -1 marks the set-value path. Any other action number is sent as-is on the
            // Compensation command, and the method returns without looking at compensationValue.
            if (action != -1)
            {
                args[0] = action.ToString();
                ControlCgiSender.PostEquipmentCgiRet(
                    _equipment.HostName,
                    _equipment.HttpPort,
                    _equipment.UserName,
                    _equipment.Password,
                    _equipment.ProxySetting,
                    _equipment.ProxyName,
                    _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    "Compensation_Cgi_Camera4K2K",
                    args,
                    _equipment.SslFlag,
                    _equipment.Authentication,
                    ref errorCD);
                _equipment.Certificate_Error(errorCD, chNo);

                // This early return keeps the action path from also sending a value request below.
                return;
            }

            int iCompensation = 0;

            // The value goes through unchanged for models in the V-series list and for catalog
            // names containing either of the two model strings tested here; only other models get
            // the scaling below.
            if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(_equipment.DispCatalogName) || _equipment.DispCatalogName.Contains("SFV781") || _equipment.DispCatalogName.Contains("SPV781"))
            {
                args[0] = compensationValue;
            }
            else
            {
                // Text that does not parse as an integer is sent unchanged.
                if (int.TryParse(compensationValue, out iCompensation))
                {
                    if (iCompensation == 0)
                    {
                        iCompensation = 0;
                    }
                    else if (iCompensation >= 1 && iCompensation <= 127)
                    {
                        // Integer division puts 1–127 into steps of 16 and adds 1: 1–15 give 1, 40
                        // gives 40/16+1 = 3, and 127 gives 7+1 = 8.
                        iCompensation = (iCompensation / 16) + 1;
                    }
                    else
                    {
                        // Anything above 127, and any negative number, becomes 8, the same step as
                        // the top of the range.
                        iCompensation = 8;
                    }

                    args[0] = iCompensation.ToString();
                }
                else
                {
                    args[0] = compensationValue;
                }
            }
            ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "SetCompensationValue_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref errorCD);
            // Only the result of this second request is reported on the set-value path; the action
            // path reported its own above.
            _equipment.Certificate_Error(errorCD, chNo);
        }
        #endregion
    }
}
