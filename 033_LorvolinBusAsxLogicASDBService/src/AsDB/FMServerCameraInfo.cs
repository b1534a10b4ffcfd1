/*
 * Lists cameras of equipment and passes through category settings. GetFMServerCameraList walks
 * every equipment from EquipmentSetting.All() and copies each camera's equipment ID, channel
 * number and name into a new collection. The one-argument overload asks for all equipment.
 * GetCategoryInfoList hands both lists to CategorySetting. Every method returns 0.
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
    /// FMServerCameraInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class FMServerCameraInfo
    {
        public int GetCategoryInfoList(ref SortedList<int, string> categoryList, ref SortedList<int, int[]> colorList)
        {
            new CategorySetting().GetCategorySetting(ref categoryList, ref colorList);
            return 0;
        }
        public int GetFMServerCameraList(int equipmentId, ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // The cameras of the FM server equipment (all FM servers: those saved with server information).
            fmsCamInfoData = new Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO>();
            foreach (EquipmentModel e in EquipmentSetting.All())
            {
                object server = null;
                // With a nonzero equipmentId only that equipment is kept, and its FM server entry
                // is not checked. With 0, each equipment is kept only if SettingStore holds an
                // entry under FMServerKey plus its ID. For example, ID 0 keeps equipment 5 only
                // when the key for 5 loads.
                if (equipmentId != 0 ? e.EquipmentId != equipmentId : !SettingStore.Load(EquipmentSetting.FMServerKey + e.EquipmentId, ref server)) continue;
                foreach (CameraModel c in e.CameraList.Values)
                    fmsCamInfoData.Add(new FMServerCameraInfoModel.FMSERVER_CAMERA_INFO { EquipmentId = e.EquipmentId, CameraNo = c.ChannelId, CameraName = c.CameraName });
            }
            return 0;
        }
        public int GetFMServerCameraList(ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
        {
            // Passing 0 selects the "every equipment with a saved FM server entry" branch of the
            // filter above.
            return GetFMServerCameraList(0, ref fmsCamInfoData);
        }
    }
}
