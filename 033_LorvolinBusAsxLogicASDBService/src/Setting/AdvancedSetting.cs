/*
 * Stores three per-device settings in SettingStore under keys made of a fixed prefix, '#' and an
 * ID: advanced settings per camera ID, and schedule and time-sync settings per equipment ID. For
 * each setting, the Add and Update methods call the same Save with the same key, so either one
 * writes over whatever is stored for that ID. The Get methods Load into the caller's argument by
 * ref.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// AdvancedSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class AdvancedSetting
    {
        public void AddAdvancedSetting(int cameraID, DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            // Camera 5 gives the key AdvancedSetting.AdvancedSetting#5, while equipment 5 gives
            // AdvancedSetting.ScheduleSetting#5 or AdvancedSetting.TimeSyncSetting#5, so a camera
            // and an equipment with the same number do not share an entry.
            SettingStore.Save("AdvancedSetting.AdvancedSetting" + "#" + cameraID, rec);
        }
        public void AddScheduleSetting(int equipmentID, DeviceEditorDataModel.ScheduleDataModel sch)
        {
            SettingStore.Save("AdvancedSetting.ScheduleSetting" + "#" + equipmentID, sch);
        }
        public void AddTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            SettingStore.Save("AdvancedSetting.TimeSyncSetting" + "#" + equipmentID, timeSync);
        }
        public void GetAdvancedSetting(int cameraID, ref DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            // rec is passed by ref so Load can replace the caller's instance rather than only fill
            // it.
            SettingStore.Load("AdvancedSetting.AdvancedSetting" + "#" + cameraID, ref rec);
        }
        public void GetScheduleSetting(int equipmentID, ref DeviceEditorDataModel.ScheduleDataModel sch)
        {
            SettingStore.Load("AdvancedSetting.ScheduleSetting" + "#" + equipmentID, ref sch);
        }
        public void GetTimeSyncSetting(int equipmentID, ref TimeSyncSettingDataModel timeSync)
        {
            SettingStore.Load("AdvancedSetting.TimeSyncSetting" + "#" + equipmentID, ref timeSync);
        }
        /// <summary>
        /// Same key and same Save as AddAdvancedSetting, so adding and updating behave identically.
        /// </summary>
        public void UpdateAdvancedSetting(int cameraID, DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            SettingStore.Save("AdvancedSetting.AdvancedSetting" + "#" + cameraID, rec);
        }
        public void UpdateScheduleSetting(int equipmentID, DeviceEditorDataModel.ScheduleDataModel sch)
        {
            SettingStore.Save("AdvancedSetting.ScheduleSetting" + "#" + equipmentID, sch);
        }
        public void UpdateTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            SettingStore.Save("AdvancedSetting.TimeSyncSetting" + "#" + equipmentID, timeSync);
        }
    }
}
