using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// PC-MoRモード通知のデフォルト通知クラス
    /// </summary>
    [DataContract]
    public class ClPcMorModeNtyData
    {
        //型
        public delegate void DelegateClPcMorModeNtyEvent(ClPcMorModeNtyData data);

        // Param
        [DataMember]
        public int Param = -1;
    }
}
