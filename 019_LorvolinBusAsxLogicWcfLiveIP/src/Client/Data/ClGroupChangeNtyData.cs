using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClGroupChangeNty送信データ
    /// </summary>
    [DataContract]
    public class ClGroupChangeNtyData : Server.Data.BaseData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClGroupChangeNtyEvent(ClGroupChangeNtyData data);

        /// <summary>
        /// グループ番号
        /// </summary>
        [DataMember]
        public int GroupNo = -1;
    }
}
