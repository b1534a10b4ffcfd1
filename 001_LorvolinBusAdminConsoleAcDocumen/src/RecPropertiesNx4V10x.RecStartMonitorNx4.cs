/*
 * Supplies the fixed start-monitor value 1 as a constant, which the compiler copies into each
 * caller.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesNx4V10x
    {
        /// <summary>NX400 の起動画面（始動監視 669）の固定値：カメラ 1</summary>
        public static class RecStartMonitorNx4
        {
            public const int Setting = 1;
        }
    }
}
