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
            SettingStore.Load("ControllerNumberInfo.ControllerCameraInfo" + "#" + controllerCameraId, ref cameraModel);
            return 0;
        }
        public int GetControllerGroupInfo(int controllerGroupId, ref CameraGroupModel cameraGroupModel)
        {
            SettingStore.Load("ControllerNumberInfo.ControllerGroupInfo" + "#" + controllerGroupId, ref cameraGroupModel);
            return 0;
        }
        public int GetControllerSequenceInfo(int controllerSequenceId, ref SequenceListModel sequenceListData)
        {
            SettingStore.Load("ControllerNumberInfo.ControllerSequenceInfo" + "#" + controllerSequenceId, ref sequenceListData);
            return 0;
        }
    }
}
