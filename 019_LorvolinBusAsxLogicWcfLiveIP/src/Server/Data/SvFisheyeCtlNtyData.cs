/*
 * Fisheye control payload: cameraID and equipmentID, both -1 by default, paired with a
 * FisheyeCtlDataType. The type spans 0 to 8: seven named members take 0 to 6, and two more are set
 * only by number.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvFisheyeCtlNtyData 
    {
        public enum FisheyeCtlDataType
        {
            REGISTRY_READ,          // ⇒ 0
            REGISTRY_WRITE,         // ⇒ 1
            CONTROL_DISPLAY,        // ⇒ 2
            RECEIVE_CHANGE,         // ⇒ 3
            DELETE_PLAYCROPLIST,    // ⇒ 4
            SMOOTH_MOVE_START,      // ⇒ 5
            SMOOTH_MOVE_END,         // ⇒ 6
            // 004 (LiveMonitorIP) spells these members so
            FisheyeCtlDataType_ThrowFormControl = CONTROL_DISPLAY,
            FisheyeCtlDataType_ChangeReceiveMode = RECEIVE_CHANGE,
            FisheyeCtlDataType_AllClearCropPosListPlay = DELETE_PLAYCROPLIST,
            FisheyeCtlDataType_SmoothMovingStart = SMOOTH_MOVE_START,
            FisheyeCtlDataType_SmoothMovingStop = SMOOTH_MOVE_END,
            FisheyeCtlDataType_ChangeLayout = 7,
            FisheyeCtlDataType_SwitchOpen = 8,
        }
        [DataMember]
        public Int32 cameraID = -1;
        [DataMember]
        public Int32 equipmentID = -1;

        public delegate void DelegateSvFisheyeCtlNtyEvent(FisheyeCtlDataType type, SvFisheyeCtlNtyData data);
    }
}
