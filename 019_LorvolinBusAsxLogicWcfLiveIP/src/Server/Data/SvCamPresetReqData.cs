/*
 * Preset request: BaseData plus returnFlag, presetId (-1 by default) and presetName (empty), with
 * a PresetType of RUN, SAVE or DELETE, 0 to 2; Type_Goto aliases RUN.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamPresetReqData : BaseData
    {
        public enum PresetType
        {
            RUN,
            SAVE,
            DELETE,
            // 004 (LiveMonitorIP) spells these members so
            Type_Goto = RUN,
            Type_Save = SAVE,
            Type_Delete = DELETE,
        }

        [DataMember]
        public bool returnFlag;
        [DataMember]
        public int presetId = -1;
        [DataMember]
        public string presetName = "";


        public delegate void DelegateSvCamPresetReqEvent(PresetType type, SvCamPresetReqData data);
    }
}
