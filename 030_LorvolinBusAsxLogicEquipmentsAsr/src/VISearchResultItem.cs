using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// ASR500 の検索結果1行（"カメラ番号,開始,終了,記録原因,音声,タイムゾーン,時刻モード"）
    /// </summary>
    public class VISearchResultItem
    {
        /// <summary>カメラ番号（0起点）</summary>
        public int CameraIdx { get; set; }
        /// <summary>開始時刻（UTC）</summary>
        public string StartTimeDate { get; set; }
        /// <summary>終了時刻（UTC）</summary>
        public string EndTimeDate { get; set; }
        /// <summary>記録原因</summary>
        public string Type { get; set; }
        /// <summary>音声の有無</summary>
        public int Audio { get; set; }
        /// <summary>タイムゾーン</summary>
        public string TimeZone { get; set; }
        /// <summary>時刻モード</summary>
        public int TimeMode { get; set; }
    }

    /// <summary>
    /// ASR500 の検索結果の一覧
    /// </summary>
    public class Asr500SearchResultCollection : Collection<VISearchResultItem>
    {
    }
}
