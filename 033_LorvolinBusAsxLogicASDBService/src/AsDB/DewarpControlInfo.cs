/*
 * Keeps dewarp control settings per camera under the key "DewarpControlInfo.DewarpControlInfo".
 * Set passes one model to SettingStore.Put, Get reads the entries for a camera and takes the
 * first, and AllDeleteDewarpControlInfo calls Remove with the key alone, without a camera ID.
 */
using System;
using System.Linq;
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
    /// DewarpControlInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class DewarpControlInfo
    {
        public int AllDeleteDewarpControlInfo()
        {
            SettingStore.Remove("DewarpControlInfo.DewarpControlInfo");
            return 0;
        }
        public int GetDewarpControlInfoForCameraID(out DewarpControlInfoModel dewarpControlInfoModel, int cameraId)
        {
            dewarpControlInfoModel = default(DewarpControlInfoModel);
            // FirstOrDefault yields the default of DewarpControlInfoModel when the camera has no
            // entry, and only the first entry is used if it has several; the return value is 0 in
            // both cases.
            dewarpControlInfoModel = SettingStore.ItemsOf<DewarpControlInfoModel>("DewarpControlInfo.DewarpControlInfo", cameraId).FirstOrDefault();
            return 0;
        }
        public int SetDewarpControlInfo(DewarpControlInfoModel dewarpControlInfoModel)
        {
            SettingStore.Put("DewarpControlInfo.DewarpControlInfo", dewarpControlInfoModel);
            return 0;
        }
    }
}
