using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// 音声状態通知データクラス
    /// 音声状態データ格納クラス
    /// </summary>
    [DataContract]
    public class ClSoundStateNtyData
    {
        /// <summary>
        /// 音声の状態
        /// </summary>
        public enum SoundType
        {
            /// <summary>
            /// 音声無し
            /// </summary>
            NO = 0,


            /// <summary>
            ///     音声有効（グレー動作中）
            ///     </summary>
            GRAY = 1,

            /// <summary>
            /// 音声有効（アクション中）
            /// </summary>
            STATE = 2,

            /// <summary>
            /// 音声有効
            /// </summary>
            MUTE = 3,
            // 004 (LiveMonitorIP) spells these members so
            NONE = NO,
            ENABLED = STATE,
            LOCKED = GRAY,
            DISABLED = MUTE,
        } ;
    }
}
