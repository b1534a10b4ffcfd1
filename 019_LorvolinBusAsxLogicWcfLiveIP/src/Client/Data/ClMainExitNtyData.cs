using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// Mainから終了通知のデフォルト通知クラス
    /// </summary>
    [DataContract]
    public class ClMainExitNtyData
    {
        //型
        public delegate void DelegateClMainExitNtyEvent();

        // Param
        [DataMember]
        public int Param = -1;
    }
}
