using System;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.AsEK
{
    /// <summary>
    /// AES 変換 (プラグインのインストール情報)
    /// </summary>
    /// <remarks>
    /// A value is Base64 of the 16-byte IV followed by the AES-256-CBC cipher text (PKCS7) of the
    /// UTF-8 text; the AES key is the SHA-256 of the key string that the caller passes.
    /// </remarks>
    public static class AESConverter
    {
        /// <summary>
        /// 復号する (キーがない場合は null)
        /// </summary>
        public static string Decode(string key, string value)
        {
            if (key == null || value == null)
            {
                return null;
            }
            byte[] data = Convert.FromBase64String(value);
            using (var sha = SHA256.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
