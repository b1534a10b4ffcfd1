using System;
using System.Collections.Generic;
namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 録画スケジュール設定DataModel（ScheduleViewModel.GetScheduleDataModelで作成）
    /// </summary>
    [Serializable]
    public class ScheduleDataModel
    {
        /// <summary>イベント録画時間</summary>
        public int EventRecordingTime { get; set; }
        /// <summary>プレ録画時間</summary>
        public int PreRecordingTime { get; set; }
        /// <summary>スケジュール入力</summary>
        public bool IsScheInput { get; set; }
        /// <summary>スケジュール録画時間帯①②③</summary>
        public List<TimeRangeDataModel> ScheduleRecordRange { get; set; } = new List<TimeRangeDataModel>();
        /// <summary>イベントキュー録画時間帯①②③</summary>
        public List<TimeRangeDataModel> EventRecordRange { get; set; } = new List<TimeRangeDataModel>();
        /// <summary>指定曜日（1:月曜～7:日曜）</summary>
        public bool[] RecordingDay { get; set; } = new bool[8];
        /// <summary>スケジュールキュー録画行先（行0～5）</summary>
        public Dictionary<int, int> ScheduleRecordingFlag { get; set; } = new Dictionary<int, int>();
        /// <summary>イベントキュー録画行先（行0～5）</summary>
        public Dictionary<int, int> EventRecordingFlag { get; set; } = new Dictionary<int, int>();
        /// <summary>NXシリーズ</summary>
        public bool IsNXSeries { get; set; }
    }
}
