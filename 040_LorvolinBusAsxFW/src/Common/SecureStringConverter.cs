/*
 * Converts between plain strings and read-only SecureString instances. When a value is decoded,
 * the unmanaged copy it briefly needs is wiped afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 文字列とSecureStringの相互変換
    /// </summary>
    public static class SecureStringConverter
    {
        /// <summary>
        /// 文字列をSecureStringに変換する（nullは空のSecureString）
        /// </summary>
        public static SecureString Encode(string value)
        {
            var secure = new SecureString();
            // A null input is treated as empty, so the method never throws on null and returns an
            // empty SecureString.
            foreach (char c in value ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            // Once MakeReadOnly is called, any later AppendChild or Clear on the returned instance
            // throws InvalidOperationException.
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// SecureStringを文字列に戻す（nullは空文字列）
        /// </summary>
        public static string Decode(SecureString value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // Copies the secret into unmanaged memory so it can be read as UTF-16.
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                // Runs even if the string build throws, so the unmanaged copy is always zeroed and
                // freed. The returned managed string is an ordinary string.
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }
    }
}
