/*
 * Encrypts and decrypts byte arrays with the .NET Aes class, using a key and IV supplied on every
 * call. Each call creates and disposes its own Aes instance, so the methods keep no state and can
 * be called in any order. Both keep the library's default CBC mode; Encrypt keeps the default
 * PKCS7 padding and Decrypt turns padding off.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// AESの暗号化を持つテストコードです。<para></para>
    /// </summary>
    public class AesCryptgraphy
    {

        #region 関数
        /// <summary>
        /// ブロック単位で暗号化処理を行います。<para></para>
        /// AES/CBC/PKCS5Paddingで暗号化を行っています。<para></para>
        /// 
        /// </summary>
        /// <param name="plainBlock">平文データ</param>
        /// <param name="iv">初期化ベクトル</param>
        /// <param name="key">キー</param>
        /// <returns>暗号化されたデータ</returns>
        public byte[] Encrypt(byte[] plainBlock, byte[] iv, byte[] key)
        {
            byte[] buffer = null;
            using (Aes aes = Aes.Create())
            {
                // The Key and IV setters throw CryptographicException unless the key is 16, 24 or
                // 32 bytes and the IV is 16 bytes.
                aes.Key = key;
                aes.IV = iv;

                // 暗号化するためのオブジェクトを作る
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                // メモリ上に暗号化されたデータを作る
                MemoryStream memoryStream = new MemoryStream();

                using (CryptoStream cryptoStream = new CryptoStream(
                    memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    // ブロックを暗号化する
                    cryptoStream.Write(plainBlock, 0, plainBlock.Length);
                    buffer = memoryStream.ToArray(); // メモリから byte の配列を取る
                }
            }
            return buffer;
        }

        /// <summary>
        /// ブロック単位で復号化処理を行います。<para></para>
        /// AES/CBC/NoPaddingで復号化を行っています。<para></para>
        /// 
        /// </summary>
        /// <param name="cipher">暗号化データ</param>
        /// <param name="iv">初期化ベクトル</param>
        /// <param name="key">キー</param>
        /// <returns>復号されたデータ</returns>
        public byte[] Decrypt(byte[] cipher, byte[] iv, byte[] key)
        {
            // The result always has the cipher's length. Since padding is off, any padding bytes
            // the encrypting side added stay at its end.
            byte[] buffer = new byte[cipher.Length];

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                // With no padding, the cipher length must be a multiple of the 16-byte AES block.
                aes.Padding = PaddingMode.None;

                // 暗号を解くオブジェクトを作る
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (CryptoStream cryptoStream = new CryptoStream(
                    new MemoryStream(cipher), decryptor, CryptoStreamMode.Read))
                {
                    // ブロックを復号する
                    cryptoStream.Read(buffer, 0, cipher.Length);
                }
            }
            return buffer;
        }
        #endregion
    }
}
