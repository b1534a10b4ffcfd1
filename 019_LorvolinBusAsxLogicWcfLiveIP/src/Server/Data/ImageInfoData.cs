using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// エリアに表示する映像の情報 (AreaInfoData.imageInfo)
    /// </summary>
    [DataContract]
    public class ImageInfoData
    {
        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentID;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraID;
    }
}
