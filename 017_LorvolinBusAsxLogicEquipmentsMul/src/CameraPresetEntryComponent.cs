/*
 * Registers a preset on a multi-sensor camera channel and returns the device's answer as a
 * PresetEntryInfoCommon, or null when the device cannot take the request. PresetEntry first checks
 * the catalog name and version against the capability tables. A device without preset recording is
 * served through the swivel controller only when the licensed option and the equipment type both
 * match. Otherwise a CGI command is chosen by RS485 support and posted with the connection
 * settings of the shared equipment object, and the certificate outcome is reported back to that
 * object for the channel.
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
    /// プリセット登録コンポーネントクラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        #region 変数定義

        /// <summary>
        /// Set once in the constructor; every call reads the host, credentials, proxy, SSL and
        /// capability data from it.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インスタンス</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast throws InvalidCastException for any equipment that is not a
            // MultiSensorCameraComponent, so this component works only with that type.
            _equipment = (MultiSensorCameraComponent)equipment;
        }

        #endregion

        #region プリセット登録

        /// <summary>
        /// プリセット登録メソッド
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="presetName">プリセット名</param>
        /// <returns>プリセット登録結果</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "CameraPresetEntryComponent.PresetEntry()");

            if (false == CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 機能取得結果.プリセット記録機能に対応しているか
                // 対応していなければオプション機能チェックを行う

                // オプション機能が有効かチェック
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Mikami) == true
                    && _equipment.Mikami == MikamiType.Mikami)
                {
                    // This path does not use the CGI sender and addresses the device by
                    // ConvertedHostName instead of HostName; only an OK or Error result is set on
                    // the returned object.
                    PresetEntryInfoCommon presetEntryInfo = new PresetEntryInfoCommon();
                    // 直接三上カメラにコマンドを送信する
                    if (SwivelControlManager.Instance.PresetEntry(_equipment.ConvertedHostName, presetNo))
                    {
                        presetEntryInfo.Result = PresetEntryResult.OK;
                    }
                    else
                    {
                        presetEntryInfo.Result = PresetEntryResult.Error;
                    }

                    return presetEntryInfo;
                }

                // 対応していなければnullを返す
                return null;
            }

            // Reached only when preset recording is supported; a preset number the device does not
            // accept yields null and no request.
            if (false == CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                // 機能取得結果.プリセット番号機能に対応しているか
                // 対応していなければnullを返す
                return null;
            }

            // ＲＳ４８５機能の有無を機器情報取得結果から判断
            string funcName = "";
            string[] para;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // RS485 devices get the preset number plus a fixed "on" flag and no channel, so
                // here chNo matters only for the certificate report.
                para = new string[2];
                para[0] = presetNo.ToString();
                para[1] = "on";
                funcName = "Preset_Entry_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                para = new string[2];
                para[0] = presetNo.ToString();
                // chNo is a key into the equipment's channel map, and the ChNumber stored under
                // that key is what is sent; for example presetNo 5 with a key whose ChNumber is 3
                // gives the parameters "5" and "3".
                MultiSensorCameraChInfo Ch = _equipment.EncoderChDictionary[chNo];
                para[1] = Ch.ChNumber.ToString();
                funcName = "Preset_Entry_Cgi_Multisensor";
            }

            // The sender writes a certificate outcome into this through ref, and it is then passed
            // to Certificate_Error together with chNo.
            int certificate = 0;

            // A null reply passes through the cast unchanged, but a reply object of any other type
            // throws InvalidCastException.
            PresetEntryInfoCommon retObj = (PresetEntryInfoCommon)ControlCgiSender.PostEquipmentCgiRet(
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

            return retObj;
        }

        #endregion
    }
}
