namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Media;

    /// <summary>
    /// タイムライン1行（カメラ1台）分のデータ
    /// </summary>
    public class TimeLineDataModel
    {
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }

        /// <summary>カメラ名称</summary>
        public string CameraName { get; set; }

        /// <summary>カメラアイコン（null のときは表示しない）</summary>
        public ImageBrush CameraIcon { get; set; }

        /// <summary>録画期間の一覧</summary>
        public Collection<RecordTimeLineDataModel> TimeLineDataList { get; set; } = new Collection<RecordTimeLineDataModel>();
    }

    /// <summary>
    /// タイムラインに描く録画期間1件分のデータ（日時はGMT）
    /// </summary>
    public class RecordTimeLineDataModel
    {
        /// <summary>録画開始日時（GMT）</summary>
        public DateTime StartDate { get; set; }

        /// <summary>録画終了日時（GMT）</summary>
        public DateTime EndDate { get; set; }

        /// <summary>タイムゾーン（分）</summary>
        public int TimeZone { get; set; }

        /// <summary>サマータイム</summary>
        public bool SummerTime { get; set; }

        /// <summary>描画の重なり順（大きいほど手前）</summary>
        public int Priority { get; set; }

        /// <summary>録画期間の色</summary>
        public Color TimeLineColor { get; set; }

        /// <summary>録画イベント種別</summary>
        public int EventType { get; set; }
    }
}
