namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ImageAreaUC: レイアウト計算（CalculateAreaSizeAndPosition）の定数
    /// </summary>
    public partial class ImageAreaUC
    {
        /// <summary>二分割（中央寄せの余白を二等分、二列目の位置）</summary>
        private const int PART_2 = 2;
        /// <summary>外側の余白幅</summary>
        private const int MARGIN_WIDTH = 2;
        /// <summary>エリア間の枠幅</summary>
        private const int FRAME_WIDTH = 2;
        /// <summary>二番目の画面（areaNo[1]）</summary>
        private const int SCREEN_NO_ONE = 1;
        /// <summary>先頭のインデックス</summary>
        private const int INDEX_ZERO = 0;
    }
}
