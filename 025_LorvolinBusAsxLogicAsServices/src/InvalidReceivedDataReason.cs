namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 受信データが不正な理由
    /// </summary>
    public enum InvalidReceivedDataReason
    {
        /// <summary>書式不正 (項目の欠落、数値でない値)</summary>
        InvalidFormat,
        /// <summary>種別不明</summary>
        UnknownKind,
        /// <summary>チャンネルとカメラの数が合わない</summary>
        ChannelMismatch,
    }
}
