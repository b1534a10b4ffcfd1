/*
 * Starts and stops the camera's automatic movement modes: auto pan, auto track, manual lock-on,
 * preset sequence, auto sort, patrol and extended patrol, plus a stop command. Each public method
 * follows the same path. It checks CapabilityInfoCommon against the equipment's DispCatalogName
 * and Version, builds a small string argument array, posts it with a named command through
 * ControlCgiSender.PostEquipmentCgi, and passes the error code and channel to
 * Camera4K2KComponent.Certificate_Error. Every method writes into the shared _error field by ref.
 * Any check that fails makes the method return silently without sending anything.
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
    /// CameraAutoPanComponent
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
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
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // The constructor casts the equipment, so it throws InvalidCastException if given
            // anything other than a Camera4K2KComponent; every method below reads its connection
            // settings from this one instance.
            _equipment = (Camera4K2KComponent)equipment;
        }
        #region ICameraAuto member

        /// <summary>
        /// 自動パン
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="fourPtzNo">四画面PTZ番号</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.AutoPan()");

            // First gate, shared by all methods here: the model and version must support auto mode
            // at all. Only after that does each method check its own specific feature.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Second gate, specific to auto pan. Both checks must pass before a request goes out.
            if (!CapabilityInfoCommon.CheckAutoPanFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[1];
            // The one argument selects the mode on the camera side; the other methods differ from
            // this one mainly in this word and in the command name.
            args[0] = "atpan";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "AutoPan_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            // The error code comes from the shared _error field that the send call just filled,
            // and goes out with the caller's channel so the equipment component can tie any
            // failure to that channel.
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 自動追尾
        /// </summary>
        /// <param name="chNo">ch番号</param>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.AutoTrack()");

            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Auto track has its own capability check, separate from auto pan, so a model may
            // allow one and refuse the other.
            if (!CapabilityInfoCommon.CheckAutoTrackFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[1];
            args[0] = "attrack";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "AutoTrack_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 手動追尾
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="center_x">追尾被写体 中心X座標</param>
        /// <param name="center_y">追尾被写体 中心Y座標</param>
        /// <param name="resolution">画面の分解能</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // The coordinates and resolution go into the trace log so a lock-on request can be
            // matched to what the user picked on screen.
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.ManualLockOn() x=" + center_x + " y=" + center_y + " resolution=" + resolution);

            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Manual lock-on is gated by CheckAutoTrack2Function, not by the check AutoTrack uses.
            if (!CapabilityInfoCommon.CheckAutoTrack2Function(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Four arguments in a fixed order: subject centre X, centre Y, screen resolution, then
            // a constant "1". For example, x=320, y=240, resolution=640 sends "320", "240", "640",
            // "1".
            string[] args = new string[4];
            args[0] = center_x.ToString();
            args[1] = center_y.ToString();
            args[2] = resolution.ToString();
            args[3] = "1";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "ManualLockOn_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// プリセットシーケンス
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="fourPtzNo">四画面PTZ番号</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.PresetSequence()");
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            if (!CapabilityInfoCommon.CheckPresetSequenceFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            EncoderChInfo info;
            // The channel's encoder info is looked up by chNo; the code goes on to read from info
            // without checking whether TryGetValue found an entry.
            _equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            // The method gives up only when both conditions hold: the capture mode is not crop and
            // the stream type is not 2. Crop mode alone, or stream type 2 alone, lets the request
            // through.
            if (ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode && info.StreamType != 2)
            {
                return;
            }

            // The channel filter above is the only difference from the other one-word commands;
            // after it, "seq" is sent like the rest.
            string[] args = new string[1];
            args[0] = "seq";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "PresetSeq_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 自動選別
        /// </summary>
        /// <param name="chNo">ch番号</param>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.AutoSort()");
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Auto sort has its own capability check after the shared auto-mode gate.
            if (!CapabilityInfoCommon.CheckAutoSortFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[1];
            args[0] = "sort";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "AutoSort_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 巡回
        /// </summary>
        /// <param name="chNo">ch番号</param>
        public virtual void Patrol(int chNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.Patrol()");
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Plain patrol uses the argument "patrol" and the command name Patrol_Cgi_Camera4K2K,
            // the same name PatrolExtend uses.
            if (!CapabilityInfoCommon.CheckPatrolFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[1];
            args[0] = "patrol";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "Patrol_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 巡回(拡張)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="patrolNo">巡回番号</param>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.PatrolExtend()");
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Extended patrol has a capability check separate from plain patrol.
            if (!CapabilityInfoCommon.CheckPatrolExtendFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            string[] args = new string[1];
            // Patrol numbers 2, 3 and 4 map to "patrol2" to "patrol4". Patrol 1 is sent through
            // Patrol() instead, which sends the bare "patrol".
            switch (patrolNo)
            {
                case 2:
                    args[0] = "patrol2";
                    break;
                case 3:
                    args[0] = "patrol3";
                    break;
                case 4:
                    args[0] = "patrol4";
                    break;
            }
            // The same command name as Patrol() is used; only the argument tells the camera which
            // patrol route to run.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "Patrol_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }

        /// <summary>
        /// 自動制御停止
        /// </summary>
        /// <param name="chNo">ch番号</param>
        /// <param name="fourPtzNo">四画面PTZ番号</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print(LogFilename, APLog.LogLevel.Trace, "CameraAutoPanComponent.End()");
            // Stopping also needs auto-mode support, but no feature-specific check, because it
            // ends whichever mode is running.
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            EncoderChInfo info;
            _equipment.EncoderChDictionary.TryGetValue(chNo, out info);
            // This is the same channel filter as PresetSequence: the method returns only when the
            // channel is neither in crop mode nor on stream type 2.
            if (ImageCapture.ModeCrop != info.LogOnInfo.ImageCaptureMode && info.StreamType != 2)
            {
                return;
            }

            string[] args = new string[1];
            // "off" is sent under the AutoPan_End command name and ends the automatic mode on the
            // camera.
            args[0] = "off";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                "AutoPan_End_Cgi_Camera4K2K",
                args,
                _equipment.SslFlag,
                _equipment.Authentication,
                ref _error);
            _equipment.Certificate_Error(_error, chNo);
        }
        #endregion
    }
}
