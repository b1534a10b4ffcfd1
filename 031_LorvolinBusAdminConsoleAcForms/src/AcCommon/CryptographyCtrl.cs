/*
 * Encrypts and decrypts strings with AES, using the SHA-256 hash of a key string as a 32-byte key
 * whatever the string's length. Encode draws a fresh IV on each call and puts it in front of the
 * ciphertext before Base64. Decode takes the first 16 bytes back off as the IV, so both calls must
 * use the same key string and this layout. Encrypting the same text twice gives different output
 * because the IV differs.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 文字列の暗号化：AES-256-CBC、鍵は鍵文字列の SHA-256。暗号文は先頭 16 バイトの IV に続けて Base64 にする。
    /// </summary>
    public static class CryptographyCtrl
    {
        public static string Encode(string key, string plain)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = MakeKey(key);
                // The IV must travel with the ciphertext because Decode has no other way to obtain
                // it.
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(plain);
                byte[] cipher;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    cipher = enc.TransformFinalBlock(data, 0, data.Length);
                }
                byte[] all = new byte[aes.IV.Length + cipher.Length];
                Buffer.BlockCopy(aes.IV, 0, all, 0, aes.IV.Length);
                Buffer.BlockCopy(cipher, 0, all, aes.IV.Length, cipher.Length);
                return Convert.ToBase64String(all);
            }
        }

        public static string Decode(string key, string encoded)
        {
            byte[] all = Convert.FromBase64String(encoded);
            using (Aes aes = Aes.Create())
            {
                aes.Key = MakeKey(key);
                // 16 bytes is the AES block size and the length of the IV that Encode writes
                // first.
                byte[] iv = new byte[16];
                Buffer.BlockCopy(all, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    // Decrypts only the bytes after the IV; the default PKCS7 padding is removed
                    // by the transform.
                    byte[] plain = dec.TransformFinalBlock(all, iv.Length, all.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static byte[] MakeKey(string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The same key string always hashes to the same 32 bytes, which lets Decode
                // rebuild the key Encode used.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
        }
    }
}
