/*
 * Defines two enums nested in the partial class RecProperties: one lists full-screen split layouts
 * and one lists the NTSC and PAL video standards. No member has an explicit value, so each enum
 * counts up from 0 in declaration order.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        // 「アナログフルスクリーン」
        // 1.3.2.3 アナログフルスクリーン切替比較表,p37(HTML:204)
        public enum MoniFullScreenNx4
        {
            /// <summary>
            /// Numbering starts here at 0 and rises by one per member, so inserting, removing or
            /// reordering any member shifts the numeric value of every member after it.
            /// </summary>
            SETUP_FULLSCREEN_1,                 // 1分割
            SETUP_FULLSCREEN_4,                 // 4分割等分
            SETUP_FULLSCREEN_6,                 // 6分割等分
            SETUP_FULLSCREEN_9,                 // 9分割
            SETUP_FULLSCREEN_16,                // 16分割
            SETUP_FULLSCREEN_24,                // 24分割
            SETUP_FULLSCREEN_32,                // 32分割
            SETUP_FULLSCREEN_64,                // 64分割
            SETUP_FULLSCREEN_1_SIDE,             // 1分割サイドバー付き
            SETUP_FULLSCREEN_4_SIDE,             // 4分割サイドバー付き
            SETUP_FULLSCREEN_9_SIDE,             // 9分割サイドバー付き
            SETUP_FULLSCREEN_12_SIDE,            // 12分割サイドバー付き
            SETUP_FULLSCREEN_16_SIDE,            // 16分割サイドバー付き
            SETUP_FULLSCREEN_3_UNEQ,             // 3分割１大ブロック
            SETUP_FULLSCREEN_9_UNEQ,             // 9分割1大ブロック
            SETUP_FULLSCREEN_16_UNEQ,            // 16分割１大ブロック
            SETUP_FULLSCREEN_3_SQUQ,             // 3分割歪
            SETUP_FULLSCREEN_4_SQUQ,             // 4分割歪
            SETUP_FULLSCREEN_2_CRDR,             // 2分割CRx3
            SETUP_FULLSCREEN_3_CRDR,             // 3分割CRx3
            SETUP_FULLSCREEN_4_CRDR,             // 4分割CRx3
            SETUP_FULLSCREEN_5_CRDR,             // 5分割CRx3
            SETUP_FULLSCREEN_6_CRDR,             // 6分割CRx3
            SETUP_FULLSCREEN_7_CRDR,             // 7分割CRx3
            SETUP_FULLSCREEN_4_T,                // 4分割T
            SETUP_FULLSCREEN_4_TW,               // 4分割TW
            /// <summary>
            /// The entries RESERVE1 through RESERVE14 hold the values 26 through 39; keeping them
            /// in place keeps SETUP_FULLSCREEN_MAX at the same value.
            /// </summary>
            SETUP_FULLSCREEN_RESERVE1,           // 予備
            SETUP_FULLSCREEN_RESERVE2,           // 予備
            SETUP_FULLSCREEN_RESERVE3,           // 予備
            SETUP_FULLSCREEN_RESERVE4,           // 予備
            SETUP_FULLSCREEN_RESERVE5,           // 予備
            SETUP_FULLSCREEN_RESERVE6,           // 予備
            SETUP_FULLSCREEN_RESERVE7,           // 予備
            SETUP_FULLSCREEN_RESERVE8,           // 予備
            SETUP_FULLSCREEN_RESERVE9,           // 予備
            SETUP_FULLSCREEN_RESERVE10,          // 予備
            SETUP_FULLSCREEN_RESERVE11,          // 予備
            SETUP_FULLSCREEN_RESERVE12,          // 予備
            SETUP_FULLSCREEN_RESERVE13,          // 予備
            SETUP_FULLSCREEN_RESERVE14,          // 予備
            /// <summary>
            /// Its value is 40, which equals the number of members declared before it, so it can
            /// serve as an exclusive upper bound when checking a numeric layout value.
            /// </summary>
            SETUP_FULLSCREEN_MAX
        };

        // 「映像方式」
        // 1.3.2.1 映像方式比較表,p35(HTML:171)
        public enum NtscPalNx4
        {
            /// <summary>
            /// NTSC is 0 and PAL is 1.
            /// </summary>
            SETUP_MODE_NTSC,	    // NTSC
            SETUP_MODE_PAL		    // PAL
        }

    }
}
