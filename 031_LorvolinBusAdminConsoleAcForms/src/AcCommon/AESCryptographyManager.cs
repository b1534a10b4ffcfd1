/*
 * Builds its key string once, by appending the decimal key number to
 * CmnDefine.ENC_SYSTEMADMIN_USERACCT_KEY, and passes that same string to CryptographyCtrl for both
 * Encode and Decode.
 */
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// ツールのアカウント情報（.cif）の暗号化：鍵文字列は CmnDefine.ENC_SYSTEMADMIN_USERACCT_KEY に鍵番号を付けたもの
    /// （CryptographyCtrl）。
    /// </summary>
    public class AESCryptographyManager
    {
        private readonly string m_key;

        public AESCryptographyManager(int keyNo)
        {
            m_key = CmnDefine.ENC_SYSTEMADMIN_USERACCT_KEY + keyNo;
        }

        public string Encode(string plain)
        {
            return CryptographyCtrl.Encode(m_key, plain);
        }

        public string Decode(string encoded)
        {
            return CryptographyCtrl.Decode(m_key, encoded);
        }
    }
}
