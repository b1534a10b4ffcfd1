/*
 * Adds to ImageAreaUC the enums and constant holders for playback state and speed, monitor type,
 * drawing mode, stored settings, image retrieval and result codes.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ImageAreaUC: 再生状態・速度の段階、映像コントロール一覧の位置
    /// </summary>
    public partial class ImageAreaUC
    {
        /// <summary>再生状態（値の小さいほど停止寄り）</summary>
        public enum MOP_STATUS
        {
            STOP = 0,
            PLAY = 1,
        }

        /// <summary>再生速度（値の小さいほど等速寄り）</summary>
        public enum MOP_SPEED
        {
            REALTIME = 0,
            FAST = 1,
        }

        /// <summary>エリアの映像コントロール一覧の位置</summary>
        private static class Position
        {
            /// <summary>先頭（上）</summary>
            public const int Up = 0;
        }
        /// <summary>ライブ監視の画面種別（プロセス番号・モニタ番号）</summary>
        public enum LiveMonitorType
        {
            /// <summary>
            /// The values are not contiguous: LiveMonitorA is 0 while the two all-monitor types are
            /// 10 and 11, so code must not treat them as a dense range.
            /// </summary>
            LiveMonitorA = 0,
            AllMonitor = 10,
            AllMonitorFullScreen = 11,
        }

        /// <summary>描画モード</summary>
        public enum DrawMode
        {
            Normal = 0,
            Sub1 = 1,
        }

        /// <summary>AVMD枠の表示カテゴリ</summary>
        public static class AvmdFrameConfigIdCategoryType
        {
            public const int BlackText = 0;
        }

        /// <summary>スムーズ早送りモード（設定値）</summary>
        public static class SmoothFastPlayModeRegType
        {
            /// <summary>
            /// These setting values are int constants in static classes rather than enums, so they
            /// compare directly with stored integers without a cast.
            /// </summary>
            public const int Smooth1 = 0;
        }

        /// <summary>スムーズ早送りの間引き（設定値）</summary>
        public static class SmoothFastPlaySkipModeRegType
        {
            public const int ImageAll = 0;
        }

        /// <summary>音量（設定値）</summary>
        public static class VolumeReg
        {
            public const int Normal = 50;
        }
        /// <summary>映像の取得先</summary>
        public enum GetTargetType
        {
            SINGULAR = 0,
            MULTI = 1,
        }

        /// <summary>受信する映像の大きさ</summary>
        public enum ReceiveImageType
        {
            DEFAULT = 0,
            MAXIMUM = 1,
        }

        /// <summary>エリアの位置</summary>
        public enum PositionType
        {
            DEFAULT_PARENT = 0,
        }

        /// <summary>機器情報取得の結果</summary>
        private enum Result
        {
            /// <summary>
            /// Private to the control, so the results of its equipment-info retrieval stay
            /// internal. SUCCESS is 0.
            /// </summary>
            SUCCESS = 0,
        }
    }
}
