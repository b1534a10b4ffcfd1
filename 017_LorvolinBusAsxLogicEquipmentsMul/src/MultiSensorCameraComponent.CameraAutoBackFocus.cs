/*
 * Sends an auto back focus command to a multi-sensor camera over HTTP. The constructor keeps the
 * equipment. CameraAutoBackFocus checks the model's catalog name and version against the
 * capability check, then posts a CGI command with the single parameter "on", using the equipment's
 * host, credentials, proxy and TLS settings. It then passes the returned error code and channel to
 * the equipment's Certificate_Error.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// バックフォーカスを設定する。
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        #region フィールド

        /// <summary>
        /// Equipment set once in the constructor; its connection settings feed the CGI post.
        /// </summary>
        private MultiSensorCameraComponent _equipment;
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            // A non-null argument of another type throws InvalidCastException here. A null
            // argument passes the cast and fails only at the first member access.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }
        #endregion

        #endregion

        #region メソッド

        #region バックフォーカスを設定する。

        /// <summary>
        /// バックフォーカスを設定する。
        /// </summary>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoBackFocusComponent.AutoBackFocus()");

            // An unsupported model or version returns silently, with no post and no
            // Certificate_Error call.
            if (!CapabilityInfoCommon.CheckAutoBackFocus(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string[] param = new string[] { "on" };

            // A new local on each call starts at 0, so an earlier call's code cannot reach
            // Certificate_Error.
            int error = 0;

            ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 "Auto_Back_Focus_Cgi_Multisensor", param, _equipment.SslFlag, _equipment.Authentication, ref error);

            // chNo is used only here, to tell Certificate_Error which channel the error code
            // belongs to.
            this._equipment.Certificate_Error(error, chNo);
        }

        #endregion

        #endregion

    }
}
