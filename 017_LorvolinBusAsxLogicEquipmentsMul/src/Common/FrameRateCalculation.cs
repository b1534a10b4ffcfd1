/*
 * Computes per-tile live frame rates, in hundredths of a frame per second, and picks the
 * MPEG4/H.264 decode mode from the screen count.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// ライブのフレームレートとデコードモードの計算
    /// </summary>
    public static class FrameRateCalculation
    {
        /// <summary>
        /// 1枠のライブレート（1/100 fps 単位）：カメラのフレームレートを、全体のフレームレートを画面数で分けた値で抑える
        /// </summary>
        public static int GetCameraLiveRateForMultisensor(int screenNumber, int allFrameRate, int resolution, float frameRate)
        {
            float rate = frameRate;
            if (allFrameRate > 0)
            {
                // Max(1, …) treats zero or negative screen counts as 1. Example: allFrameRate 30
                // over 4 screens gives 7.5; a 15 fps camera is capped to 7.5, returning 750.
                rate = Math.Min(rate, (float)allFrameRate / Math.Max(1, screenNumber));
            }
            return (int)Math.Round(rate * 100f);
        }

        /// <summary>
        /// MPEG4/H.264 のデコードモード（0: 全フレーム、2: 間引き）：4画面を超える分割か 8M15fps の1画面超で間引く
        /// </summary>
        public static int GetMpeg4DecModeForMultisensorCamera(int screenNumber, int resolution, FW.Equipments.AreaLayoutType layoutType, FW.Equipments.AreaQuoridorType quoridorType, bool is8m15)
        {
            // Examples: 9 screens gives 2; 2 screens with is8m15 gives 2; 1 screen with is8m15
            // gives 0.
            return screenNumber > 4 || (is8m15 && screenNumber > 1) ? 2 : 0;
        }
    }
}
