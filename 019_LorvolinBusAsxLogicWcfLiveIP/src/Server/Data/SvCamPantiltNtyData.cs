/*
 * Pan-tilt notification: BaseData plus X and Y, both -1 by default, with a PantiltPantiltType
 * passed beside it. The eight direction members take 0 to 7, XY is 8, PAD_END 9 and END 10.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamPantiltNtyData : BaseData
    {
        public enum PantiltPantiltType
        {
            UP,
            RUP	,
            RIGHT	,
            RDOWN	,
            DOWN	,
            LDOWN	,
            LEFT	,
            LUP	,
            XY	,
            PAD_END,
            END,	
            // 004 (LiveMonitorIP) spells these members so
            Type_Up = UP,
            Type_RightUp = RUP,
            Type_Right = RIGHT,
            Type_RightDown = RDOWN,
            Type_Down = DOWN,
            Type_LeftDown = LDOWN,
            Type_Left = LEFT,
            Type_LeftUp = LUP,
            Type_PanTiltMove = XY,
            Type_PadEnd = PAD_END,
            Type_Stop = END,
        }

        /// <summary>
        /// The -1 default holds only for objects built with new: the data contract serializer skips
        /// field initializers, so a member missing from a message arrives as 0.
        /// </summary>
        [DataMember]
        public int X = -1;
        [DataMember]
        public int Y = -1;

        public delegate void DelegateSvCamPantiltNtyEvent(PantiltPantiltType type, SvCamPantiltNtyData data);

    }
}
