using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// モザイクモード、個人情報モードの通知クラス
    /// </summary>
    [DataContract]
    public class ClMorRectEditPrevAreaModeNtyData
    {
        // 型
        public delegate void DelegateClMorRectEditPrevAreaModeNtyEvent();

        // Param
        [DataMember]
        public int Param = -1;
    }
}
