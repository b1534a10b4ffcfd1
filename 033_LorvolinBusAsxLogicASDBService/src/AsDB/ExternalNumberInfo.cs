/*
 * Resolves external numbers, as saved by ExternalNumberSetting, to a camera, a camera group or a
 * sequence. Each method loads the full number list on every call and fetches the target through
 * Camera.GetCameraInfo, Camera.GetGroupList or SequenceList.GetSequenceList. A number with no
 * match leaves the ref argument untouched, and the result is still 0.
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

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ExternalNumberInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ExternalNumberInfo
    {
        public int GetExternalCameraInfo(int externalCameraId, ref CameraModel cameraModel)
        {
            // The camera the external number setting saved under this number.
            Collection<ExternalCameraNumberSettingModel> numbers = new Collection<ExternalCameraNumberSettingModel>();
            new ExternalNumberSetting().GetExternalCamera(ref numbers);
            // The first matching number decides, and the result is that of GetCameraInfo: -1 when
            // the saved camera ID is no longer registered.
            foreach (ExternalCameraNumberSettingModel n in numbers) if (n.ExternalCameraId == externalCameraId) return new Camera().GetCameraInfo(n.CameraId, ref cameraModel);
            return 0;
        }
        public int GetExternalGroupInfo(int externalGroupId, ref CameraGroupModel cameraGroupModel)
        {
            Collection<ExternalGroupNumberSettingModel> numbers = new Collection<ExternalGroupNumberSettingModel>();
            new ExternalNumberSetting().GetExternalGroup(ref numbers);
            Collection<CameraGroupModel> groups = new Collection<CameraGroupModel>();
            new Camera().GetGroupList(ref groups);
            foreach (ExternalGroupNumberSettingModel n in numbers)
                foreach (CameraGroupModel g in groups) if (n.ExternalGroupId == externalGroupId && g.GroupSeq == n.GroupId) cameraGroupModel = g;
            return 0;
        }
        public int GetExternalSequenceInfo(int externalSequenceId, ref SequenceListModel sequenceListData)
        {
            Collection<ExternalSequenceNumberSettingModel> numbers = new Collection<ExternalSequenceNumberSettingModel>();
            new ExternalNumberSetting().GetExternalSequence(ref numbers);
            Collection<SequenceListModel> sequences = new Collection<SequenceListModel>();
            new SequenceList().GetSequenceList(ref sequences);
            foreach (ExternalSequenceNumberSettingModel n in numbers)
                foreach (SequenceListModel s in sequences) if (n.ExternalSequenceId == externalSequenceId && s.SequenceSeq == n.SequenceSeq) sequenceListData = s;
            return 0;
        }
    }
}
