/*
 * Scrambles bytes reversibly with a key byte array and writes the result as lowercase hexadecimal
 * ASCII text. Encode chains each byte to the previous scrambled byte, then applies an
 * XOR-then-subtract step for every key byte. Decode parses the hex, undoes the key steps in
 * reverse order, then undoes the chaining, so both sides must use the same key.
 */
using System.Text;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// 簡易暗号クラス。<para></para>
    /// Keyデータに合わせて、ブロックデータを暗号する。<para></para>
    /// 暗号したデータはHEX形式の16進数で出力。<para></para>
    /// 
    /// </summary>
    public class SimpleCryptgraphy
    {
        #region 関数
        /// <summary>
        /// 暗号化処理を行います。
        /// </summary>
        /// <param name="plainBlock">平文データ</param>
        /// <param name="key">キー</param>
        /// <returns>暗号化されたデータ</returns>
        public byte[] Encode(byte[] plainBlock, byte[] key)
        {
            byte[] encData = new byte[plainBlock.Length * 2];
            byte befoData = 0;
            byte newData = 0;
            string firstNum = null;
            string secondNum = null;
            byte[] numBlock1 = null;
            byte[] numBlock2 = null;

            for (int i = 0; i < plainBlock.Length; i++)
            {
                newData = plainBlock[i];

                if (i != 0)
                {
                    // From the second byte on, the plaintext byte is XORed with the previous
                    // scrambled byte, so equal plaintext bytes usually encode differently.
                    newData = (byte)(newData ^ befoData);
                }


                for (int j = 0; j < key.Length; j++)
                {
                    byte enc = key[j];
                    // Byte arithmetic wraps modulo 256. Trace with key {0x01}: plaintext 0x41
                    // becomes (0x41 ^ 0x01) - 0x01 = 0x3F, written as "3f".
                    newData = (byte)((newData ^ enc) - enc);
                }

                befoData = (byte)(newData & 0xFF);
                // Each nibble becomes one lowercase hex digit, so the output is always exactly
                // twice the input length.
                firstNum = ((befoData >> 4) & 0x0F).ToString("x");
                secondNum = ((byte)(befoData & 0x0F)).ToString("x");

                numBlock1 = Encoding.UTF8.GetBytes(firstNum);
                numBlock2 = Encoding.UTF8.GetBytes(secondNum);

                encData[i * 2] = numBlock1[0];
                encData[(i * 2) + 1] = numBlock2[0];
            }

            return encData;
        }

        /// <summary>
        /// 復号化処理を行います。<para></para>
        /// 
        /// </summary>
        /// <param name="encData">暗号化データ</param>
        /// <param name="key">キー</param>
        /// <returns>復号されたデータ</returns>
        public byte[] Decode(byte[] encData, byte[] key)
        {
            // An odd-length input returns a one-byte array holding 0 instead of throwing; an empty
            // input returns an empty array.
            if ((encData.Length % 2) == 0)
            {
                byte[] hexEncData = new byte[encData.Length / 2];
                byte[] plainBlock = new byte[encData.Length / 2];
                string num = Encoding.UTF8.GetString(encData, 0, encData.Length);

                for (int i = 0; i < hexEncData.Length; i++)
                {
                    // HexNumber accepts both letter cases. A pair that is not hex makes byte.Parse
                    // throw FormatException.
                    hexEncData[i] = byte.Parse(num.Substring((i * 2), 2), System.Globalization.NumberStyles.HexNumber);
                }

                for (int i = 0; i < hexEncData.Length; i++)
                {
                    byte befoData = hexEncData[i];

                    for (int j = key.Length - 1; j >= 0; j--)
                    {
                        byte enc = key[j];
                        // (b + k) ^ k undoes (b ^ k) - k, and walking the key from last byte to
                        // first undoes Encode's order. Trace: 0x3F with key {0x01} gives 0x40,
                        // then 0x41.
                        befoData = (byte)((befoData + enc) ^ enc);
                    }

                    plainBlock[i] = befoData;

                    if (i != 0)
                    {
                        // The chain is undone with the previous scrambled byte from hexEncData,
                        // not the previous decoded byte, matching what Encode XORed in.
                        plainBlock[i] = (byte)(plainBlock[i] ^ hexEncData[i - 1]);
                    }
                }

                return plainBlock;
            }
            return new byte[1];
        }
        #endregion
    }
}
