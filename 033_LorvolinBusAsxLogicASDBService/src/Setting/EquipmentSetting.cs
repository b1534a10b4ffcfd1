using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// EquipmentSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class EquipmentSetting
    {
        public int AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            return 0;
        }
        public int AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            SettingStore.Put("EquipmentSetting.FMServerInfo" + ".newEquipment", newEquipment);
            SettingStore.Put("EquipmentSetting.FMServerInfo" + ".svrInfo", svrInfo);
            return 0;
        }
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            SettingStore.Put("EquipmentSetting.IndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment, ref int cameraId)
        {
            SettingStore.Put("EquipmentSetting.IndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddOffLineEquipmentInfo(ref EquipmentModel newEquipment)
        {
            return 0;
        }
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            SettingStore.Put("EquipmentSetting.OffLineIndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddPOSInfo(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            SettingStore.Put("EquipmentSetting.POSInfo" + ".newEquipment", newEquipment);
            SettingStore.Save("EquipmentSetting.POSInfo" + ".posLinkCamList", posLinkCamList);
            return 0;
        }
        public int UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            return 0;
        }
        public int UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            SettingStore.Put("EquipmentSetting.FMServerInfo" + ".equipment", equipment);
            SettingStore.Put("EquipmentSetting.FMServerInfo" + ".svrInfo", svrInfo);
            return 0;
        }
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.Put("EquipmentSetting.IndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment, ref int cameraId)
        {
            SettingStore.Put("EquipmentSetting.IndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            return 0;
        }
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.Put("EquipmentSetting.OffLineIndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            SettingStore.Put("EquipmentSetting.POSInfo" + ".equipment", equipment);
            SettingStore.Save("EquipmentSetting.POSInfo" + ".posLinkageCameraInfo", posLinkageCameraInfo);
            return 0;
        }
        public int ConfirmCameraInfoUsage(CameraModel camera)
        {
            // TODO
            return 0;
        }
        public int ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // TODO
            return 0;
        }
        public int ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            // TODO
            return 0;
        }
        public int GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            SettingStore.Load("EquipmentSetting.EquipmentInfoAllList", ref equipments);
            return 0;
        }
        public int GetEquipmentInfoList(Int16 equipmentType, ref Collection<EquipmentModel> equipments)
        {
            SettingStore.Load("EquipmentSetting.EquipmentInfoList", ref equipments);
            return 0;
        }
        public int GetEquipmentInfoList(ref Collection<EquipmentModel> equipments)
        {
            SettingStore.Load("EquipmentSetting.EquipmentInfoList", ref equipments);
            return 0;
        }
        public int GetFMServerCameraInfo(ref Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel eqModel, ref ServerNodeInfoData svrInfo)
        {
            SettingStore.Load("EquipmentSetting.FMServerCameraInfo" + ".eqModel", ref eqModel);
            SettingStore.Load("EquipmentSetting.FMServerCameraInfo" + ".svrInfo", ref svrInfo);
            return 0;
        }
        public int GetOffLineEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            SettingStore.Load("EquipmentSetting.OffLineEquipmentInfoAllList", ref equipments);
            return 0;
        }
        public int GetPOSInfo(int eqID, ref Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            SettingStore.Load("EquipmentSetting.POSInfo" + "#" + eqID, ref posLinkCamList);
            return 0;
        }
        public void DeleteCameraUsageFromTable(EquipmentModel equipment)
        {
            SettingStore.RemoveItem("EquipmentSetting.CameraUsageFromTable", equipment);
        }
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.RemoveItem("EquipmentSetting.EquipmentInfo", equipment);
        }
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.RemoveItem("EquipmentSetting.OffLineEquipmentInfo", equipment);
        }
    }
}
