/*
 * Audio notification: a settingMode string, empty by default, with an AudioType chosen from twelve
 * values, 0 to 11. The handler gets the type and the payload as separate arguments.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvExtractionAudioNtyData
    {
        public enum AudioType
        {
            MODE,
            POSITION1,
            POSITION2,
            VOICE_CLEAR,
            RELOAD,
            REGIST,
            CHECK,
            CHECK_START,
            REDUCTION,
            STATUS_INITIALIZE,
            GROUP_ID,
            MIC_VOLUME,
            // 004 (LiveMonitorIP) spells these members so
            AX_WINMSG_NTY_INPUT_SOURCE = MODE,
            AX_WINMSG_NTY_MASTER_AUDIO = POSITION1,
            AX_WINMSG_NTY_SUB_AUDIO = POSITION2,
            AX_WINMSG_NTY_VOICECLEAR = VOICE_CLEAR,
            AX_WINMSG_NTY_RELOAD = RELOAD,
            AX_WINMSG_NTY_REGISTER = REGIST,
            AX_WINMSG_NTY_CHGEQ = CHECK,
            AX_WINMSG_NTY_VISIBLE_ENHANCEMENT = CHECK_START,
            AX_WINMSG_NTY_NOISECLEAR = REDUCTION,
            AX_WINMSG_NTY_COMPLETE = STATUS_INITIALIZE,
            AX_WINMSG_NTY_AUDIO_GROUP = GROUP_ID,
            AX_WINMSG_NTY_MICLEVEL = MIC_VOLUME,
        }
        [DataMember]
        public string settingMode = string.Empty;

        public delegate void DelegateSvExtractionAudioNtyEvent(AudioType type, SvExtractionAudioNtyData data);
    }
}
