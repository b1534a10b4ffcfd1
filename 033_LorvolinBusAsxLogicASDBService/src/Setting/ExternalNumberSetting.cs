/*
 * Keeps three lists of external numbers, for cameras, groups and sequences, each as its own
 * SettingStore entry. Each Get loads one entry into the caller's collection by ref. Each Update
 * hands the whole collection to SettingStore.Save under the same key. Every method returns 0.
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
    /// ExternalNumberSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ExternalNumberSetting
    {
        public int GetExternalCamera(ref Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            // This key must match UpdateExternalCamera's. The three keys differ only in their last
            // part, so a wrong suffix would read or write another list's entry.
            SettingStore.Load("ExternalNumberSetting.ExternalCamera", ref colExternalCameraSettingModel);
            return 0;
        }
        public int GetExternalGroup(ref Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            // Reads the entry that UpdateExternalGroup writes.
            SettingStore.Load("ExternalNumberSetting.ExternalGroup", ref colExternalGroupSettingModel);
            return 0;
        }
        public int GetExternalSequence(ref Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            // Reads the entry that UpdateExternalSequence writes.
            SettingStore.Load("ExternalNumberSetting.ExternalSequence", ref colExternalSequenceSettingModel);
            return 0;
        }
        /// <summary>
        /// The collection is saved as a whole. No per-item merge happens here, so the caller
        /// supplies the complete list.
        /// </summary>
        public int UpdateExternalCamera(Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel)
        {
            SettingStore.Save("ExternalNumberSetting.ExternalCamera", colExternalCameraSettingModel);
            return 0;
        }
        public int UpdateExternalGroup(Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel)
        {
            SettingStore.Save("ExternalNumberSetting.ExternalGroup", colExternalGroupSettingModel);
            return 0;
        }
        public int UpdateExternalSequence(Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel)
        {
            SettingStore.Save("ExternalNumberSetting.ExternalSequence", colExternalSequenceSettingModel);
            return 0;
        }
    }
}
