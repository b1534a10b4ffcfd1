/*
 * Gathers static helpers for DB access: a minimum check on numbers, doubling and undoing single
 * quotes in SQL text, lookup of named constants by index, and decryption of stored values.
 * Decryption derives both key and IV from the text AsEKManager returns, so that text must be the
 * same one used when the value was stored.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.Const;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DBアクセスの共通処理
    /// </summary>
    public static class DBCommon
    {
        /// <summary>
        /// 数値の入力チェック（ZERO_OK:0以上、ZERO_NG:1以上）
        /// </summary>
        public static int InputCheck(int value, int mode)
        {
            // Any mode other than ZERO_OK requires at least 1. For value 0, ZERO_NG gives RET_NG
            // and ZERO_OK gives RET_OK.
            int min = (mode == ConstAsDB.DbInputCheck.ZERO_OK) ? 0 : 1;
            return (value >= min) ? ConstAsDB.DbInputCheck.RET_OK : ConstAsDB.DbInputCheck.RET_NG;
        }

        /// <summary>
        /// シングルクォートを二重にする（SQL文字列リテラル用）
        /// </summary>
        public static string ConvertSingleQuote(string value)
        {
            // For example, it's becomes it''s, and null passes through as null.
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// ConvertSingleQuote の逆（値をパラメータで渡すSQL用）
        /// </summary>
        internal static string RestoreSingleQuote(string value)
        {
            return (value == null) ? null : value.Replace("''", "'");
        }

        /// <summary>
        /// 定数定義（constants.xml）から、種別の添字に対応する名前の値を数値で取得する
        /// </summary>
        public static int GetIntValueFromXml(string[] names, int index)
        {
            // names[index] throws when index is outside names; otherwise the chosen name is looked
            // up in ConstantManager.
            return ConstantManager.Instance.GetAsInt(names[index]);
        }

        /// <summary>
        /// 定数定義（constants.xml）から、種別の添字に対応する名前の値を文字列で取得する
        /// </summary>
        public static string GetStringValueFromXml(string[] names, int index)
        {
            return ConstantManager.Instance.GetAsString(names[index]);
        }

        /// <summary>
        /// TripleDESで暗号化（Base64）されたDBの値を復号する。鍵はDBの暗号化キー（AsEKManager）から作る。
        /// </summary>
        public static void TDesToString(string encoded, out string plain)
        {
            string asEK = new AsEKManager().getAsEK();
            if (asEK == null) throw new InvalidOperationException("AsEK is not set.");
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(asEK));
            }
            using (TripleDES tdes = TripleDES.Create())
            {
                // SHA-256 gives 32 bytes: bytes 0 to 23 become the 24-byte key and bytes 24 to 31
                // the 8-byte IV.
                byte[] key = new byte[24];
                byte[] iv = new byte[8];
                Array.Copy(hash, 0, key, 0, 24);
                Array.Copy(hash, 24, iv, 0, 8);
                // Text that is not valid Base64 throws FormatException here, before any
                // decryption.
                byte[] data = Convert.FromBase64String(encoded);
                using (ICryptoTransform decryptor = tdes.CreateDecryptor(key, iv))
                {
                    plain = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
