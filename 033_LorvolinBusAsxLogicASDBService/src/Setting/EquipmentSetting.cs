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
        /// <summary>機器一覧の保存名</summary>
        internal const string Key = "EquipmentSetting.EquipmentInfo";

        /// <summary>登録済みの機器（機器 ID 順）</summary>
        internal static List<EquipmentModel> All()
        {
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            SettingStore.Load(Key, ref equipments);
            List<EquipmentModel> list = new List<EquipmentModel>(equipments);
            list.Sort((a, b) => a.EquipmentId.CompareTo(b.EquipmentId));
            return list;
        }

        /// <summary>カメラに機器 ID と、未採番ならカメラ ID（全機器で一意）を振る</summary>
        private static void NumberCameras(EquipmentModel equipment, List<EquipmentModel> all)
        {
            int maxCameraId = 0;
            foreach (EquipmentModel e in all)
                foreach (CameraModel c in e.CameraList.Values)
                    maxCameraId = Math.Max(maxCameraId, c.CameraId);
            foreach (CameraModel c in equipment.CameraList.Values)
            {
                c.EquipmentId = equipment.EquipmentId;
                if (c.CameraId == 0) c.CameraId = ++maxCameraId;
            }
        }

        /// <summary>機器を登録する（0:成功、-1:同じアドレスとポートの機器が登録済み）。機器 ID とカメラ ID を採番して返す</summary>
        public int AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            List<EquipmentModel> all = All();
            EquipmentModel added = newEquipment;
            if (all.Exists(e => e.IPAddress == added.IPAddress && e.HttpPortNo == added.HttpPortNo)) return -1;
            newEquipment.EquipmentId = all.Count == 0 ? 1 : all[all.Count - 1].EquipmentId + 1;
            NumberCameras(newEquipment, all);
            SettingStore.Put(Key, newEquipment);
            return 0;
        }
        public int AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            SettingStore.Save("EquipmentSetting.FMServerInfo" + ".newEquipment", newEquipment);
            SettingStore.Save("EquipmentSetting.FMServerInfo" + ".svrInfo", svrInfo);
            return 0;
        }
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            SettingStore.Save("EquipmentSetting.IndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddIndependentEquipmentInfo(EquipmentModel newEquipment, ref int cameraId)
        {
            SettingStore.Save("EquipmentSetting.IndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddOffLineEquipmentInfo(ref EquipmentModel newEquipment)
        {
            return 0;
        }
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            SettingStore.Save("EquipmentSetting.OffLineIndependentEquipmentInfo", newEquipment);
            return 0;
        }
        public int AddPOSInfo(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            SettingStore.Save("EquipmentSetting.POSInfo" + ".newEquipment", newEquipment);
            SettingStore.Save("EquipmentSetting.POSInfo" + ".posLinkCamList", posLinkCamList);
            return 0;
        }
        /// <summary>機器を更新する（0:成功、-1:機器 ID が未登録）</summary>
        public int UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            List<EquipmentModel> all = All();
            int id = equipment.EquipmentId;
            if (!all.Exists(e => e.EquipmentId == id)) return -1;
            NumberCameras(equipment, all);
            SettingStore.Put(Key, equipment);
            return 0;
        }
        public int UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            SettingStore.Save("EquipmentSetting.FMServerInfo" + ".equipment", equipment);
            SettingStore.Save("EquipmentSetting.FMServerInfo" + ".svrInfo", svrInfo);
            return 0;
        }
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.Save("EquipmentSetting.IndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment, ref int cameraId)
        {
            SettingStore.Save("EquipmentSetting.IndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            return 0;
        }
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.Save("EquipmentSetting.OffLineIndependentEquipmentInfo", equipment);
            return 0;
        }
        public int UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            SettingStore.Save("EquipmentSetting.POSInfo" + ".equipment", equipment);
            SettingStore.Save("EquipmentSetting.POSInfo" + ".posLinkageCameraInfo", posLinkageCameraInfo);
            return 0;
        }
        public int ConfirmCameraInfoUsage(CameraModel camera)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            // Not kept by the settings store: answers as if nothing is registered or in use.
            return 0;
        }
        public int GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>(All());
            return 0;
        }
        /// <summary>種別が equipmentType の機器</summary>
        public int GetEquipmentInfoList(Int16 equipmentType, ref Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>(All().FindAll(e => e.EquipmentType == equipmentType));
            return 0;
        }
        public int GetEquipmentInfoList(ref Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>(All());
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
            SettingStore.RemoveItem(Key, equipment);
        }
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            SettingStore.RemoveItem("EquipmentSetting.OffLineEquipmentInfo", equipment);
        }
    }
}
