/*
 * Declares the contracts for writing log entries and for reading logs, maps and the
 * external-device setting. Each log-reading method returns an int and hands back the rows and a
 * separate count through out parameters. The map method fills a collection passed by ref, and the
 * two add interfaces return nothing.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>ログ登録（警告・システムログ）</summary>
    public interface IAddLogInfo
    {
        void AddNetworkErrorLog(string logContents, int logEquipmentId, int logCameraId);
        /// <summary>
        /// Unlike AddNetworkErrorLog, this also takes the user sequence, so system errors can be
        /// tied to a user as well as to equipment and camera.
        /// </summary>
        void AddSystemErrorLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq);
    }

    /// <summary>ログ登録（操作履歴ログ）</summary>
    public interface IAddMainLogInfo
    {
        /// <summary>
        /// Takes a screen id as well as the user sequence, so operation entries record the screen
        /// they came from.
        /// </summary>
        void AddOperationLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId);
    }

    /// <summary>アラームログ参照</summary>
    public interface IAlarmLog
    {
        int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);
        /// <summary>
        /// This overload adds a start and end date to the logAll flag of the one above. logCount is
        /// returned apart from logData, so the count need not equal the collection size.
        /// </summary>
        int GetAlarmLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);
    }

    /// <summary>機器状態警告ログ参照</summary>
    public interface IHardwareErrorLog
    {
        int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);
        int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);
    }

    /// <summary>ネット状態警告ログ参照</summary>
    public interface INetworkErrorLog
    {
        int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);
        int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);
    }

    /// <summary>システム状態警告ログ参照</summary>
    public interface ISystemErrorLog
    {
        int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);
        int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);
    }

    /// <summary>マップ情報参照</summary>
    public interface IMapMonitor
    {
        /// <summary>
        /// The collection is passed by ref, so an implementation can read the caller's instance,
        /// fill it, or replace it.
        /// </summary>
        int GetMapList(ref Collection<MapMonitorInfoModel> mapData);
    }

    /// <summary>外部デバイス情報参照</summary>
    public interface IExDeviceInfo
    {
        ExDeviceInfoModule.ExDeviceSetting GetExDeviceSetting();
    }
}
