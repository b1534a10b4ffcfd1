using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Automatic camera movement request; the move kind travels beside BaseData's area fields.
    /// </summary>
    [DataContract]
    public class SvCamAutoMoveNtyData : BaseData
    {
        /// <summary>
        /// Ordinals follow declaration order: LOCKON_OR_FOCUS 0 up to LOCKON 11. Adding members
        /// anywhere but the end renumbers the later ones.
        /// </summary>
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
            /// <summary>
            /// END is not last; FOCUS_AUTO 10 and LOCKON 11 come after it, so END cannot serve as
            /// an upper bound.
            /// </summary>
            END,
            FOCUS_AUTO,
            LOCKON
        }

        public delegate void DelegateSvCamAutoMoveNtyEvent(MoveType type, SvCamAutoMoveNtyData data);

    }
}
