/*
 * Stores three separate controller number tables, for cameras, groups and sequences, each as one
 * collection under its own SettingStore key. Each Get loads one table into the caller's collection
 * by ref, and each Update passes a whole collection to Save, because there is no method for a
 * single entry. Every method returns the constant 0.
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
    /// ControllerNumberSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ControllerNumberSetting
    {
        /// <summary>
        /// The ref collection lets Load replace the caller's instance, so callers should use the
        /// reference they hold after the call.
        /// </summary>
        public int GetControllerCamera(ref Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            SettingStore.Load("ControllerNumberSetting.ControllerCamera", ref colControllerCameraSettingModel);
            return 0;
        }
        public int GetControllerGroup(ref Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            SettingStore.Load("ControllerNumberSetting.ControllerGroup", ref colControllerGroupSettingModel);
            return 0;
        }
        public int GetControllerSequence(ref Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            SettingStore.Load("ControllerNumberSetting.ControllerSequence", ref colControllerSequenceSettingModel);
            return 0;
        }
        /// <summary>
        /// Camera, group and sequence tables use separate keys, so updating one never changes the
        /// other two.
        /// </summary>
        public int UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel)
        {
            SettingStore.Save("ControllerNumberSetting.ControllerCamera", colControllerCameraSettingModel);
            return 0;
        }
        /// <summary>
        /// Save receives the whole group table, so callers usually load it, edit it and pass all of
        /// it back.
        /// </summary>
        public int UpdateControllerGroup(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel)
        {
            SettingStore.Save("ControllerNumberSetting.ControllerGroup", colControllerGroupSettingModel);
            return 0;
        }
        public int UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel)
        {
            SettingStore.Save("ControllerNumberSetting.ControllerSequence", colControllerSequenceSettingModel);
            return 0;
        }
    }
}
