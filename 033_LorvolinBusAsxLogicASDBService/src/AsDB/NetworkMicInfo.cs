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
    /// NetworkMicInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class NetworkMicInfo
    {
        public int GetMicLinkageInfo(Int32 camID, ref NetworkMicModel micLinkageCamInfo, bool isMic)
        {
            SettingStore.Load("NetworkMicInfo.MicLinkageInfo" + "#" + camID, ref micLinkageCamInfo);
            return 0;
        }
        public int GetMicLinkageInfo(ref Dictionary<int, NetworkMicModel> micLinkageCamInfo)
        {
            SettingStore.Load("NetworkMicInfo.MicLinkageInfo", ref micLinkageCamInfo);
            return 0;
        }
        public int GetNetworkMicInfo(Int32 networkMicID, ref EquipmentModel micInfo)
        {
            SettingStore.Load("NetworkMicInfo.NetworkMicInfo" + "#" + networkMicID, ref micInfo);
            return 0;
        }
    }
}
