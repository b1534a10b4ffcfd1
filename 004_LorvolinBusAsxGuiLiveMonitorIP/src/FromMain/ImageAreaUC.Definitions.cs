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
    }
}
