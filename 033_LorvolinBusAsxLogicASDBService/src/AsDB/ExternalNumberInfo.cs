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
            SettingStore.Load("ExternalNumberInfo.ExternalCameraInfo" + "#" + externalCameraId, ref cameraModel);
            return 0;
        }
        public int GetExternalGroupInfo(int externalGroupId, ref CameraGroupModel cameraGroupModel)
        {
            SettingStore.Load("ExternalNumberInfo.ExternalGroupInfo" + "#" + externalGroupId, ref cameraGroupModel);
            return 0;
        }
        public int GetExternalSequenceInfo(int externalSequenceId, ref SequenceListModel sequenceListData)
        {
            SettingStore.Load("ExternalNumberInfo.ExternalSequenceInfo" + "#" + externalSequenceId, ref sequenceListData);
            return 0;
        }
    }
}
