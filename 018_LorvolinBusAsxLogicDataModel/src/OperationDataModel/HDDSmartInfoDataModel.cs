using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// ストレージ情報モデル
    /// </summary>
    [Serializable()]
    public class HDDSmartInfoDataModel
    {
        /// <summary>録画機機器ID を保持する</summary>
        public int EquipmentID { get; set; }
        /// <summary>ItemName を保持する</summary>
        public string ItemName { get; set; } = string.Empty;
        /// <summary>ModelName を保持する</summary>
        public string ModelName { get; set; } = string.Empty;
        /// <summary>情報取得日時 を保持する</summary>
        public DateTime GetInfoTime { get; set; } = DateTime.MinValue;
        /// <summary>RAID異常数 を保持する</summary>
        public int RaidErrorCount { get; set; }
        /// <summary>その他IDリスト(予備) を保持する</summary>
        public string OtherIdInfo { get; set; } = string.Empty;
        /// <summary>情報取得結果 を保持する</summary>
        public int GetInfoResult { get; set; }
        /// <summary>ID=1 を保持する</summary>
        public int ID1 { get; set; }
        /// <summary>ID=3 を保持する</summary>
        public int ID3 { get; set; }
        /// <summary>ID=4 を保持する</summary>
        public int ID4 { get; set; }
        /// <summary>ID=5 を保持する</summary>
        public int ID5 { get; set; }
        /// <summary>ID=7 を保持する</summary>
        public int ID7 { get; set; }
        /// <summary>ID=9 を保持する</summary>
        public int ID9 { get; set; }
        /// <summary>ID=10 を保持する</summary>
        public int ID10 { get; set; }
        /// <summary>ID=11 を保持する</summary>
        public int ID11 { get; set; }
        /// <summary>ID=12 を保持する</summary>
        public int ID12 { get; set; }
        /// <summary>ID=13 を保持する</summary>
        public int ID13 { get; set; }
        /// <summary>ID=184 を保持する</summary>
        public int ID184 { get; set; }
        /// <summary>ID=187 を保持する</summary>
        public int ID187 { get; set; }
        /// <summary>ID=188 を保持する</summary>
        public int ID188 { get; set; }
        /// <summary>ID=192 を保持する</summary>
        public int ID192 { get; set; }
        /// <summary>ID=193 を保持する</summary>
        public int ID193 { get; set; }
        /// <summary>ID=194 を保持する</summary>
        public int ID194 { get; set; }
        /// <summary>ID=195 を保持する</summary>
        public int ID195 { get; set; }
        /// <summary>ID=196 を保持する</summary>
        public int ID196 { get; set; }
        /// <summary>ID=197 を保持する</summary>
        public int ID197 { get; set; }
        /// <summary>ID=198 を保持する</summary>
        public int ID198 { get; set; }
        /// <summary>ID=199 を保持する</summary>
        public int ID199 { get; set; }
        /// <summary>ID=200 を保持する</summary>
        public int ID200 { get; set; }
        /// <summary>ID=202 を保持する</summary>
        public int ID202 { get; set; }
        /// <summary>ID=220 を保持する</summary>
        public int ID220 { get; set; }

        /// <summary>
        /// HDDSmartInfoDataModel
        /// </summary>
        public HDDSmartInfoDataModel() {
        }
    }
}
