/*
 * Keeps the alarm linkage list as one SettingStore entry. Add and Update pass a single linkage to
 * SettingStore.Add and Put, Get loads the whole collection, and Delete removes linkages by their
 * IDs. CleanupAlarmLinkageSetting ties this list to the equipment list from EquipmentSetting.All
 * and deletes every linkage whose camera or equipment is not found there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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
    /// AlarmLinkageSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class AlarmLinkageSetting : IDisposable
    {
        public int AddAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            SettingStore.Add("AlarmLinkageSetting.AlarmLinkageSetting", groupData);
            return 0;
        }
        public int GetAlarmLinkageSetting(ref Collection<AlarmLinkageModel> groupData)
        {
            SettingStore.Load("AlarmLinkageSetting.AlarmLinkageSetting", ref groupData);
            return 0;
        }
        public int UpdateAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            SettingStore.Put("AlarmLinkageSetting.AlarmLinkageSetting", groupData);
            return 0;
        }
        /// <summary>登録されていないカメラ（カメラ ID 0 なら機器）のアラーム連動を削除する</summary>
        public void CleanupAlarmLinkageSetting()
        {
            Collection<AlarmLinkageModel> linkages = new Collection<AlarmLinkageModel>();
            GetAlarmLinkageSetting(ref linkages);
            List<EquipmentModel> equipments = EquipmentSetting.All();
            // A linkage with CameraID 0 is matched by EquipmentID against the stored equipment;
            // any other linkage is matched by CameraID against every camera of every equipment.
            // For example, CameraID 0 with EquipmentID 3 is kept only while equipment 3 is stored.
            Func<AlarmLinkageModel, bool> registered = l => equipments.Any(e => l.CameraID == 0 ? e.EquipmentId == l.EquipmentID : e.CameraList.Values.Any(c => c.CameraId == l.CameraID));
            // The IDs passed on are AlarmLinkageIDs, not camera IDs; when nothing is orphaned, an
            // empty collection is passed.
            DeleteAlarmLinkageSetting(new Collection<int>(linkages.Where(l => !registered(l)).Select(l => l.AlarmLinkageID).ToList()));
        }
        public void DeleteAlarmLinkageSetting(Collection<int> cameraGroupSeq)
        {
            SettingStore.Remove("AlarmLinkageSetting.AlarmLinkageSetting", cameraGroupSeq);
        }
        public void Dispose()
        {
        }
    }
}
