using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// モーダル画面Block制御通知クラス
    /// </summary>
    [DataContract]
    public class ClPopupNtyData
    {
        //型
        public delegate void DelegateClPopupNtyEvent(ClPopupNtyData  data);

        // Param
        [DataMember]
        public int Param = -1;
    }
}
