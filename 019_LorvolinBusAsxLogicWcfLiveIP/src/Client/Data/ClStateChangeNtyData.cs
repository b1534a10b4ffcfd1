using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 状態切り替えクラス
    /// </summary>
    [DataContract]
    public class ClStateChangeNtyData
    {
        //型
        public delegate void DelegateClStateChangeNtyEvent(ClStateChangeNtyData data);

        // 再生モード
        [DataMember]
        public int playMode = -1;

        // 再生速度
        [DataMember]
        public int playSpeed = -1;
    }
}
