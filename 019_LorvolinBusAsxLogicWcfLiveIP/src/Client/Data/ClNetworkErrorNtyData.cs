/*
 * Carries one network error event through the one-way IClient.ClNetworkErrorNty call: the error
 * code, the time it occurred, camera and equipment IDs, a message ID, a time zone and flags. The
 * error kind travels beside the data as a NetworkErrorType, not inside it.
 */
using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ネットワーク異常情報通知のデフォルト通知クラス
    /// </summary>
    [DataContract]
    public class ClNetworkErrorNtyData
    {
        /// <summary>
        /// NORMAL and Normal are one value (0) under two names. A switch can use only one of them
        /// as a case label, and ToString on 0 may return either name.
        /// </summary>
        public enum NetworkErrorType
        {
            NORMAL = 0, // 通常のクラスを生成
            FULL = 1, // FullからFull以外になった場合に使用するメッセージPara8のクラスを生成
            // 004 (LiveMonitorIP) spells these members so
            Normal = NORMAL,
            /// <summary>
            /// Trouble is the only member with value 2.
            /// </summary>
            Trouble = 2,
        } ;

        /// <summary>
        /// Handlers receive the kind as a separate argument, because the data object stores no type
        /// field.
        /// </summary>
        public delegate void DelegateClNetworkErrorNtyEvent(ClNetworkErrorNtyData data, NetworkErrorType Type);

        //ネットワーク異常情報
        [DataMember]
        public int networkErrorInfo;

        // ネットワーク異常発生日時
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
    }
}
