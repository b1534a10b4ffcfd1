/*
 * Stores a fisheye camera's crop positions for the one-view and four-view PTZ layouts, along with
 * its panorama settings. The position arrays start with one and four fresh entries. Clone copies
 * each entry through Copy, so the clone's arrays and positions are separate from the original's.
 */
using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 魚眼カメラの切り出し位置（1画PTZ・4画PTZ）とパノラマ設定
    /// </summary>
    [Serializable]
    public class FishEyeCropInfoModel : ICloneable
    {
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }
        /// <summary>1画PTZの切り出し位置</summary>
        public FishEyeCropPtzPos[] Crop1PtzPos { get; set; } = FishEyeCropPtzPos.NewArray(1);
        /// <summary>4画PTZの切り出し位置</summary>
        public FishEyeCropPtzPos[] Crop4PtzPos { get; set; } = FishEyeCropPtzPos.NewArray(4);
        /// <summary>パノラマ開始角度</summary>
        public int PanoramaStartAngle { get; set; }
        /// <summary>ダブルパノラマ開始角度</summary>
        public double WPanoramaStartAngle { get; set; }
        /// <summary>ダブルパノラマ上下反転</summary>
        public int WPanoramaUpsideDown { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies the scalar settings but leaves both arrays shared, which is
            // why the two replacements follow.
            FishEyeCropInfoModel copy = (FishEyeCropInfoModel)MemberwiseClone();
            // Array.ConvertAll throws if the array is null, and a null element makes p.Copy()
            // throw.
            copy.Crop1PtzPos = Array.ConvertAll(Crop1PtzPos, p => p.Copy());
            copy.Crop4PtzPos = Array.ConvertAll(Crop4PtzPos, p => p.Copy());
            return copy;
        }
    }

    /// <summary>
    /// 切り出し位置（パン・チルト・ズーム）
    /// </summary>
    [Serializable]
    public class FishEyeCropPtzPos
    {
        public double PosX { get; set; }
        public double PosY { get; set; }
        public double PosZ { get; set; }

        internal FishEyeCropPtzPos Copy()
        {
            // A shallow copy is enough because all three coordinates are doubles.
            return (FishEyeCropPtzPos)MemberwiseClone();
        }

        internal static FishEyeCropPtzPos[] NewArray(int count)
        {
            FishEyeCropPtzPos[] positions = new FishEyeCropPtzPos[count];
            // Every slot gets its own instance, so no two array entries share an object and none
            // starts as null.
            for (int i = 0; i < count; i++) positions[i] = new FishEyeCropPtzPos();
            return positions;
        }
    }
}
