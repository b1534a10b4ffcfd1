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

        /// <summary>
        /// Param の値 (-1:指定なし)
        /// </summary>
        public enum POPUPSTATE
        {
            /// <summary>ドラッグによる電子ズームの終了</summary>
            DRAGANDZOOM_END = 0,
        }

        // Param
        [DataMember]
        public int Param = -1;
    }
}
