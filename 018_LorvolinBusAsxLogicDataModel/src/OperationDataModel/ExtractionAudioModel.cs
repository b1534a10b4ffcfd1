using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 抽出音声決定機能の抽出音声情報（カメラ１台分）
    /// </summary>
    [Serializable]
    public class ExtractionAudioModel
    {
        /// <summary>カメラID</summary>
        public int CameraId { get; set; }
        /// <summary>音声を抽出するカメラID</summary>
        public int AudioCameraId { get; set; }
        /// <summary>抽出の優先順位</summary>
        public int Priority { get; set; }
    }
}
