/*
 * HDD command payload: an IParam pointer value passed with a CommandType. Unlike the other enums
 * in these payloads, CommandType numbers its members explicitly from 1 to 17, so
 * default(CommandType), 0, names no command.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvHddCommandNtyData
    {
        public enum CommandType
        {
            PLAY_LAST = 1,
            BACK_FAST_PLAY = 2,
            BACK_SKIP = 3,
            BACK_PLAY = 4,
            START_PLAY = 5,
            SKIP = 6,
            FAST_PLAY = 7,
            BACK_JUMP = 8,
            BACK_FRAME_PLAY = 9,
            PAUSE = 10, 
            STOP_PLAY = 11,
            FRAME_PLAY = 12,
            JUMP = 13,
            SPEED_UP = 14,
            SPEED_DOWN = 15,
            RECORD_START = 16,
            RECORD_STOP = 17,
            // 004 (LiveMonitorIP) spells these members so
            GO_TO_LAST = PLAY_LAST,
            BACK_FAST = BACK_FAST_PLAY,
            START = START_PLAY,
            FAST = FAST_PLAY,
            STOP = STOP_PLAY,
            SPEED_UP_UPDATE_INTERVAL = SPEED_UP,
            SPEED_DOWN_UPDATE_INTERVAL = SPEED_DOWN,
            MANUAL_RECORDING_START = RECORD_START,
            MANUAL_RECORDING_STOP = RECORD_STOP,
        }

        [DataMember]
        public System.IntPtr IParam;
        public delegate void DelegateSvHddCommandNtyEvent(CommandType type, SvHddCommandNtyData data);
    }
}
