/*
 * Auto-move notification: a BaseData payload paired with a MoveType from twelve values, 0 through
 * 11, which the handler receives as a separate argument. The second block of names adds aliases
 * only, no new values.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamAutoMoveNtyData : BaseData
    {
        public enum MoveType
        {
            LOCKON_OR_FOCUS,
            TRACK,
            START,
            PRESET_SEQ,
            SORT,
            PATROL_1,
            PATROL_2,
            PATROL_3,
            PATROL_4,
            END,
            FOCUS_AUTO,
            LOCKON,
            // 004 (LiveMonitorIP) spells these members so
            SV_CAM_FLICK_MOVE_LIST = LOCKON_OR_FOCUS,
            SV_CAM_MOVE_FLICK = TRACK,
            SV_CAM_MOVE_FLICK_SIMILAR = START,
            SV_CAM_MOVE_AUTO_PRSETSEQUENCE = PRESET_SEQ,
            SV_CAM_AUTO_SORT_REQ = SORT,
            SV_CAM_AUTO_RAKURAKU_PATROL_REQ = PATROL_1,
            SV_CAM_AUTO_RAKURAKU_PATROL_OSHI = PATROL_2,
            SV_CAM_AUTO_RAKURAKU_PATROL_BETSUICHI = PATROL_3,
            SV_CAM_AUTO_RAKURAKU_PATROL_TOKANNKAKU = PATROL_4,
            SV_CAM_AUTO_PATROL_REQ = END,
            SV_CAM_FLICK_MOVE_FOCUS_AUTO = FOCUS_AUTO,
            SV_CAM_FLICK_MOVE_AUTO_TRACK = LOCKON,
        }

        public delegate void DelegateSvCamAutoMoveNtyEvent(MoveType type, SvCamAutoMoveNtyData data);

    }
}
