namespace Lorvolin.Bus.Asx.FW.Utility.Constant
{
    /// <summary>
    /// 送信間隔種別（機器の自動追尾設定 _autoTracking の値）
    /// </summary>
    public static class TransmissionIntervalType
    {
        /// <summary>なし</summary>
        public const int None = 0;
    }
}
