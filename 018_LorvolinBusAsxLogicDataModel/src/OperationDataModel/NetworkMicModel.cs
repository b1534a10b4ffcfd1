using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// ネットワークマイクとその連動カメラ
    /// </summary>
    [Serializable]
    public class NetworkMicModel
    {
        /// <summary>ネットワークマイクID（機器ID）</summary>
        public int NetworkMicId { get; set; }
        /// <summary>カメラID</summary>
        public int CameraId { get; set; }
        /// <summary>連動カメラID</summary>
        public int LinkageCameraId { get; set; }
        /// <summary>映像音声タイミング補正</summary>
        public bool AVTimingRevision { get; set; }
    }
}
