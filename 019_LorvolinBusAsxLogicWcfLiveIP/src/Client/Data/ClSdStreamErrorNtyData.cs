/*
 * Holds the same fields as ClNetworkErrorNtyData, but for SD stream errors. The data goes through
 * the one-way IClient.ClSdStreamErrorNty call with an SdStreamErrType beside it, not stored inside
 * it.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    public class ClSdStreamErrorNtyData
    {
        //SDストリーム異常情報
        [DataMember]
        public int networkErrorInfo;

        // SDストリーム異常発生日時
        [DataMember]
        public DateTime occurTime;

        // カメラ機器ID
        [DataMember]
        public int equipmentID = -1;

        // カメラID
        [DataMember]
        public int cameraId = -1;

        // 設備MessageID
        [DataMember]
        public string messageID = string.Empty;

        // TimeZone
        [DataMember]
        public int timeZone = -1;

        // サマータイム
        [DataMember]
        public bool summertime;

        // アプリ実行状態
        [DataMember]
        public bool appExeState;

        /// <summary>
        /// There are three distinct values. NOT_LIVEIP_MON_TO_LIVEIP_MON is another name for 0, the
        /// same as NORMAL, so a switch can use only one of the two as a case label.
        /// </summary>
        public enum SdStreamErrType
        {
            NORMAL = 0, // 通常のクラスを生成
            FULL = 1, // FullからFull以外になった場合に使用するメッセージPara8のクラスを生成
            // 004 (LiveMonitorIP) spells these members so
            NOT_LIVEIP_MON_TO_LIVEIP_MON = NORMAL,
            /// <summary>
            /// LIVEIP_MON_TO_LIVEIP is the only member with value 2.
            /// </summary>
            LIVEIP_MON_TO_LIVEIP = 2,
        } ;

        public delegate void DelegateClSdStreamErrorNtyEvent(ClSdStreamErrorNtyData data, SdStreamErrType Type);
    }
}
