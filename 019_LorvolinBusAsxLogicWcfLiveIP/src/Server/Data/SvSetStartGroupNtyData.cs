/*
 * Payload of IServer.SvSetStartGroupNty that adds a groupId to BaseData, naming the group that
 * multi display starts with.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// マルチ表示開始グループ指定データ
    /// </summary>
    [DataContract]
    public class SvSetStartGroupNtyData : BaseData
    {
        public delegate void DelegateSvSetStartGroupNtyEvent(SvSetStartGroupNtyData data);

        /// <summary>グループID</summary>
        [DataMember]
        public int groupId;
    }
}
