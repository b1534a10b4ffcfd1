using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ビデオOFF通知の通知クラス
    /// </summary>
    [DataContract]
    public class ClVideoOffNtyData
    {
        //型
        public delegate void DelegateClVideoOffNtyEvent();
    }
}
