/*
 * Payload of IServer.SvWiperNty: the nested Type chooses WiperOn or WiperOff, and wiperType adds a
 * control kind to BaseData.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ワイパー実行データ
    /// </summary>
    [DataContract]
    public class SvWiperNtyData : BaseData
    {
        /// <summary>
        /// Inside this class the name Type refers to this enum, not System.Type.
        /// </summary>
        public enum Type
        {
            WiperOn,
            WiperOff
        }

        public delegate void DelegateSvWiperNtyEvent(Type type, SvWiperNtyData data);

        /// <summary>ワイパー制御種別</summary>
        [DataMember]
        public int wiperType;
    }
}
