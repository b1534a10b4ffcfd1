/*
 * Drives the wiper of a multi-sensor camera through a single CGI command key. Each public method
 * picks its mode only by the one parameter it sends: continuous high, continuous low, one shot,
 * one shot with washer, or off. Every method first checks wiper capability for the device's
 * catalog name and version and returns without sending anything if it is missing. All methods use
 * the connection settings on the equipment object and the shared _error field. The sender fills
 * _error through ref, and it is then reported to the equipment as the certificate result for the
 * caller's channel. No call depends on an earlier one.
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
    /// ワイパー制御コンポーネント
    /// </summary>
    public class CameraWiperComponent : ICameraWiper, ICommand
    {
        #region 変数定義

        /// <summary>
        /// Set once by the constructor's cast, which throws InvalidCastException for any other
        /// equipment type.
        /// </summary>
        private MultiSensorCameraComponent _equipment;
        /// <summary>
        /// Shared by all five methods and not reset between calls, so each post starts with the
        /// value the previous post left. It is read only by Certificate_Error right after each
        /// post.
        /// </summary>
        private int _error;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraWiperComponent(IEquipment equipment)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.CameraWiperComponent()");
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        #endregion

        #region ワイパー制御開始(連続モードHigh)

        /// <summary>
        /// ワイパー制御開始(連続モードHigh)メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void StartContinuousHigh(int chNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.StartContinuousHigh()");

            // Without wiper support the call ends here, so no certificate result is reported
            // either.
            if (false == CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.ワイパー機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // The five methods differ only in this parameter; the command key is the same for all
            // of them.
            para[0] = "high";
            // PostEquipmentCgi returns no reply object, so these methods cannot tell the caller
            // whether the device accepted the mode.
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Wiper_On_Cgi_CapabilityCamera",
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref _error);
            // chNo only tells the equipment which channel the certificate result belongs to; it is
            // not part of the request.
            _equipment.Certificate_Error(_error, chNo);
        }

        #endregion

        #region ワイパー制御開始(連続モードLow)

        /// <summary>
        /// ワイパー制御開始(連続モードLow)メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void StartContinuousLow(int chNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.StartContinuousLow()");

            if (false == CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.ワイパー機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // Low speed uses the same command as high speed and differs only in this value.
            para[0] = "low";
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Wiper_On_Cgi_CapabilityCamera",
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        #endregion

        #region ワイパー制御開始(ショットモードOneShot)

        /// <summary>
        /// ワイパー制御開始(ショットモードOneShot)メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void OneShot(int chNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.OneShot()");

            // Each method repeats the capability check, so OneShot on an unsupported device does
            // nothing, like the other methods.
            if (false == CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.ワイパー機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // One-shot mode goes through the same command key as the continuous modes.
            para[0] = "1shot";
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Wiper_On_Cgi_CapabilityCamera",
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        #endregion

        #region ワイパー制御開始(ショットモードwith_washer)

        /// <summary>
        /// ワイパー制御開始(ショットモードwith_washer)メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void WithWasher(int chNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.WithWasher()");

            if (false == CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.ワイパー機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // Washer variant of the one-shot mode, again only a different parameter value.
            para[0] = "with_washer";
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Wiper_On_Cgi_CapabilityCamera",
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        #endregion

        #region ワイパー制御停止

        /// <summary>
        /// ワイパー制御停止メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraWiperComponent.End()");

            if (false == CapabilityInfoCommon.CheckWiperFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.ワイパー機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            string[] para = new string[1];
            // Stopping also uses the same command key, with "off" as its parameter. It passes the
            // same capability check, so a device without wiper support never receives it.
            para[0] = "off";
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            "Wiper_On_Cgi_CapabilityCamera",
                            para, 
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        #endregion
    }
}
