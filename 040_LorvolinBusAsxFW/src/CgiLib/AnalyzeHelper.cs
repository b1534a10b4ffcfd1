using System;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// CGI応答（"キー=値" の行）の解析補助
    /// </summary>
    public static class AnalyzeHelper
    {
        /// <summary>
        /// 行頭の "key=" に続く値を終端文字列（なければ応答の終わり）まで取得する（キーがなければnull）
        /// </summary>
        public static string Find(string text, string key, string end)
        {
            if (text == null)
            {
                return null;
            }
            string target = key + "=";
            int pos = 0;
            while ((pos = text.IndexOf(target, pos, StringComparison.Ordinal)) >= 0)
            {
                if (pos == 0 || text[pos - 1] == '\n')
                {
                    int start = pos + target.Length;
                    int stop = text.IndexOf(end, start, StringComparison.Ordinal);
                    return stop < 0 ? text.Substring(start) : text.Substring(start, stop - start);
                }
                pos += target.Length;
            }
            return null;
        }
    }
}
