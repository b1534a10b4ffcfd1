using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// タイムライン情報（録画のあるチャンネルと時間帯）の１件（IWcfAsDb.GetTimeLineInfo の結果）
    /// </summary>
    [Serializable]
    public class TimeLineInfoResult
    {
        /// <summary>チャンネル</summary>
        public int Channel { get; set; }
        /// <summary>録画開始日時</summary>
        public DateTime StartTime { get; set; }
        /// <summary>録画終了日時</summary>
        public DateTime EndTime { get; set; }
        /// <summary>録画種別</summary>
        public int RecordType { get; set; }
    }
}
