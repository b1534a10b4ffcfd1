/*
 * Computes decode sizes for one pane of a split screen by dividing a 1920x1080 frame by the number
 * of columns. The column count is the rounded-up square root of the screen count. Dot-by-dot
 * always uses the full size. The decoder-type methods return fixed values.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像コントロールのデコードサイズとデコーダー種別の計算（画面分割数から1枠の大きさを求める）
    /// </summary>
    public static class DecodeSizeCalculation
    {
        /// <summary>画像形式</summary>
        public enum ImageFormat { MPEG, H264, H265 }

        /// <summary>ドットバイドット表示</summary>
        public enum DotByDot { Off, DotByDot }

        /// <summary>全画面のデコードサイズ</summary>
        private const int FULL_WIDTH = 1920;
        private const int FULL_HEIGHT = 1080;

        /// <summary>デコード幅（ドットバイドットは全画面の幅）</summary>
        public static int GetDecWidth(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType, ImageFormat format)
        {
            // For 4 screens, 1920/2 gives 960. Any count from 5 to 9 uses 3 columns and gives 640.
            return dotByDot == DotByDot.DotByDot ? FULL_WIDTH : FULL_WIDTH / Columns(screenNumber);
        }

        /// <summary>デコード高さ（ドットバイドットは全画面の高さ）</summary>
        public static int GetDecHeight(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType, ImageFormat format)
        {
            // The height uses the same column count, so 4 screens give 540 and 9 screens give 360.
            return dotByDot == DotByDot.DotByDot ? FULL_HEIGHT : FULL_HEIGHT / Columns(screenNumber);
        }

        /// <summary>H.264 デコーダー種別（0: ソフトウェア）</summary>
        public static int GetH264DecoderType(string catalogName, int screenNumber, AreaLayoutType layoutType, string option)
        {
            return 0;
        }

        /// <summary>H.265 デコーダー種別（0: ソフトウェア）</summary>
        public static int GetH265DecoderType(string catalogName, string option)
        {
            return 0;
        }

        /// <summary>分割の列数（1, 4, 9, 16… 画面で 1, 2, 3, 4…）</summary>
        private static int Columns(int screenNumber)
        {
            // Counts of zero or less are treated as 1, giving the full size. 10 screens give
            // ceil(3.16), which is 4 columns.
            return Math.Max(1, (int)Math.Ceiling(Math.Sqrt(Math.Max(1, screenNumber))));
        }
    }
}
