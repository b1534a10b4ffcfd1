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

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// IndividualGroupSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class IndividualGroupSetting
    {
        public int AddIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            SettingStore.Save("IndividualGroupSetting.IndividualGroupSetting", groupData);
            return 0;
        }
        public int UpdateIndividualGroupSetting(IndividualGroupSettingModel groupData)
        {
            SettingStore.Save("IndividualGroupSetting.IndividualGroupSetting", groupData);
            return 0;
        }
        public int UpdateIndividualGroupSettingOfListOfOrder(List<IndividualGroupSettingModel> groupsData)
        {
            SettingStore.Save("IndividualGroupSetting.IndividualGroupSettingOfListOfOrder", groupsData);
            return 0;
        }
        public int GetIndividualGroupListForUserSeq(int userSeq, ref Collection<IndividualGroupModel> IndividualGroup)
        {
            SettingStore.Load("IndividualGroupSetting.IndividualGroupListForUserSeq" + "#" + userSeq, ref IndividualGroup);
            return 0;
        }
        public void DeleteIndividualGroupSetting(Collection<int> IndividualGroupSeqCol)
        {
            SettingStore.Remove("IndividualGroupSetting.IndividualGroupSetting", IndividualGroupSeqCol);
        }
    }
}
