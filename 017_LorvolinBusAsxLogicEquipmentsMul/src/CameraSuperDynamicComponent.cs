/*
 * Switches the super dynamic mode of a multi-sensor camera by posting one CGI command whose only
 * parameter is the caller's action value, turned into text as is. Devices whose catalog name and
 * version fail the capability check are skipped, with no request and no certificate report.
 * Connection settings come from the shared equipment object, and after the post the certificate
 * outcome is passed back to it for the given channel.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// スーパーダイナミック設定コンポーネント
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        #region 変数定義

        /// <summary>
        /// Read on every call; the constructor's cast limits this component to
        /// MultiSensorCameraComponent.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        #endregion

        #region スーパーダイナミック制御開始

        /// <summary>
        /// スーパーダイナミックメソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="action">制御モード</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            if (false == CapabilityInfoCommon.CheckSuperDynamic(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.スーパーダイナミック機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // The action value is not range-checked here; an action of 1, for example, is sent as
            // the text "1".
            para[0] = action.ToString();

            int certificate = 0;

            // The reply this sender variant returns is discarded. chNo only attributes the
            // certificate result below and does not pick a channel on the device.
            ControlCgiSender.PostEquipmentCgiRet(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Super_Dynamic_Cgi_Multisensor",
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref certificate);
            _equipment.Certificate_Error(certificate, chNo);
        }

        #endregion
    }
}
