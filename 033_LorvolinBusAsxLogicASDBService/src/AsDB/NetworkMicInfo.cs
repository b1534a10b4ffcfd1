/*
 * Looks up network microphones and matches them to cameras or to the equipment that holds a
 * camera. Each call reads a fresh mic list through NetworkMicSetting, so nothing is cached between
 * calls. The int results are 0 on success and -1 when nothing matches, and a ref output is left as
 * the caller passed it on -1.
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
    /// NetworkMicInfo: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class NetworkMicInfo
    {
        public int GetMicLinkageInfo(Int32 camID, ref NetworkMicModel micLinkageCamInfo, bool isMic)
        {
            // The mic whose own camera (isMic) or linked camera is camID (0:成功、-1:無し).
            Collection<NetworkMicModel> mics = new Collection<NetworkMicModel>();
            new NetworkMicSetting().GetNetworkMicInfoList(ref mics);
            foreach (NetworkMicModel mic in mics)
            {
                // When several mics match camID, the first in the list wins: with isMic false and
                // mics linked to camera 5 at list positions 2 and 4, position 2 is returned.
                if ((isMic ? mic.CameraId : mic.LinkageCameraId) != camID) continue;
                micLinkageCamInfo = mic;
                return 0;
            }
            return -1;
        }
        public int GetMicLinkageInfo(ref Dictionary<int, NetworkMicModel> micLinkageCamInfo)
        {
            Collection<NetworkMicModel> mics = new Collection<NetworkMicModel>();
            new NetworkMicSetting().GetNetworkMicInfoList(ref mics);
            micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();
            // A repeated NetworkMicId overwrites the earlier entry, so the last mic with that ID
            // is kept, and the caller's dictionary is replaced, not merged into.
            foreach (NetworkMicModel mic in mics) micLinkageCamInfo[mic.NetworkMicId] = mic;
            return 0;
        }
        public int GetNetworkMicInfo(Int32 networkMicID, ref EquipmentModel micInfo)
        {
            // The equipment that holds the mic's own camera (0:成功、-1:無し).
            NetworkMicModel mic = null;
            new NetworkMicSetting().GetSelectNetworkMicSetting(networkMicID, ref mic);
            // A null mic skips the search; otherwise the first equipment with any camera whose
            // CameraId equals the mic's CameraId is taken.
            EquipmentModel found = mic == null ? null : EquipmentSetting.All().Find(e => e.CameraList.Values.Any(c => c.CameraId == mic.CameraId));
            if (found == null) return -1;
            micInfo = found;
            return 0;
        }
    }
}
