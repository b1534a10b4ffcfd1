/*
 * Holds per-camera image settings as plain serializable records, each tied to a camera ID: a
 * cropping type with the camera's source resolution, one cropping frame with its position and
 * size, and one AUX number with its name. CroppingType is an int in the resolution record but a
 * short in the frame record, so assigning one to the other needs an explicit cast.
 */
using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// カメラの切り出し種別
    /// </summary>
    [Serializable]
    public class CroppingResolutionModel
    {
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }
        /// <summary>切り出し種別</summary>
        public int CroppingType { get; set; }
        /// <summary>カメラ元画像の解像度（幅、高さ）</summary>
        public int ResolutionWidth { get; set; }
        /// <summary>
        /// Height of the source image, read together with ResolutionWidth above.
        /// </summary>
        public int ResolutionHeight { get; set; }
    }

    /// <summary>
    /// 切り出し設定（カメラの切り出し枠１件）
    /// </summary>
    [Serializable]
    public class CroppingInfoModel
    {
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }
        /// <summary>切り出し種別</summary>
        public short CroppingType { get; set; }
        /// <summary>切り出し番号</summary>
        public int CroppingNo { get; set; }
        /// <summary>切り出し位置と大きさ</summary>
        public int PosX { get; set; }
        /// <summary>
        /// PosX and PosY place the frame, and Width and Height size it, all in whole units.
        /// </summary>
        public int PosY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>
    /// カメラのAUX設定１件
    /// </summary>
    [Serializable]
    public class AuxInfoModel
    {
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }
        /// <summary>AUX番号</summary>
        public int AuxNo { get; set; }
        /// <summary>AUX名称</summary>
        public string AuxName { get; set; }
    }
}
