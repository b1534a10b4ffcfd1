/*
 * Carries a click on the video image: MouseEventArgs keeps button, clicks, position and delta, and
 * two extra pairs place the click on the shown image and on the source image.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 画像クリック（クリックPTZ）のイベントハンドラ
    /// </summary>
    public delegate void ImageClickEventHandler(object sender, ImageClickEventArgs e);

    /// <summary>
    /// 画像クリック（クリックPTZ）のイベント引数：マウスの位置と、表示画像上・元画像上の座標
    /// </summary>
    public class ImageClickEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Both pairs are stored as given and nothing is scaled here, so whoever raises the event
        /// must compute both.
        /// </summary>
        public ImageClickEventArgs(MouseButtons button, int clicks, int x, int y, int viewX, int viewY, int orgX, int orgY, int delta)
            : base(button, clicks, x, y, delta)
        {
            this.viewX = viewX;
            this.viewY = viewY;
            this.orgX = orgX;
            this.orgY = orgY;
        }

        /// <summary>表示画像上のX座標</summary>
        public int viewX { get; }
        /// <summary>表示画像上のY座標</summary>
        public int viewY { get; }
        /// <summary>元画像上のX座標</summary>
        public int orgX { get; }
        /// <summary>元画像上のY座標</summary>
        public int orgY { get; }
    }
}
