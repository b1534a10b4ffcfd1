/*
 * Adds lineup constants under the names the live monitor uses, and a two-state enum for showing
 * the status bar.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ConstantManager: ラインアップの別名と状態バー表示の値（ライブモニタが使う綴り）
    /// </summary>
    public partial class ConstantManager
    {
        /// <summary>ラインアップ（LineupValue の別名）</summary>
        public static class LineupKind
        {
            public const LineupValue ASM300 = LineupValue.ASM300;
            /// <summary>
            /// ASM290 resolves to the ASM30 value, so both names compare equal.
            /// </summary>
            public const LineupValue ASM290 = LineupValue.ASM30;
        }

        /// <summary>ラインアップ（名称で呼ぶ別名）。ScreeningPlus は LineupValue に値のない製品。</summary>
        public static class LineupName
        {
            public const LineupValue ASM300 = LineupValue.ASM300;
            /// <summary>
            /// A cast lets a number with no named LineupValue member be held, and comparisons work
            /// on the numeric value 310.
            /// </summary>
            public const LineupValue ScreeningPlus = (LineupValue)310;
        }

        /// <summary>状態バーの表示</summary>
        public enum StatusBarStatusEnum
        {
            /// <summary>
            /// The explicit numbers 0 and 1 let a stored integer be cast straight to this enum.
            /// </summary>
            NOT_DISPLAY = 0,
            DISPLAY = 1,
        }
    }
}
