/*
 * Maps a camera-name position choice to a fixed x/y pair, returned through out parameters, and
 * logs a debug entry on each call. Left, center and right give x of 6, 320 or 634. Top and bottom
 * give y of 0 or 480.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {

        #region カメラ名称の表示位置変更
        private void ChageCameraTextPositionType(CameraTextPositionType cameraPosition, out int x, out int y)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChageCameraTextPositionType()");

            // C# requires out parameters to be assigned on every path, so any value not matched
            // below returns (0, 0).
            x = 0;
            y = 0;

            switch (cameraPosition)
            {
                case CameraTextPositionType.TopLeft:
                    x = 6;
                    y = 0;

                    break;

                case CameraTextPositionType.TopCenter:
                    x = 320;
                    y = 0;

                    break;

                case CameraTextPositionType.TopRight:
                    x = 634;
                    y = 0;

                    break;

                case CameraTextPositionType.BottomLeft:
                    x = 6;
                    y = 480;

                    break;
                // Bottom cases reuse the top cases' x values and only change y from 0 to 480.
                case CameraTextPositionType.BottomCenter:
                    x = 320;
                    y = 480;

                    break;

                case CameraTextPositionType.BottomRight:
                    x = 634;
                    y = 480;

                    break;

                default:
                    break;

            }
        }
        #endregion
    }
}
