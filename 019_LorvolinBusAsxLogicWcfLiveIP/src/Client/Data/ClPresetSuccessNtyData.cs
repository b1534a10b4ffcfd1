/*
 * Reports the result of a preset as one flag, sent through the one-way IClient.ClPresetSuccessNty
 * call and passed to handlers by the nested delegate.
 */
using System.Runtime.Serialization;

//------------------------------------------------------------
// プリセット成功通知のデータ定義
//------------------------------------------------------------
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// プリセット成功通知クラス
    /// </summary>
    [DataContract]
    public class ClPresetSuccessNtyData
    {
        /// <summary>
        /// プリセット成功通知イベント
        /// </summary>
        /// <param name="res"></param>
        public delegate void DelegateClPresetSuccessNtyEvent(ClPresetSuccessNtyData res);

        /// <summary>
        /// A bool starts as false, so an object sent without setting this field reads as not
        /// successful.
        /// </summary>
        [DataMember]
        public bool presetSuccess;
    }
}
