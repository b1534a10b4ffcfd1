using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 映像エリア1つ分の情報 (SvImageInfoNtyData.area の要素)
    /// </summary>
    [DataContract]
    public class ImageAreaInfoData
    {
        /// <summary>機器ID (負:空きエリア)</summary>
        [DataMember]
        public int equipmentID = -1;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraID;
        /// <summary>異常カメラ</summary>
        [DataMember]
        public bool IsError;
        /// <summary>幅</summary>
        [DataMember]
        public int width;
        /// <summary>高さ</summary>
        [DataMember]
        public int height;
        /// <summary>X位置</summary>
        [DataMember]
        public int locationX;
        /// <summary>Y位置</summary>
        [DataMember]
        public int locationY;
        /// <summary>映像取得先</summary>
        [DataMember]
        public int getTarget;
        /// <summary>タイプ</summary>
        [DataMember]
        public string type = "";
        /// <summary>アラームメッセージ</summary>
        [DataMember]
        public string alarmMessage = "";
    }
}
