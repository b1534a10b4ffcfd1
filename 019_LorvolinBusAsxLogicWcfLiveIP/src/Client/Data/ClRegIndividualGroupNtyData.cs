using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 個別グルーピング登録開始通知のデフォルト通知クラス
    /// </summary>
    [DataContract]
    public class ClRegIndividualGroupNtyData
    {
        /// <summary>
        /// 個別グルーピング登録開始通知イベント
        /// </summary>
        /// <param name="data"></param>
        public delegate void DelegateClRegIndividualGroupNtyEvent(ClRegIndividualGroupNtyData data);
    }
}
