/*
 * Starts and ends a camera's automatic modes: auto pan, auto track, manual lock-on, preset
 * sequence, auto sort, patrol and patrols 2 to 4. Every start method first checks that the model
 * and version support auto mode, then checks for the specific function, and returns silently if
 * either check fails. It then picks the RS485 CGI or the plain CGI. The RS485 variant ends its
 * parameters with "on", and the plain one ends them with the encoder channel number looked up from
 * chNo. The command is posted through ControlCgiSender.PostEquipmentCgi, and the shared _error
 * field goes to the equipment's Certificate_Error. For models without auto mode, AutoPan and End
 * fall back to the swivel manager when the Swivel option is licensed and the mount is a bracket.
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
    /// オートパン、オートトラック、オートソート、PresetRunを実行する
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        #region フィールド

        /// <summary>
        /// Equipment whose catalog name and version drive every capability check, and whose
        /// connection settings drive every post.
        /// </summary>
        private MultiSensorCameraComponent _equipment;
        
        /// <summary>
        /// Shared by all methods and never assigned directly in this class. Each post receives it
        /// by ref, and Certificate_Error then reads whatever value the post leaves in it, so it is
        /// not reset between commands here.
        /// </summary>
        private int _error;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // Throws InvalidCastException if the equipment is not a MultiSensorCameraComponent.
            this._equipment = (MultiSensorCameraComponent)equipment;           
        }

        #endregion

        #endregion

        #region メソッド

        #region オートパンを開始する

        /// <summary>
        /// オートパンを開始する
        /// </summary>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.AutoPan()");

            // A model without auto mode gets no CGI at all. Only the swivel bracket path below can
            // act for it.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Both conditions must hold: Swivel is in the licensed option list and the mount
                // type is BRACKET. The swivel manager is addressed by ConvertedHostName, not
                // HostName.
                if(ConstantManager.OptionList.Contains(OptionFunction.Swivel) && this._equipment.Mikami == MikamiType.BRACKET)
                {
                    SwivelControlManager.Instance.AutoPan(this._equipment.ConvertedHostName);
                }
                // Returns whether or not the swivel path ran, so the auto pan CGI is never sent to
                // such a model.
                return;
            }

            // Second gate: auto mode is present but auto pan itself may not be, and in that case
            // nothing is sent.
            if (!CapabilityInfoCommon.CheckAutoPanFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // RS485 models take a fixed "on" instead of a channel. The mode name "atpan" is
                // the first parameter in both branches.
                param = new string[2] { "atpan", "on" };
                cgiName = "AutoPan_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // chNo must be a key of EncoderChDictionary, and the value sent is its ChNumber,
                // not chNo itself. For example, if chNo 1 maps to ChNumber 3, the parameters
                // become {"atpan","3"}.
                param = new string[2] { "atpan", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "AutoPan_Cgi_CapabilityCamera";
            }

            // fourPtzNo does not affect the command: only chNo and the equipment settings shape
            // the post.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);

            // Runs after every post, including one that leaves _error unchanged.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region オートトラックを開始する

        /// <summary>
        /// オートトラックを開始する
        /// </summary>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.AutoTrack()");

            // Unlike AutoPan, a model without auto mode has no swivel fallback here and simply
            // returns.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Auto track needs its own capability, checked after auto mode.
            if (!CapabilityInfoCommon.CheckAutoTrackFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Same two-parameter shape as auto pan, with "attrack" as the mode name and "on"
                // for RS485.
                param = new string[2] { "attrack", "on" };
                cgiName = "AutoTrack_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The channel number again comes from EncoderChDictionary[chNo].ChNumber, so chNo
                // must be present as a key.
                param = new string[2] { "attrack", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "AutoTrack_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            // Reports the post's error for this channel.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region 手動ロックオン追跡を開始する

        /// <summary>
        /// 手動ロックオン追跡を開始する
        /// </summary>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // The target coordinates and resolution are logged so a lock-on request can be traced.
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info,
                "CameraAutoPanComponent.ManualLockOn() x=" + center_x + " y=" + center_y + " resolution=" + resolution);

            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Lock-on is gated by the AutoTrack2 capability, not the plain auto track one.
            if (!CapabilityInfoCommon.CheckAutoTrack2Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The order is x, y, resolution, a fixed "1", then "on". For example, x=320,
                // y=240, resolution=640 gives {"320","240","640","1","on"}.
                param = new string[5] { center_x.ToString(), center_y.ToString(), resolution.ToString(), "1", "on"};
                cgiName = "ManualLockOn_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Same first four values as the RS485 branch, with the encoder channel number as
                // the fifth parameter.
                param = new string[5] { center_x.ToString(), center_y.ToString(), resolution.ToString(), "1", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "ManualLockOn_Cgi_CapabilityCamera";
            }
            // Posts the five-parameter lock-on command.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);

            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region プリセットシーケンスを開始する

        /// <summary>
        /// プリセットシーケンスを開始する
        /// </summary>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.PresetSequence()");

            // A model without auto mode returns here, with no swivel fallback.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // A preset sequence needs its own capability after auto mode.
            if (!CapabilityInfoCommon.CheckPresetSequenceFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // "seq" names the preset sequence mode; "on" stands in for the channel on RS485.
                param = new string[2] { "seq", "on" };
                cgiName = "PresetSeq_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The plain CGI addresses the channel through its encoder ChNumber.
                param = new string[2] { "seq", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "PresetSeq_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            // Reports the post's error for this channel.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region オートソートを開始する

        /// <summary>
        /// オートソートを開始する
        /// </summary>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.AutoSort()");

            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Auto sort has its own capability check after auto mode.
            if (!CapabilityInfoCommon.CheckAutoSortFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // "sort" names the mode; RS485 sends "on".
                param = new string[2] { "sort", "on" };
                cgiName = "AutoSort_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The plain CGI sends the encoder channel number.
                param = new string[2] { "sort", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "AutoSort_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            // Reports the post's error for this channel.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region パトロールを開始する

        /// <summary>
        /// パトロールを開始する
        /// </summary>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.Patrol()");

            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Patrol has its own capability check after auto mode.
            if (!CapabilityInfoCommon.CheckPatrolFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // These CGI names are the same ones PatrolExtend uses; only the first parameter
                // tells patrol 1 from 2 to 4.
                param = new string[2] { "patrol", "on" };
                cgiName = "Patrol_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The plain CGI sends "patrol" with the encoder channel number.
                param = new string[2] { "patrol", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "Patrol_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            // Reports the post's error for this channel.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region パトロール2～4を開始する

        /// <summary>
        /// パトロール2～4を開始する
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.PatrolExtend()");

            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }
            // Patrols 2 to 4 are gated by a separate capability from the basic patrol.
            if (!CapabilityInfoCommon.CheckPatrolExtendFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                param = new string[2];
                // patrolNo maps 2, 3 and 4 to "patrol2", "patrol3" and "patrol4". Any other number
                // matches no case, which leaves param[0] null while the post still goes ahead.
                switch (patrolNo)
                {
                    case 2:
                        param[0] = "patrol2";
                        break;
                    case 3:
                        param[0] = "patrol3";
                        break;
                    case 4:
                        param[0] = "patrol4";
                        break;
                }
                // The second parameter is set after the switch, whatever patrolNo was.
                param[1] = "on";
                // Uses the same CGI as Patrol; the first parameter selects the patrol.
                cgiName = "Patrol_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                param = new string[2];
                // Same mapping as the RS485 branch, and the same null first parameter for numbers
                // outside 2 to 4.
                switch (patrolNo)
                {
                    case 2:
                        param[0] = "patrol2";
                        break;
                    case 3:
                        param[0] = "patrol3";
                        break;
                    case 4:
                        param[0] = "patrol4";
                        break;
                }
                // The plain CGI sends the encoder channel number as the second parameter.
                param[1] = this._equipment.EncoderChDictionary[chNo].ChNumber.ToString();
                cgiName = "Patrol_Cgi_CapabilityCamera";
            }

            // Posts the extended patrol command.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #region 自動キャプチャ終了する

        /// <summary>
        /// 自動キャプチャを終了する
        /// </summary>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CameraAutoPanComponent.End()");

            // A model without auto mode ends swivel auto pan instead, mirroring the fallback in
            // AutoPan.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(OptionFunction.Swivel) && this._equipment.Mikami == MikamiType.BRACKET)
                {
                    SwivelControlManager.Instance.AutoPanOff(this._equipment.ConvertedHostName);
                }
                // Returns after the swivel path, or with no action if swivel does not apply.
                return;
            }
            // End has no function-specific check, so it posts for any model that has auto mode,
            // whichever mode is running.
            string cgiName = "";
            string[] param;

            //機能拡張
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // "off" is the first parameter for both variants; RS485 follows it with "on".
                param = new string[2] { "off", "on" };
                cgiName = "AutoPan_End_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The plain variant follows "off" with the encoder channel number.
                param = new string[2] { "off", this._equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
                cgiName = "AutoPan_End_Cgi_CapabilityCamera";
            }

            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult,
                 cgiName, param, _equipment.SslFlag, _equipment.Authentication, ref this._error);
            // Reports the post's error for this channel.
            this._equipment.Certificate_Error(this._error, chNo);
        }

        #endregion

        #endregion
        
    }
}
