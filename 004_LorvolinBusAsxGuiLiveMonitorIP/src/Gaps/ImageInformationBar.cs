using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画像エリアの情報バー（カメラ名・日時などの表示）
    /// </summary>
    public class ImageInformationBar : UserControl
    {
    }
}
