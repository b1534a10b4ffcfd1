/*
 * Shared numeric constants and small enums for the live monitor.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブモニタの共通定数
    /// </summary>
    public static class Constants
    {
        /// <summary>引数なし（"-1" 指定）</summary>
        public const int PARAMETER_NULL_INT = -1;
        /// <summary>視認性向上：OFF</summary>
        public const int EnhancementOff = 0;

        /// <summary>エリア番号</summary>
        public enum AreaNo
        {
            /// <summary>親（選択エリア全体）</summary>
            PARENT = 0,
        }

        /// <summary>映像上の文字表示番号</summary>
        public enum TextID
        {
            VisibilityEnhancement = 6,
        }

        /// <summary>四画面の位置</summary>
        public static class LiveScreenNo
        {
            /// <summary>
            /// The quad-screen positions run 0 to 3 in reading order: top row left to right, then
            /// bottom row.
            /// </summary>
            public const int LeftUp = 0;
            public const int RightUp = 1;
            public const int LeftDown = 2;
            public const int RightDown = 3;
        }

        /// <summary>レイアウト種別</summary>
        public enum LayoutType
        {
            IPPAN = 0,
            SINGULAR = 1,
            QUAD = 2,
        }

        /// <summary>抽出音声：可</summary>
        public enum ExtractionAudioOK
        {
            /// <summary>
            /// Audio extraction allowed and not allowed are two separate enums, with values 0 and
            /// 1, so comparing them requires casting to int.
            /// </summary>
            OK = 0,
        }

        /// <summary>抽出音声：不可</summary>
        public enum ExtractionAudioNG
        {
            NotApplicable = 1,
        }
    }
}
