/*
 * Builds combo entries as (value, word ID) pairs for recording settings and reads the model
 * catalogue's resolution columns. Each word ID is a fixed base plus the value, so a new value
 * needs a label at that offset. Every resolution lookup, search and list goes through
 * ParseResolutions, which yields nothing for null, empty or "-" and drops tokens that are not
 * integers. Rates are held as ips times ten: 15 ips is 150.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// 録画設定（解像度・レート・画質・音声）の値と文言 ID。
    /// t_models の解像度列は解像度番号を "," で区切った文字列（非対応は "-"）。
    /// </summary>
    public static class RecordingSettingDataClass
    {
        /// <summary>解像度列の「非対応」</summary>
        public const string UNSUPPORT_RESOLUTION = "-";

        /// <summary>全解像度</summary>
        public const string FULL_RESOLUTION = "1,2,3,4,5";

        /// <summary>レート（値は ips×10、65534 は個別設定のフル値）と文言 ID の基点</summary>
        private static readonly int[] Rates = { 5, 10, 12, 15, 25, 30, 50, 60 };
        /// <summary>
        /// The bases are spaced 1000 apart, so the values added to them stay within that gap only
        /// while they are below 1000.
        /// </summary>
        private const int WORD_RATE_BASE = 6100000;
        private const int WORD_RESOLUTION_BASE = 6101000;
        private const int WORD_QUALITY_BASE = 6102000;
        private const int WORD_AUDIO_BASE = 6103000;
        private const int WORD_MICRO_AUDIO_BASE = 6104000;

        public static List<KeyValuePair<int, int>> GetAllLineRate()
        {
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            foreach (int rate in Rates)
            {
                // Each base rate is multiplied by ten, and the word ID uses the multiplied value:
                // 30 becomes (300, 6100300).
                list.Add(new KeyValuePair<int, int>(rate * 10, GetWordID_Rate(rate * 10)));
            }
            return list;
        }

        public static List<KeyValuePair<int, int>> GetFullRate()
        {
            List<KeyValuePair<int, int>> list = GetAllLineRate();
            // Appends 65535 after the eight line rates as an extra choice, giving nine entries in
            // total.
            list.Add(new KeyValuePair<int, int>(65535, GetWordID_Rate(65535)));
            return list;
        }

        public static int GetWordID_Rate(int rate)
        {
            return WORD_RATE_BASE + rate;
        }

        public static int GetWordID_Resolution(int resolution)
        {
            return WORD_RESOLUTION_BASE + resolution;
        }

        public static int GetWordID_Quality(int quality)
        {
            return WORD_QUALITY_BASE + quality;
        }

        public static int GetWordID_Audio(int audio)
        {
            return WORD_AUDIO_BASE + audio;
        }

        public static int GetWordID_MicroAudio(int channel)
        {
            return WORD_MICRO_AUDIO_BASE + channel;
        }

        /// <summary>解像度列の解像度番号</summary>
        private static List<int> ParseResolutions(string column)
        {
            List<int> list = new List<int>();
            // Returns an empty list for null, empty or "-", so the callers never split those.
            if (string.IsNullOrEmpty(column) || column == UNSUPPORT_RESOLUTION)
            {
                return list;
            }
            foreach (string part in column.Split(','))
            {
                int value;
                // Tokens that fail to parse are skipped silently: "1, x, 3" gives [1, 3].
                if (int.TryParse(part.Trim(), out value))
                {
                    list.Add(value);
                }
            }
            return list;
        }

        /// <summary>解像度列に resolution があるか</summary>
        public static bool IsExistResolution_RateColumn(string column, int resolution)
        {
            return ParseResolutions(column).Contains(resolution);
        }

        /// <summary>対応解像度の中に resolution があれば、その位置を index に返す</summary>
        public static bool IsSupportedResolution(int resolution, string supportResolution, ref int index)
        {
            // The index is the position within the parsed list, not the resolution value.
            // Searching "2,4,5" for 4 gives index 1; a miss sets -1 and returns false.
            index = ParseResolutions(supportResolution).IndexOf(resolution);
            return index >= 0;
        }

        /// <summary>レート列を高い順に探し、最初に対応するレートの列を返す</summary>
        public static void SearchResolution_RateColumn(CameraData camData, ref int rate, ref int resolution, ref string supportResolution)
        {
            // Columns are tried from 60 down to 5 ips, and the first with any parsed resolution
            // wins. With 60 empty, 50 "-" and 30 "2,3", the result is rate 300, resolution 2 and
            // support "2,3". If no column has a resolution, all three refs keep the caller's
            // values.
            string[] columns = { camData.Resolution_60, camData.Resolution_50, camData.Resolution_30, camData.Resolution_25,
                                 camData.Resolution_15, camData.Resolution_12, camData.Resolution_10, camData.Resolution_5 };
            int[] rates = { 60, 50, 30, 25, 15, 12, 10, 5 };
            for (int i = 0; i < columns.Length; i++)
            {
                List<int> resolutions = ParseResolutions(columns[i]);
                if (resolutions.Count > 0)
                {
                    rate = rates[i] * 10;
                    resolution = resolutions[0];
                    supportResolution = columns[i];
                    return;
                }
            }
        }

        /// <summary>対応解像度の（解像度番号, 文言 ID）</summary>
        public static List<KeyValuePair<int, int>> ConvertResolution(string supportResolution)
        {
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            foreach (int resolution in ParseResolutions(supportResolution))
            {
                list.Add(new KeyValuePair<int, int>(resolution, GetWordID_Resolution(resolution)));
            }
            return list;
        }

        /// <summary>圧縮方式の画質（M-JPEG は 1～10、H.264/H.265 は 1～5）の（値, 文言 ID）</summary>
        public static List<KeyValuePair<int, int>> ConvertQuality(int compMode)
        {
            // Only a compMode exactly equal to MJPEG gives 10 levels; a mask combining MJPEG with
            // another bit gets 5.
            int count = (compMode == (int)Define.CompressMode.MJPEG) ? 10 : 5;
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            for (int quality = 1; quality <= count; quality++)
            {
                list.Add(new KeyValuePair<int, int>(quality, GetWordID_Quality(quality)));
            }
            return list;
        }
    }
}
