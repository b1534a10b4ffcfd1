/*
 * Holds one device's connection state. A new instance reads STATE_UNKNOWN (0) until a status is
 * assigned; online and offline follow as 1 and 2.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 画面に表示している機器の設定：通信状態（PingControl が結果を書き込む）。
    /// </summary>
    public class SADeviceProperty
    {
        public enum DeviceStates
        {
            STATE_UNKNOWN = 0,
            STATE_ONLINE,
            STATE_OFFLINE,
        }

        public DeviceStates DeviceStatus { get; set; } = DeviceStates.STATE_UNKNOWN;
    }
}
