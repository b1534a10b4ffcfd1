/*
 * No data members: the handler receives an AudioStatus directly, and since ON is 0, a default
 * value reads as ON.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvAudioStopNtyData
    {
        public enum AudioStatus
        {
            ON,
            OFF,
        }

        public delegate void DelegateSvAudioStopNtyEvent(AudioStatus status);
    }
}
