/*
 * Hands out UDP receive ports from a configurable range under one lock. The first port is random,
 * and later ports advance one at a time, wrapping at the end.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像・音声受信に使うUDPポートの払い出し。このプロセスの範囲（setPortDuration）の中で、
    /// 初回は無作為に、以降は直前に使われたポートの次を返す（範囲の終わりで先頭に戻る）。
    /// </summary>
    public static class RandomUdpPort
    {
        private static readonly object _syncRoot = new object();
        private static readonly Random _random = new Random();
        private static int _min = 49152;
        private static int _max = 65535;
        private static int _cur;

        /// <summary>このプロセスが使うポートの範囲</summary>
        public static void setPortDuration(int min, int max)
        {
            lock (_syncRoot)
            {
                // Arguments given in either order still give _min ≤ _max.
                _min = Math.Min(min, max);
                _max = Math.Max(min, max);
                // Resetting to 0 makes the next call pick a random start inside the new range.
                _cur = 0;
            }
        }

        /// <summary>実際に使われたポートを記録する（次の払い出しはその次から）</summary>
        public static void SetCurPort(int port)
        {
            lock (_syncRoot)
            {
                _cur = port;
            }
        }

        /// <summary>次のポート番号</summary>
        public static int NextPortNumber()
        {
            lock (_syncRoot)
            {
                // 0 means no port yet, giving a random value in [_min, _max]. Other values below
                // _min, or at or above _max, wrap to _min. Example with range 50000–50002: 50001
                // gives 50002, then 50002 wraps to 50000.
                _cur = (_cur < _min || _cur >= _max) ? (_cur == 0 ? _random.Next(_min, _max + 1) : _min) : _cur + 1;
                return _cur;
            }
        }
    }
}
