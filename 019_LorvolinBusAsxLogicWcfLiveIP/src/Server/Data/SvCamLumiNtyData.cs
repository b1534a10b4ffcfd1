/*
 * Lumi notification: no fields beyond BaseData; the handler gets a LumiType of DOWN, NORMAL, UP or
 * END (0 to 3), and Type_Stop equals END.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamLumiNtyData : BaseData
    {
        public enum LumiType
        {
            DOWN,
            NORMAL,	
            UP,	
            END,	
            // 004 (LiveMonitorIP) spells these members so
            Type_Down = DOWN,
            Type_Normal = NORMAL,
            Type_Up = UP,
            Type_Stop = END,
        }


        public delegate void DelegateSvCamLumiNtyEvent(LumiType type, SvCamLumiNtyData data);

    }
}
