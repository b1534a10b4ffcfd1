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
    /// FMServerCameraInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class FMServerCameraInfo
    {
        public int GetCategoryInfoList(ref SortedList<int, string> categoryList, ref SortedList<int, int[]> colorList)
        {
            SettingStore.Load("FMServerCameraInfo.CategoryInfoList" + ".categoryList", ref categoryList);
            SettingStore.Load("FMServerCameraInfo.CategoryInfoList" + ".colorList", ref colorList);
            return 0;
        }
        public int GetFMServerCameraList(int equipmentId, ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            SettingStore.Load("FMServerCameraInfo.FMServerCameraList" + "#" + equipmentId, ref fmsCamInfoData);
            return 0;
        }
        public int GetFMServerCameraList(ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            SettingStore.Load("FMServerCameraInfo.FMServerCameraList", ref fmsCamInfoData);
            return 0;
        }
    }
}
