/*
 * Moves a multi-sensor camera to a stored preset by posting a CGI command, and returns nothing to
 * the caller. The checks are the same as for preset registration. Without preset support, the
 * request goes directly to the swivel controller only when the licensed option and the equipment
 * type match, and is otherwise dropped without notice; an unsupported preset number also drops it.
 * The command and its parameters depend on RS485 support, and the certificate outcome is reported
 * to the shared equipment object for the channel.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Axi = AxWEBMEDIALib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// プリセットセットコンポーネントクラス
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        #region 変数定義

        /// <summary>
        /// Source of all connection settings and capability data; the constructor's cast ties this
        /// component to MultiSensorCameraComponent.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraPresetSetComponent.CameraPresetSetComponent()");
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        #endregion

        #region プリセットセット

        /// <summary>
        /// プリセットセットメソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraPresetSetComponent.PresetSet()");

            if (false == CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.プリセット記録機能に対応しているか
                // 対応していなければオプション機能チェックを行う

                // オプション機能が有効かチェック
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Mikami) == true
                    && _equipment.Mikami == MikamiType.Mikami)
                {
                    // 直接三上カメラにコマンドを送信する
                    SwivelControlManager.Instance.PresetSet(_equipment.ConvertedHostName, presetNo);
                }
                // Returns here whether or not the direct command was sent, so only devices that
                // report preset support use the CGI path below.
                return;
            }

            if (false == CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                // 機能取得結果.プリセット番号機能に対応しているか
                // 対応していなければ処理を行わない
                return;
            }

            // ＲＳ４８５機能の有無を機器情報取得結果から判断
            string funcName = "";
            string[] para;
            // RS485 devices receive the preset number and a fixed "on" flag. Other devices receive
            // the preset number and the ChNumber looked up by chNo: presetNo 2 on a key whose
            // ChNumber is 1 sends "2" and "1".
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                para = new string[2];
                para[0] = presetNo.ToString();
                para[1] = "on";
                funcName = "Preset_Set_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                para = new string[2];
                para[0] = presetNo.ToString();
                MultiSensorCameraChInfo Ch = _equipment.EncoderChDictionary[chNo];
                para[1] = Ch.ChNumber.ToString();
                funcName = "Preset_Set_Cgi_Multisensor";
            }

            int certificate = 0;

            // This uses the sender variant without a return value, so the method gives the caller
            // no reply from the device.
            ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.UserName,
                            _equipment.Password,
                            _equipment.ProxySetting,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            funcName,
                            para,
                            _equipment.SslFlag,
                            _equipment.Authentication,
                            ref certificate);
            _equipment.Certificate_Error(certificate, chNo);
        }

        #endregion
    }
}
