/*
 * Defines the screen kinds as one enum in which several spellings share a value. For example,
 * LIVE, Live and LiveMonitor are all 2, so comparisons treat them as the same screen. Values run
 * from 0 to 21. ToString on a shared value may give any of its names, so names are not a stable
 * key.
 */
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// アプリケーション共通定義（ライブモニタが参照する画面種別）
    /// </summary>
    public class AsLogicMain
    {
        /// <summary>
        /// アプリケーション（画面）種別。呼び出し側の綴りごとに値を持ち、同じ画面を指す綴りは同じ値。
        /// </summary>
        public enum AppType
        {
            Main = 0,
            MAIN = Main,
            Operation = 1,
            LiveMonitor = 2,
            LIVE = LiveMonitor,
            Live = LiveMonitor,
            LiveMonitor1 = 3,
            LIVE1 = LiveMonitor1,
            AppLive1 = LiveMonitor1,
            LiveMonitor2 = 4,
            LIVE2 = LiveMonitor2,
            AppLive2 = LiveMonitor2,
            LiveMonitor3 = 5,
            LIVE3 = LiveMonitor3,
            LiveMonitor4 = 6,
            FULL = 7,
            LiveIPMonitor = 8,
            IP = LiveIPMonitor,
            LiveIPMonitorTile = 9,
            SubMonitor = 10,
            TimelineMonitor = 11,
            QuadMonitor = 12,
            QUAD = QuadMonitor,
            MosaicMonitor = 13,
            Mosaic = MosaicMonitor,
            SINGLE = 14,
            Share = 15,
            NMP = 16,
            LMP = 17,
            PCPlayer = 18,
            ASM970Remote = 19,
            WVWSC970 = 20,
            WVWSC970Professional = 21,
        }
    }
}
