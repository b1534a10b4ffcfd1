/*
 * Names the targets whose video goes to shared memory; None is 0, and Main through Full follow as
 * 1 to 6.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 映像の共有メモリ名（表示先）
    /// </summary>
    public enum SharedMemoryName
    {
        None = 0,
        Main,
        Live,
        Live1,
        Live2,
        Live3,
        Full,
    }
}
