/*
 * Turns recording-setting values into word IDs and builds the choice lists a settings page shows.
 * Single values go through Lookup, which gives 0 for any value missing from its table.
 * Supported-resolution strings go through ParseList, which keeps only the parts that parse as
 * integers, so a malformed part is dropped instead of failing. The class keeps read-only tables
 * and no other state.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定の選択肢：解像度・フレームレート（ips × 100）・画質・音声の設定値と、その文言 ID
    /// （words_prop_editor.csv）。カメラの対応解像度は値のカンマ区切りの文字列。
    /// </summary>
    public static class RecordingSettingDataClass
    {
        private static readonly Dictionary<int, int> ResolutionWords = new Dictionary<int, int>
        {
            { 1, 9200001 }, { 2, 9200002 }, { 3, 9200003 },
        };

        /// <summary>
        /// Keys are ips times 100, so 1500 is 15 ips and 100 is 1 ips.
        /// </summary>
        private static readonly Dictionary<int, int> RateWords = new Dictionary<int, int>
        {
            { 100, 9200101 }, { 300, 9200103 }, { 500, 9200105 }, { 1000, 9200110 },
            { 1500, 9200115 }, { 3000, 9200130 }, { 6000, 9200160 },
        };

        private static readonly Dictionary<int, int> QualityWords = new Dictionary<int, int>
        {
            { 1, 9200201 }, { 2, 9200202 }, { 3, 9200203 },
        };

        /// <summary>一括設定で選べる解像度（すべて）</summary>
        public const string FULL_RESOLUTION = "1,2,3";

        /// <summary>一括設定で選べるフレームレートの上限（30 ips）</summary>
        public const int FULL_RATE = 3000;

        public static int GetWordID_Resolution(int resolution)
        {
            return Lookup(ResolutionWords, resolution);
        }

        public static int GetWordID_Rate(int rate)
        {
            return Lookup(RateWords, rate);
        }

        public static int GetWordID_Quality(int quality)
        {
            return Lookup(QualityWords, quality);
        }

        /// <summary>音声：0 はなし、それ以外はあり</summary>
        public static int GetWordID_Audio(int audio)
        {
            // Any nonzero value, including a negative one, counts as on.
            return audio == 0 ? 2000002 : 2000001;
        }

        /// <summary>外部マイク入力：値はマイクのあるカメラの番号（1 始まり）</summary>
        public static int GetWordID_MicroAudio(int camNo)
        {
            // Camera number 0 means none. Every other number gets the same word ID, and the number
            // itself is not looked up.
            return camNo == 0 ? 2000002 : 111310004;
        }

        /// <summary>対応解像度の文字列が既定の解像度を含むか。含まなければ resol に最初の対応解像度。</summary>
        public static bool IsSupportedResolution(int defaultResol, string supportResol, ref int resol)
        {
            // Example: defaultResol 3 with "1,2" gives [1,2]. That list has no 3, so resol becomes
            // 1 and the method returns false. When it returns true, resol is left as the caller
            // passed it.
            List<int> values = ParseList(supportResol);
            if (values.Contains(defaultResol))
            {
                return true;
            }
            // For a null, empty or fully unparsable string, the list is empty and resol falls back
            // to the first key enumerated from the resolution table.
            resol = values.Count > 0 ? values[0] : ResolutionWords.Keys.First();
            return false;
        }

        /// <summary>対応解像度の（設定値、文言 ID）</summary>
        public static List<KeyValuePair<int, int>> ConvertResolution(string supportResol)
        {
            // Values missing from the table are dropped, and duplicates and string order are kept.
            // For example, "1,9,1" gives two entries for 1 and none for 9.
            return ParseList(supportResol).Where(ResolutionWords.ContainsKey)
                .Select(v => new KeyValuePair<int, int>(v, ResolutionWords[v])).ToList();
        }

        /// <summary>上限までのフレームレートの（設定値、文言 ID）</summary>
        public static List<KeyValuePair<int, int>> ConvertRate(int supportRate)
        {
            // Keeps every rate up to and including supportRate. FULL_RATE 3000 keeps every key
            // except 6000, and a limit below 100 gives an empty list.
            return RateWords.Where(p => p.Key <= supportRate).ToList();
        }

        /// <summary>画質の（設定値、文言 ID）。どの圧縮形式も同じ 3 段階。</summary>
        public static List<KeyValuePair<int, int>> ConvertQuality(string compMode)
        {
            // compMode is not read, so every caller gets all three quality entries.
            return QualityWords.ToList();
        }

        private static int Lookup(Dictionary<int, int> table, int value)
        {
            int wordID;
            // 0 stands for "no word" for any value not in the table, for example a rate of 200.
            return table.TryGetValue(value, out wordID) ? wordID : 0;
        }

        private static List<int> ParseList(string text)
        {
            List<int> values = new List<int>();
            // Null is read as empty and each part is trimmed, so " 2, x ,3" gives [2, 3].
            foreach (string part in (text ?? string.Empty).Split(','))
            {
                int value;
                if (int.TryParse(part.Trim(), out value))
                {
                    values.Add(value);
                }
            }
            return values;
        }
    }
}
