/*
 * Payload of IServer.SvSoundNty: SoundType chooses Receive or Send, and the int val carries the
 * value for that direction.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// サウンド開始通知データ
    /// </summary>
    [DataContract]
    public class SvSoundNtyData
    {
        public enum SoundType
        {
            Receive,
            Send
        }

        public delegate void DelegateSvSoundNtyEvent(SoundType type, SvSoundNtyData data);

        /// <summary>値</summary>
        [DataMember]
        public int val;
    }
}
