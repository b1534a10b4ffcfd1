using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    #region ClCheckExclusionControlNtyData
    /// <summary>
    /// クライアントへのClCheckExclusionControlNty送信データ
    /// </summary>
    [DataContract]
    public class ClCheckExclusionControlNtyData : Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.BaseData
    {
        /// <summary>
        /// クライアントイベント送信デリゲート
        /// </summary>
        public delegate bool DelegateClCheckExclusionControlNtyEvent(ClCheckExclusionControlNtyData data);
    }
    #endregion
}
