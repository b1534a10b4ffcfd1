/*
 * Maps a layout code to the display area numbers 0 to n-1. The constructor argument and Dispose do
 * nothing.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画面レイアウト（分割コード）ごとの表示エリア番号
    /// </summary>
    public class ScreenComponent : IDisposable
    {
        /// <param name="maxScreenNumber">最大分割数（レイアウトのエリア番号は変えない）</param>
        public ScreenComponent(int maxScreenNumber)
        {
        }

        public int[] GetAreaNo(int layoutCode)
        {
            // 201→2、403→4、999→9：百の位以上がエリア数
            int count = Math.Max(1, layoutCode > 100 ? layoutCode / 100 : layoutCode);
            // Above 100, the count comes from layoutCode / 100. A code of 100 or less is the count
            // itself, so 4 gives 4 areas, and zero or negative gives one area.
            int[] areaNo = new int[count];
            for (int i = 0; i < count; i++)
            {
                areaNo[i] = i;
            }
            return areaNo;
        }

        public void Dispose()
        {
        }
    }
}
