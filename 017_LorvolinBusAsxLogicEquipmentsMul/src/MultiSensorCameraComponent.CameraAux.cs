/*
 * Turns auxiliary devices on and off. On and Off mirror each other. A licensed swivel bracket is
 * driven through the swivel manager, where auxNo 1 is the wiper, 2 the light and 3 the washer.
 * Otherwise the model must pass the aux capability check before a CGI is posted. The RS485 CGI
 * carries the aux number, while the multi-sensor CGI sends only "no" or "nc" and never auxNo. The
 * post's error code then goes to the equipment's Certificate_Error with the channel.
 */
using System;
using System.Linq;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 各機器の補助装置を制御する。
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        #region フィールド

        /// <summary>
        /// Equipment whose option, mount type, capability data and connection settings drive both
        /// methods.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        /// <summary>
        /// Shared by On and Off. It is only written through the ref argument of each post, then
        /// read by Certificate_Error.
        /// </summary>
        private int _error;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAuxComponent.CameraAuxComponent()");

            // Throws InvalidCastException if the equipment is not a MultiSensorCameraComponent.
            this._equipment = (MultiSensorCameraComponent)equipment;        
        }
        #endregion

        #endregion

        #region メソッド

        #region 補助装置を起動する

        /// <summary>
        /// 補助装置を起動する
        /// </summary>
        public virtual void On(int chNo, int auxNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAuxComponent.On() ip=" + this._equipment.HostName);

            // The swivel check comes before the capability check, so a licensed bracket is driven
            // even when CheckAuxFunction would fail.
            if (ConstantManager.OptionList.Contains(OptionFunction.Swivel) && this._equipment.Mikami == MikamiType.BRACKET)
            {
                // auxNo outside 1 to 3 matches no case, so nothing is switched, and the method
                // still returns below.
                switch (auxNo)
                {
                    case 1:
                        SwivelControlManager.Instance.WiperOn(this._equipment.ConvertedHostName);
                        break;
                    case 2:
                        SwivelControlManager.Instance.LightOn(this._equipment.ConvertedHostName);
                        break;
                    case 3:
                        SwivelControlManager.Instance.WasherOn(this._equipment.ConvertedHostName);
                        break;
                }
                // The swivel path never posts a CGI or calls Certificate_Error.
                return;
            }
            else
            {
                // Without swivel, a model lacking aux support returns silently.
                if (!CapabilityInfoCommon.CheckAuxFunction(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    return;
                }

                string cgiName = "";
                string[] param;

                //機能拡張
                if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    // The RS485 CGI names which aux output to turn on. For example, auxNo 2 gives
                    // {"no","2"}.
                    string strAuxNo = auxNo.ToString();
                    param = new string[2] { "no", strAuxNo };
                    cgiName = "Aux_On_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // The multi-sensor CGI takes only "no", so auxNo has no effect on this path.
                    param = new string[1] { "no" };
                    cgiName = "Aux_On_Cgi_Multisensor";
                }
                // Posts the chosen on command with the equipment's connection settings.
                ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                     cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);

                // Runs only on the CGI path; the swivel path returned earlier.
                this._equipment.Certificate_Error(this._error, chNo);
            }
        }

        #endregion

        #region 補助装置を停止する

        /// <summary>
        /// 補助装置を停止する
        /// </summary>
        public virtual void Off(int chNo, int auxNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAuxComponent.Off() ip=" + this._equipment.HostName);

            // Same order as On: the swivel bracket check wins over the capability check.
            if (ConstantManager.OptionList.Contains(OptionFunction.Swivel) && this._equipment.Mikami == MikamiType.BRACKET)
            {
                // The same 1 to 3 mapping as On, switching wiper, light or washer off; other
                // numbers do nothing.
                switch (auxNo)
                {
                    case 1:
                        SwivelControlManager.Instance.WiperOff(this._equipment.ConvertedHostName);
                        break;
                    case 2:
                        SwivelControlManager.Instance.LightOff(this._equipment.ConvertedHostName);
                        break;
                    case 3:
                        SwivelControlManager.Instance.WasherOff(this._equipment.ConvertedHostName);
                        break;
                }
                return;
            }
            else
            {
                // Without swivel, a model lacking aux support returns silently.
                if (!CapabilityInfoCommon.CheckAuxFunction(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    return;
                }

                string cgiName = "";
                string[] param;

                //機能拡張
                if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    // "nc" replaces "no" for off. For example, auxNo 3 gives {"nc","3"}.
                    string strAuxNo = auxNo.ToString();
                    param = new string[2] { "nc", strAuxNo };
                    cgiName = "Aux_Off_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    // The multi-sensor off CGI ignores auxNo and sends only "nc".
                    param = new string[1] { "nc" };
                    cgiName = "Aux_Off_Cgi_Multisensor";
                }
                ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                     cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
                // Reports the post's error for this channel.
                this._equipment.Certificate_Error(this._error, chNo);
            }
        }

        #endregion

        #endregion
    }
}
