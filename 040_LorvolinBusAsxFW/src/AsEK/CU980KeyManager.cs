using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.AsEK
{
    /// <summary>
    /// CU980/CU980CH通信用の暗号キー作成クラス
    /// </summary>
    public class CU980KeyManager
    {
        /// <summary>
        /// 暗号キーの長さ(AES-128)
        /// </summary>
        private const int KEY_LENGTH = 16;

        /// <summary>
        /// AS-EK、接続先のIPアドレスと通信キーから暗号キーを作成する
        /// </summary>
        /// <param name="address">CU980のIPアドレス</param>
        /// <param name="communicationKey">CU980CH接続時の通信キー</param>
        /// <returns>暗号キー</returns>
        public byte[] MakeKey(IPAddress address, string communicationKey)
        {
            byte[] seed = Encoding.UTF8.GetBytes(new AsEKManager().getAsEK() + address + communicationKey);
            using (SHA256 sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(seed).Take(KEY_LENGTH).ToArray();
            }
        }
    }
}
