/*
 * Supplies print and still-save images for this camera type: the plain and decode requests both
 * return the picture the WebMediaActiveX control is showing, while the fish-eye and
 * visibility-enhancement requests return a new, default VideoImage.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// 印刷・静止画保存用の画像：映像コントロールに表示中の画像を取得する
    /// </summary>
    public class PrintComponent : IPrint, FW.Common.ICommand
    {
        /// <summary>表示中の画像を取得する</summary>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState)
        {
            // activeX.AxHost must be a WebMediaActiveX, or the cast throws InvalidCastException;
            // playState is not read.
            return ((WebMediaActiveX)activeX.AxHost).GetImage(true);
        }

        /// <summary>デコード画像：表示中の画像と同じ</summary>
        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState)
        {
            return GetImageData(activeX, playState);
        }

        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState)
        {
            return new VideoImage();
        }

        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState)
        {
            return new VideoImage();
        }
    }
}
