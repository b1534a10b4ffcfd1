/*
 * Carries three flags in one serializable object passed to
 * ClientImpl.ClChangeRaiseNumberOfAreaNty, and inherits whatever members BaseData declares. The
 * parameterless constructor leaves every flag false. The three-argument constructor fills them in
 * a fixed order for callers that know all values at once.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClChangeRaiseNumberOfAreaNty送信データ
    /// </summary>
    [DataContract]
    public class ClChangeRaiseNumberOfAreaData : Server.Data.BaseData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClChangeRaiseNumberOfAreaNtyEvent(ClChangeRaiseNumberOfAreaData data);

        /// <summary>
        /// 映像強調判定
        /// </summary>
        [DataMember]
        public bool judgeImage;

        /// <summary>
        /// 歪補正
        /// </summary>  
        [DataMember]
        public bool disioration;

        /// <summary>
        /// 動画Pタブを表示中か
        /// </summary>
        [DataMember]
        public bool dewarpControlVisible;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ClChangeRaiseNumberOfAreaData()
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_judgeImage">映像強調判定</param>
        /// <param name="_disioration">歪補正</param>
        /// <param name="_dewarpControlVisible">動画Pタブを表示中か</param>
        public ClChangeRaiseNumberOfAreaData(
            bool _judgeImage, 
            bool _disioration,
            bool _dewarpControlVisible)
        {
            // Arguments map by position: judgeImage, then disioration, then dewarpControlVisible.
            // Swapping two bools at a call site compiles silently but sends the wrong flags.
            this.judgeImage = _judgeImage;
            this.disioration = _disioration;
            this.dewarpControlVisible = _dewarpControlVisible;
        }
    }    
}
