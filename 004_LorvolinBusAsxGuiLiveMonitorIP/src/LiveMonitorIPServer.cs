/*
 * Defines the launch-argument numbers: the first argument picks the monitor (0 to 3, 10 or 11),
 * and the second picks the process, where 0 is the only named value.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メインアプリケーションのライブ監視（IP）プロセス管理の定義：起動引数の番号
    /// </summary>
    public class LiveMonitorIPServer
    {
        /// <summary>モニタ番号（起動引数の一つ目）</summary>
        public enum LiveMonitorIPKindIndex
        {
            IDX_LIVE = 0,
            IDX_LIVE1 = 1,
            IDX_LIVE2 = 2,
            IDX_LIVE3 = 3,
            /// <summary>操作監視（一画面）</summary>
            IDX_SINGLE = 10,
            /// <summary>全画面（四画面）</summary>
            IDX_QUAD = 11,
        }

        /// <summary>プロセス番号（起動引数の二つ目）</summary>
        public enum AplIndex
        {
            IDX_LIVE = 0,
        }
    }
}
