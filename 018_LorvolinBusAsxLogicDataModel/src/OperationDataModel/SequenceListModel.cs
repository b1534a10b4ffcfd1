using System;
using System.Collections.ObjectModel;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// シーケンス一覧の１件（シーケンスとそのカメラグループ）
    /// </summary>
    [Serializable]
    public class SequenceListModel
    {
        /// <summary>シーケンス番号</summary>
        public int SequenceSeq { get; set; }
        /// <summary>シーケンス名称</summary>
        public string SequenceName { get; set; }
        /// <summary>シーケンスのカメラグループ</summary>
        public Collection<CameraGroupModel> SeqCameraGroupData { get; set; } = new Collection<CameraGroupModel>();
    }
}
