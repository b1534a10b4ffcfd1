/*
 * Encrypts and decrypts strings with Triple DES. Ciphertext moves as Base64 and text as UTF-8.
 * Encode and Decode both build their cipher through Create, so a value encrypted with a given key
 * string decrypts only with that same string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Triple DES 変換(レジストリ値の暗号化/復号)。鍵は呼び出し元が渡す文字列から作る。
    /// </summary>
    public static class TdesConverter
    {
        /// <summary>
        /// 暗号化(平文 → Base64)
        /// </summary>
        /// <param name="key">鍵文字列</param>
        /// <param name="value">平文</param>
        /// <returns>暗号文(Base64)</returns>
        public static string Encode(string key, string value)
        {
            using (TripleDES tdes = Create(key))
            using (ICryptoTransform enc = tdes.CreateEncryptor())
            {
                // A null plaintext is encrypted as empty, so Decode of the result returns "" and
                // not null.
                byte[] plain = Encoding.UTF8.GetBytes(value ?? string.Empty);
                return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// 復号(Base64 → 平文)。鍵が違う場合・形式が違う場合は例外。
        /// </summary>
        /// <param name="key">鍵文字列</param>
        /// <param name="value">暗号文(Base64)</param>
        /// <returns>平文</returns>
        public static string Decode(string key, string value)
        {
            using (TripleDES tdes = Create(key))
            using (ICryptoTransform dec = tdes.CreateDecryptor())
            {
                // A null or non-Base64 value throws here, before any decryption is attempted.
                byte[] cipher = Convert.FromBase64String(value);
                // With a wrong key, the final block usually fails its PKCS7 padding check and
                // throws CryptographicException. It can also come out as unreadable text.
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>
        /// 鍵文字列の MD5(16バイト、2-key Triple DES)を鍵にする。ECB、PKCS7。
        /// </summary>
        private static TripleDES Create(string key)
        {
            TripleDES tdes = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
            {
                // MD5 always gives 16 bytes, which Triple DES takes as a two-key key (K1, K2, K1).
                // Any key string, empty included, therefore gives a valid key.
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            // ECB mode uses no IV, so nothing but the key string has to be stored for Decode to
            // reverse Encode.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }
    }
}
