/*
 * Loads interface text from CSV files into a dictionary of id to text for one chosen language,
 * then returns text by numeric id. Every line after the first is split by a quote-aware parser.
 * Column 0 is the id, column n+1 holds language n, and column 1 is used when that cell is missing
 * or empty. One instance can load several files, with later rows replacing earlier ones that share
 * an id. GetWord never fails; it returns an empty string for an unknown id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 文言管理：words_*.csv（1 行 = 文言 ID, 言語ごとの文言…、1 行目は見出し）から
    /// 選んだ言語の文言を読み、ID で返す。その言語の欄が空なら最初の言語の欄を使う。
    /// </summary>
    public class WordingCtrl
    {
        /// <summary>言語（CSV の何番目の文言欄か）。呼び出し側の綴りはすべて同じ値の別名。</summary>
        public enum LanguageType
        {
            /// <summary>
            /// Value n selects CSV column n+1; for example, eMelbetecLang_EN (1) reads column 2.
            /// </summary>
            eMelbetecLang_JA = 0,
            eMelbetecLang_EN = 1,
            en_US = eMelbetecLang_EN,
            eMelbetecLang_ZH_HANS = 2,
            France = 3,
            Italy = 4,
            KOREA = 5,
            PORTUGAL = 6,
            RUSSIAN = 7,
            Russian = RUSSIAN,
            SPANISH = 8,
            VIETNAM = 9,
            vi_VN = VIETNAM,
            fi_FI = 10,
            sv_SE = 11,
            th_TH = 12,
        }

        public enum RetCode
        {
            OK = 0,
            /// <summary>ファイルがない</summary>
            ErrFileNotFound = -1,
            /// <summary>書式の誤り（ID が数値でない行）</summary>
            ErrFormat = -2,
        }

        /// <summary>
        /// Only LoadFile adds entries and nothing removes them, so a second LoadFile call merges
        /// into the words already loaded.
        /// </summary>
        private readonly Dictionary<int, string> m_words = new Dictionary<int, string>();

        public WordingCtrl()
        {
        }

        /// <summary>
        /// 言語 nLangID の文言をファイルから読む（後のファイルが同じ ID を上書きする）。
        /// </summary>
        public RetCode LoadFile(int nLangID, string[] fileList)
        {
            RetCode ret = RetCode.OK;
            foreach (string file in fileList)
            {
                // A missing file is recorded but the other files are still read. The result
                // therefore holds the last error seen, while words from readable files are kept.
                if (!File.Exists(file))
                {
                    ret = RetCode.ErrFileNotFound;
                    continue;
                }
                bool header = true;
                // The first line of each file is skipped as the header, not just the first line
                // overall.
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    if (header)
                    {
                        header = false;
                        continue;
                    }
                    // Blank lines are skipped without counting as a format error.
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    List<string> cols = SplitCsv(line);
                    int id;
                    // A row whose first column is not an integer sets ErrFormat and is skipped;
                    // reading continues with the next row.
                    if (!int.TryParse(cols[0], out id))
                    {
                        ret = RetCode.ErrFormat;
                        continue;
                    }
                    // Short rows are allowed: with nLangID 5, a three-column row has no column 6,
                    // so word starts empty.
                    string word = (nLangID + 1 < cols.Count) ? cols[nLangID + 1] : string.Empty;
                    // Falls back to column 1, the first language; a row holding only an id stores
                    // an empty string.
                    if (word.Length == 0 && cols.Count > 1)
                    {
                        word = cols[1];
                    }
                    // The indexer overwrites a repeated id instead of throwing.
                    m_words[id] = word;
                }
            }
            return ret;
        }

        /// <summary>文言 ID の文言。読んでいない ID は空文字列。</summary>
        public string GetWord(int id)
        {
            string word;
            return m_words.TryGetValue(id, out word) ? word : string.Empty;
        }

        // "…" で囲んだ欄（"" は " 1 文字）を扱う CSV の 1 行の分割
        private static List<string> SplitCsv(string line)
        {
            List<string> cols = new List<string>();
            StringBuilder sb = new StringBuilder();
            // While quoted is true, a comma is part of the field's text rather than a separator.
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote stores one quote character: "a""b" gives a"b.
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        sb.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        // A single quote ends the quoted part; characters after it and before the
                        // next comma still go into the same field.
                        quoted = false;
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote outside quoting starts quoting, even in the middle of a field, and
                    // is not stored.
                    quoted = true;
                }
                else if (c == ',')
                {
                    cols.Add(sb.ToString());
                    sb.Clear();
                }
                else
                {
                    sb.Append(c);
                }
            }
            // The last field is added after the loop, so a line with n commas gives n+1 columns.
            cols.Add(sb.ToString());
            return cols;
        }
    }
}
