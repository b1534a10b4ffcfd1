using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// カメラ状態の応答データクラス
    /// カメラ状態の応答データ格納クラス
    /// </summary>
    [DataContract]
    public class ClPlayStatusResData
    {
        // 再生日時情報
        [DataMember]
        public DateTime playTime;

        // カメラ機器ID
        [DataMember]
        public int equipmentID = -1;

        // 動作モード
        [DataMember]
        public int mode = -1;

        // 再生速度
        [DataMember]
        public int speed = -1;

        // TimeZone
        [DataMember]
        public int timeZone = -1;

        // サマータイム
        [DataMember]
        public int summertime = -1;

        // selectFrame
        [DataMember]
        public bool selectFrame;
    }
}
