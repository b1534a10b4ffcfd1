using System;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画面レイアウト（分割コード）ごとの表示エリア番号
    /// </summary>
    public class ScreenComponent : IDisposable
    {
        private readonly int _maxScreenNumber;

        public ScreenComponent(int maxScreenNumber)
        {
            _maxScreenNumber = maxScreenNumber;
        }

        public int[] GetAreaNo(int layoutCode)
        {
            int count = layoutCode > 100 ? layoutCode / 100 + 1 : layoutCode;
            count = Math.Max(1, Math.Min(count, _maxScreenNumber));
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
