/*
 * Static text helpers for camera output: get_Item_ss2 finds a key and returns the rest of its line
 * without the line ending, and DispConvCamVer cuts a version string down to start at its first
 * digit.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SaCamStdafx2
    {
        /// <summary>
        /// Searches for s1 from indexS and needs the value to start at or before indexE; for
        /// "k=v\r\n" with key "k=", the value starts at 2 and \n is at 4.
        /// </summary>
        public static string get_Item_ss2(string ss, string s1, int indexS, int indexE)
        {
            if (ss == null)
            {
                return null;
            }

            if (s1 == null)
            {
                return null;
            }

            int findS = ss.IndexOf(s1, indexS);
            if (findS < 0)
            {
                return null;
            }

            findS += s1.Length;
            // The bound applies to where the value begins, just after the key, not to where the
            // key itself starts.
            if (findS > indexE)
            {
                return null;
            }

            int findE = ss.IndexOf("\n", findS);
            // A value whose line has no terminating \n gives null, so the last line must end with
            // a newline.
            if (findE < 0)
            {
                return null;
            }

            // カメラソフト特有の改行コードの調整対応
            // \nの直前が\rならさらに-1する
            int tmpIndex1 = findE - 1;
            // In the "k=v\r\n" example, ss[3] is '\r', so the end moves from 4 to 3 and "v" is
            // returned.
            findE = (ss[tmpIndex1] == '\r') ? tmpIndex1 : findE;

            return ss.Substring(findS, findE - findS);
        }

        /// <summary>
        /// Same as the bounded form, but the search starts at 0 and has no upper limit on the value
        /// position.
        /// </summary>
        public static string get_Item_ss2(string ss, string s1)
        {
            if (ss == null)
            {
                return null;
            }

            if (s1 == null)
            {
                return null;
            }

            int findS = ss.IndexOf(s1, 0);
            if (findS < 0)
            {
                return null;
            }

            findS += s1.Length;
            int findE = ss.IndexOf("\n", findS);
            if (findE < 0)
            {
                return null;
            }

            // カメラソフト特有の改行コードの調整対応
            // \nの直前が\rならさらに-1する
            int tmpIndex1 = findE - 1;
            findE = (ss[tmpIndex1] == '\r') ? tmpIndex1 : findE;

            return ss.Substring(findS, findE - findS);
        }

        public static string DispConvCamVer(string ver)
        {
            int findesEnd = ver.Length;
            // Takes the lowest index of any digit 0–9; for "Ver1.23" that is 3, so "1.23" is
            // returned.
            for (int i = 0; i < 10; i++)
            {
                int fe = ver.IndexOf(Convert.ToString(i), 0);
                if (fe >= 0)
                {
                    findesEnd = (fe < findesEnd) ? fe : findesEnd;
                }
            }

            // A string with no digit keeps findesEnd at its length, so everything is removed and
            // "" is returned; a leading digit gives 0 and leaves the string unchanged.
            if (findesEnd > 0)
            {
                ver = ver.Remove(0, findesEnd);
            }

            return ver;
        }
    }
}
