using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// HDD状態モデル
    /// </summary>
    [Serializable()]
    public class HDDRecordingInfoDataModel
    {
        /// <summary>録画機機器 EqID を保持する</summary>
        public int EquipmentID { get; set; }
        /// <summary>スロット名称 を保持する</summary>
        public string HDDSlotName { get; set; } = string.Empty;
        /// <summary>録画開始時間 を保持する</summary>
        public DateTime RecordingStartTime { get; set; } = DateTime.MinValue;
        /// <summary>録画終了時間 を保持する</summary>
        public DateTime RecordingEndTime { get; set; } = DateTime.MinValue;
        /// <summary>実際の録画開始時間 を保持する</summary>
        public DateTime ActualRecordingStartTime { get; set; } = DateTime.MinValue;
        /// <summary>実際の録画終了時間 を保持する</summary>
        public DateTime ActualRecordingEndTime { get; set; } = DateTime.MinValue;
        /// <summary>HDD空き容量 を保持する</summary>
        public int HDDRemainingCapacity { get; set; }
        /// <summary>ディスクサイズ メガバイト を保持する</summary>
        public int DiskSize { get; set; }
        /// <summary>情報取得日時 を保持する</summary>
        public DateTime GetInfoTime { get; set; } = DateTime.MinValue;
        /// <summary>情報取得結果 を保持する</summary>
        public int GetInfoResult { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HDDRecordingInfoDataModel()
        {
        }
    }
}
