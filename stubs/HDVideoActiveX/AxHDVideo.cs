// Stand-in for the vendor HD300 video ActiveX control (AxHDVIDEOLib.AxHDVideo) that the HD300 driver (014)
// wraps as HDVideo. It is not the vendor control: a plain UserControl that shows the frame it is given
// (BackgroundImage) and reports which recorded frame that is (record number, frame number within the second).
// Members: those the driver calls.
using System.Windows.Forms;

namespace AxHDVIDEOLib
{
    /// <summary>
    /// HD300 映像コントロールの代わり
    /// </summary>
    public class AxHDVideo : UserControl
    {
        public AxHDVideo()
        {
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>表示中の録画の番号</summary>
        public string RecordNo { get; set; }

        /// <summary>表示中のフレームの、秒内のフレーム番号</summary>
        public int FrameNo { get; set; }
    }
}
