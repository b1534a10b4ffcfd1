/*
 * Sets back light compensation on a multi-sensor camera. After a capability check, action chooses
 * the path. Any action other than -1 is posted as an action code. The value -1 means
 * compensationValue is sent with a separate CGI. V-series models get that value unchanged. Other
 * models have a numeric value from 0 to 127 reduced to a step from 0 to 8. Both paths post through
 * PostEquipmentCgiRet with a local error code and report it to Certificate_Error.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 逆光補正を実行する。
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        #region フィールド

        /// <summary>
        /// Equipment whose catalog name, version and connection settings shape the command.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraCompensationCompenent.CameraCompensationComponent()");

            // Throws InvalidCastException if the equipment is not a MultiSensorCameraComponent.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }
        #endregion

        #endregion

        #region メソッド

        #region 逆光補正を実行する

        /// <summary>
        /// 逆光補正を実行する。
        /// </summary>
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraCompensationComponent.CameraCompensation()");

            // An unsupported model or version returns without posting or reporting.
            if (!CapabilityInfoCommon.CheckCompensation(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // Both CGIs take exactly one parameter, filled in by the branch chosen below.
            string[] param = new string[1];
            // A new local on each call, starting at 0, filled in by ref by the post.
            int error = 0;

            // -1 selects the value path; on the action path compensationValue is not used.
            if (action != -1)
            {
                param[0] = action.ToString();
                ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                     "Compensation_Cgi_Multisensor", param, _equipment.SslFlag, _equipment.Authentication, ref error);

                this._equipment.Certificate_Error(error, chNo);
                
            }
            else
            {
                // V-series models, as listed by the live image source mode manager, take
                // compensationValue unchanged.
                if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(_equipment.DispCatalogName))
                {
                    param[0] = compensationValue;
                }
                else
                {
                    int numVal = 0;
                    // A string that does not parse as an int skips the mapping and is sent
                    // unchanged.
                    if (int.TryParse(compensationValue, out numVal))
                    {
                        if (numVal == 0)
                        {
                            numVal = 0;
                        }
                        else if (numVal >= 1 && numVal <= 127)
                        {
                            // Integer division maps 1 to 127 onto steps 1 to 8 in bands of 16. For
                            // example, 1 to 15 gives 1, 16 gives 2, and 127 gives 127/16+1 = 8.
                            numVal = numVal / 16 + 1;
                        }
                        else
                        {
                            // Negative values and values above 127 are both sent as the top step,
                            // 8.
                            numVal = 8;
                        }
                        // The mapped step replaces the original value.
                        param[0] = numVal.ToString();
                    }
                    else
                    {
                        param[0] = compensationValue;
                    }
                }

                // Posts the value through the value CGI, separate from the action CGI above.
                ControlCgiSender.PostEquipmentCgiRet(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                    this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                     "SetCompensationValue_Cgi_Multisensor", param, _equipment.SslFlag, _equipment.Authentication, ref error);
                // Reports the value post's error for this channel.
                this._equipment.Certificate_Error(error, chNo);
            }
        }

        #endregion

        #endregion

    }
}
