using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// 画面の画像リソース。元の絵はこのコードにないので、空白の絵を置く。
    /// </summary>
    internal static class Resource
    {
        internal static Icon PE
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        internal static Bitmap NewDocumentHS
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap openHS
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap saveHS
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
