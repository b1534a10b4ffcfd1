using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Audio extraction setting; the kind says how settingMode is read.
    /// </summary>
    [DataContract]
    public class SvExtractionAudioNtyData
    {
        /// <summary>
        /// Ordinals MODE 0 to MIC_VOLUME 11 follow declaration order; insert new members only at
        /// the end.
        /// </summary>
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
            MIC_VOLUME
        }
        /// <summary>
        /// String payload whose meaning depends on AudioType; empty locally, null if absent on the
        /// wire.
        /// </summary>
        [DataMember]
        public string settingMode = string.Empty;

        public delegate void DelegateSvExtractionAudioNtyEvent(AudioType type, SvExtractionAudioNtyData data);
    }
}
