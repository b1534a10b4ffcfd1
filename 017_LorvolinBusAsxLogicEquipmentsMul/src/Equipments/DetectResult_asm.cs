/*
 * Holds one face detection result: confidence, pose, image bytes and a bounding box, all set once
 * by the constructor.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 顔検出結果（メインアプリケーションへ渡す）：信頼度、顔向き、顔画像、顔の位置
    /// </summary>
    [Serializable]
    public class DetectResult_asm
    {
        public DetectResult_asm(float conf, int pose, byte[] image, int x, int y, int width, int height)
        {
            Conf = conf;
            Pose = pose;
            // The caller's array is stored without a copy, so later changes to that array show
            // through BytesImage despite the private setter.
            BytesImage = image;
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float Conf { get; private set; }
        public int Pose { get; private set; }
        public byte[] BytesImage { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>検出スコア（信頼度）</summary>
        public float GetDetectScore()
        {
            // This returns the same value as the Conf property.
            return Conf;
        }
    }
}
