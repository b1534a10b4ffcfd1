/*
 * Turns saved sequence settings into the operation-side sequence model. It loads every sequence,
 * every saved camera group, and the cameras of all equipment. Then it rebuilds each sequence's
 * groups with Camera.ToCameraGroup, keeping the order of the sequences and of their steps.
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
    /// SequenceList: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class SequenceList
    {
        public int GetSequenceList(ref Collection<SequenceListModel> sequenceListData)
        {
            // Calls the two-argument overload with false.
            return GetSequenceList(ref sequenceListData, false);
        }
        /// <summary>シーケンス設定で保存したシーケンスを運用側のモデルで返す（グループの中身が空なら保存済みのグループから）</summary>
        public int GetSequenceList(ref Collection<SequenceListModel> sequenceListData, bool odm)
        {
            Collection<SequenceSettingModel> sequences = new Collection<SequenceSettingModel>();
            new SequenceSetting().GetSequenceList(ref sequences);
            Collection<GroupSettingModel> groups = new Collection<GroupSettingModel>();
            new GroupSetting().GetGroupSetting(ref groups);
            List<CameraModel> cameras = new List<CameraModel>();
            // One flat list of all cameras of all equipment, which ToCameraGroup resolves group
            // members against.
            foreach (EquipmentModel e in EquipmentSetting.All()) cameras.AddRange(e.CameraList.Values);
            sequenceListData = new Collection<SequenceListModel>();
            foreach (SequenceSettingModel s in sequences)
            {
                // Only the sequence number and name are copied here. The groups are added step by
                // step below.
                SequenceListModel sequence = new SequenceListModel { SequenceSeq = s.SequenceSeq, SequenceName = s.SequenceName };
                foreach (SequenceSettingInfoModel info in s.ColSequenceSetting)
                {
                    // A step that carries its own cameras is used as is. An empty step is swapped
                    // for the saved group with the same CameraGroupSeq. If none matches, the empty
                    // step itself is used. For example, an empty step with group 7 takes saved
                    // group 7's cameras.
                    GroupSettingModel g = info.SettingInfoCollection.Count > 0 ? info : (new List<GroupSettingModel>(groups).Find(x => x.CameraGroupSeq == info.CameraGroupSeq) ?? info);
                    // One converted group is added per step, so a group used twice in a sequence
                    // appears twice.
                    sequence.SeqCameraGroupData.Add(Camera.ToCameraGroup(g, cameras));
                }
                sequenceListData.Add(sequence);
            }
            return 0;
        }
    }
}
