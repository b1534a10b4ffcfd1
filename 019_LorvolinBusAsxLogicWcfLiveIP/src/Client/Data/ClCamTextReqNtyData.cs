using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// カメラテキスト応答データクラス
    /// カメラテキスト応答データ格納クラス
    /// </summary>
    [DataContract]
    public class ClCamTextReqNtyData
    {
        //型
        public delegate void DelegateClCamTextReqNtyEvent(ClCamTextReqNtyData data);

        // イベント結果
        [DataMember]
        public bool result;

        // テキスト取得結果
        [DataMember]
        public int textRet = -1;

        //カメラテキスト
        [DataMember]
        public string cameraText = string.Empty;
    }
}
