/*
 * Maps a stream type onto the member of its pair that a mosaic channel uses, by integer arithmetic
 * on the enum values.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// ストリームモードの計算
    /// </summary>
    public static partial class StreamModeCalculation
    {
        /// <summary>
        /// AIプライバシーガード（マスキング）用のストリームへ変換する。H.264/H.265 のストリーム種別 2～5 は
        /// 2つずつ組になり（2と3、4と5、メニューの「ストリーム1/2」「ストリーム3/4」）、Aチャンネルは組の前、
        /// Bチャンネル（channelB）は組の後のストリームを使う。それ以外の種別はそのまま返す。
        /// </summary>
        public static StreamType ConvertToStreamTypeUsedInMosaic(StreamType streamType, bool channelB)
        {
            int type = (int)streamType;
            if (type < 2 || type > 5)
            {
                return streamType;
            }
            // Rounding down to even gives the pair's first member: 3 → 2, so channel A gets 2 and
            // channel B 3; 5 → 4, giving 4 or 5.
            int first = type - (type % 2);
            return (StreamType)(channelB ? first + 1 : first);
        }
    }
}
