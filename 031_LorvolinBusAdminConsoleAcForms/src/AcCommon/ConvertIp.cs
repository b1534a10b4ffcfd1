/*
 * Converts IPv4 addresses between byte arrays, IPAddress, dotted strings and a packed int, and MAC
 * addresses between byte arrays and hex strings. The int form is the four address bytes
 * reinterpreted by BitConverter in machine byte order, so ToInt(byte[]) and ToByteArray undo each
 * other, and ToString(int) goes through ToByteArray. ConvertMAC.ToString and ToByteArry are
 * inverses for six-byte arrays whenever the separator contains no hex digit.
 */
using System;
using System.Linq;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// IPv4 アドレスの変換。int 形式は IPAddress.GetAddressBytes() の 4 バイトをそのまま並べた値
    /// （リトルエンディアンの PC では第 1 オクテットが最下位バイト）。
    /// </summary>
    public static class ConvertIp
    {
        public static int ToInt(byte[] addr)
        {
            return BitConverter.ToInt32(addr, 0);
        }

        public static int ToInt(IPAddress addr)
        {
            return ToInt(addr.GetAddressBytes());
        }

        /// <summary>"a.b.c.d" を int に。書式が違えば 0。</summary>
        public static int ToInt(string addr)
        {
            IPAddress ip;
            // The four-part check rejects short forms that IPAddress.TryParse would accept, such
            // as "10.1" or a bare number. A null string splits into one part, so it also yields 0.
            if (4 != (addr ?? string.Empty).Split('.').Length || !IPAddress.TryParse(addr, out ip))
            {
                return 0;
            }
            return ToInt(ip);
        }

        public static byte[] ToByteArray(int addr)
        {
            return BitConverter.GetBytes(addr);
        }

        public static string ToString(byte[] addr)
        {
            // Take(4) keeps only the first four bytes, so a longer array still prints as a dotted
            // quad.
            return string.Join(".", addr.Take(4).Select(b => b.ToString()));
        }

        public static string ToString(int addr)
        {
            return ToString(ToByteArray(addr));
        }
    }

    /// <summary>
    /// MAC アドレスの変換（6 バイト）。区切りなしの文字列は "0080F0123456" の形。
    /// </summary>
    public static class ConvertMAC
    {
        public static string ToString(byte[] mac)
        {
            return ToString(mac, string.Empty);
        }

        /// <summary>区切り文字 separator で結んだ 16 進表記。null・空の配列は空文字列。</summary>
        public static string ToString(byte[] mac, string separator)
        {
            if (null == mac || 0 == mac.Length)
            {
                return string.Empty;
            }
            return string.Join(separator, mac.Select(b => b.ToString("X2")));
        }

        /// <summary>"00-80-F0-12-34-56"・"0080F0123456" などを 6 バイトに。空・書式違いは 0 の 6 バイト。</summary>
        public static byte[] ToByteArry(string mac)
        {
            byte[] ret = new byte[6];
            // Keeps only hex digits, so any separator is dropped: "00-80-F0-12-34-56" becomes
            // "0080F0123456" before the length check.
            string hex = new string((mac ?? string.Empty).Where(Uri.IsHexDigit).ToArray());
            if (12 != hex.Length)
            {
                return ret;
            }
            for (int i = 0; i < 6; i++)
            {
                // Each pair of hex digits becomes one byte, e.g. "F0" gives 240.
                ret[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return ret;
        }
    }
}
