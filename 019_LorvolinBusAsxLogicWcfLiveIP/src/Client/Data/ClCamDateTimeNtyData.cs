using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// カメラ日時状態通知データクラス
    /// カメラ日時状態通知データ格納クラス
    /// </summary>
    [DataContract]
    public class ClCamDateTimeNtyData
    {
        // 選択エリア日時
        [DataMember]
        public DateTime selectAreaTime;

        // サマータイム
        [DataMember]
        public bool summertime;

        // TimeZone
        [DataMember]
        public int timeZone = -1;
    }
}
