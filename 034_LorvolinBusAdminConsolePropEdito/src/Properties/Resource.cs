/*
 * Supplies the images and the icon used by the editor's screens as static properties. Each
 * property builds a new blank image on every read, so no two reads return the same object. Toolbar
 * images are 16 by 16, and every screen_ layout image is 32 by 24.
 */
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// 画面の画像リソース。元の絵はこのコードにないので、空白の絵を置く。
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// Each read draws a blank 16 by 16 bitmap, takes its icon handle with GetHicon, and wraps
        /// that handle with Icon.FromHandle.
        /// </summary>
        internal static Icon PE
        {
            get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        }

        /// <summary>
        /// The toolbar images for new, open and save use the same 16 by 16 size as the icon.
        /// </summary>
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

        /// <summary>
        /// All screen_ images share one 32 by 24 size, so swapping one layout image for another
        /// does not change the space it takes.
        /// </summary>
        internal static Bitmap screen_1
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_16
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_24
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_32
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_4
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_6
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_9
        {
            get { return new Bitmap(32, 24); }
        }

        /// <summary>
        /// The mixed-rate images follow the same pattern as the others: a new blank 32 by 24 bitmap
        /// on each read.
        /// </summary>
        internal static Bitmap screen_MixRate_3
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_MixRate_4
        {
            get { return new Bitmap(32, 24); }
        }

        /// <summary>
        /// The non-equal-division images are also built fresh on every access and are never cached.
        /// </summary>
        internal static Bitmap screen_NonEqualDiv_16
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_NonEqualDiv_3
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_NonEqualDiv_9
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_Side_1
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_Side_12
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_Side_16
        {
            get { return new Bitmap(32, 24); }
        }

        internal static Bitmap screen_Side_4
        {
            get { return new Bitmap(32, 24); }
        }

        /// <summary>
        /// This is the last of the side layouts and, like every property here, returns a newly
        /// built blank bitmap of the shared size.
        /// </summary>
        internal static Bitmap screen_Side_9
        {
            get { return new Bitmap(32, 24); }
        }
    }
}
