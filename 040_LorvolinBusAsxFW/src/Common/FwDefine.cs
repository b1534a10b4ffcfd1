namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// FW共通の定義
    /// </summary>
    public static class FwDefine
    {
        /// <summary>
        /// AESのブロックサイズ(byte)
        /// </summary>
        public const int AES_BLOCK_SIZE = 16;
    }
}
