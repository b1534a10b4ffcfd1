/*
 * Carries the camera and equipment IDs for a display-mode switch during real-time playback. It
 * derives from BaseData and is sent through the one-way IClient.ClVideoDisplaySwitchingNty call.
 */
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    ///   カメラ映像の画面表示切り替え通知（リアルタイム再生動作中表示モード切り替え処理）クラス
    /// </summary>
    [DataContract]
    public class ClVideoDisplaySwitchingNtyData : BaseData
    {
        /// <summary>
        /// リアルタイム再生動作中表示モード切り替え通知イベント
        /// </summary>
        /// <param name="data"></param>
        public delegate void DelegateClVideoDisplaySwitchingNtyEvent(ClVideoDisplaySwitchingNtyData data);

        /// <summary>
        /// Both IDs start at -1, and that value is still sent if the sender leaves them unset.
        /// </summary>
        [DataMember]
        public int CameraID = -1;

        [DataMember]
        public int EquipmentID = -1;
    }
}
