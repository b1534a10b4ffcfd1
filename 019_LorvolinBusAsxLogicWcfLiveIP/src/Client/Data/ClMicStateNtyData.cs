using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// マイク状態通知データクラス
    /// マイク状態通知データ格納クラス
    /// </summary>
    [DataContract]
    public class ClMicStateNtyData
    {
        /// <summary>
        /// マイクの状態
        /// </summary>
        public enum MicType
        {
            /// <summary>
            /// マイク無し
            /// </summary>
            NO = 0,

            /// <summary>
            /// マイク有り（状態表示）
            /// </summary>
            STATE = 1,

            /// <summary>
            /// マイク有り（グレー表示）
            /// </summary>
            GRAY = 2,

            /// <summary>
            /// マイク有り（ミュート）
            /// </summary>
            MUTE = 3,
            // 004 (LiveMonitorIP) spells these members so
            NONE = NO,
            ENABLED = STATE,
            LOCKOUT = GRAY,
            LOCKED = MUTE,
        } ;
    }
}
