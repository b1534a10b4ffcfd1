/*
 * Holds socket server settings, plus an exception type that records the byte count a failed
 * receive-buffer allocation asked for.
 */
using System;

namespace Lorvolin
{
    /// <summary>
    /// ソケットサーバー設定 (AsyncTcpListener / AsyncSocketClient が参照する)
    /// </summary>
    public class SocketServerComponent
    {
        /// <summary>Max接続数 (0:制限なし)</summary>
        public int MaxClient { get; set; }

        /// <summary>受信データ格納領域の既定サイズ</summary>
        public int DefaultMaxReceiveBytes { get; set; } = 65536;
    }

    /// <summary>
    /// 受信データ格納領域の確保失敗
    /// </summary>
    public class ReceiveBufferAllocateFailedException : Exception
    {
        /// <summary>確保しようとしたサイズ</summary>
        public int RequestedBytes { get; }

        public ReceiveBufferAllocateFailedException(int requestedBytes, string message, Exception innerException)
            : base(message, innerException)
        {
            // RequestedBytes has no setter, so this constructor is the only place its value is
            // set.
            RequestedBytes = requestedBytes;
        }
    }
}
