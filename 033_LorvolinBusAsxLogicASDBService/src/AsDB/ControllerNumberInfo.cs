/*
 * Resolves the numbers that ControllerNumberSetting assigns to cameras, groups and sequences. Each
 * method loads the whole number list, finds the entries for the requested number, and fetches the
 * target through Camera.GetCameraInfo, Camera.GetGroupList or SequenceList.GetSequenceList. When
 * nothing matches, the ref argument is left as passed and the method still returns 0.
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
    /// ControllerNumberInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class ControllerNumberInfo
    {
        public int GetControllerCameraInfo(int controllerCameraId, ref CameraModel cameraModel)
        {
            // The camera the controller number setting saved under this number.
            Collection<ControllerCameraNumberSettingModel> numbers = new Collection<ControllerCameraNumberSettingModel>();
            new ControllerNumberSetting().GetControllerCamera(ref numbers);
            // Returns at the first matching number with the result of GetCameraInfo, so -1 means
            // the number points at a camera that is not registered.
            foreach (ControllerCameraNumberSettingModel n in numbers) if (n.ControllerCameraId == controllerCameraId) return new Camera().GetCameraInfo(n.CameraId, ref cameraModel);
            return 0;
        }
        public int GetControllerGroupInfo(int controllerGroupId, ref CameraGroupModel cameraGroupModel)
        {
            Collection<ControllerGroupNumberSettingModel> numbers = new Collection<ControllerGroupNumberSettingModel>();
            new ControllerNumberSetting().GetControllerGroup(ref numbers);
            Collection<CameraGroupModel> groups = new Collection<CameraGroupModel>();
            new Camera().GetGroupList(ref groups);
            foreach (ControllerGroupNumberSettingModel n in numbers)
                foreach (CameraGroupModel g in groups) if (n.ControllerGroupId == controllerGroupId && g.GroupSeq == n.GroupId) cameraGroupModel = g;
            return 0;
        }
        public int GetControllerSequenceInfo(int controllerSequenceId, ref SequenceListModel sequenceListData)
        {
            Collection<ControllerSequenceNumberSettingModel> numbers = new Collection<ControllerSequenceNumberSettingModel>();
            new ControllerNumberSetting().GetControllerSequence(ref numbers);
            Collection<SequenceListModel> sequences = new Collection<SequenceListModel>();
            new SequenceList().GetSequenceList(ref sequences);
            foreach (ControllerSequenceNumberSettingModel n in numbers)
                foreach (SequenceListModel s in sequences) if (n.ControllerSequenceId == controllerSequenceId && s.SequenceSeq == n.SequenceSeq) sequenceListData = s;
            return 0;
        }
    }
}
