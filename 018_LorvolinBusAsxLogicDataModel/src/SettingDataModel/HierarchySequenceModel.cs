using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 共通階層構成のシーケンスモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchySequenceModel
    {
        /// <summary>
        /// 階層ID
        /// </summary>
        private int _hieID;
        /// <summary>
        /// シーケンスID
        /// </summary>
        private int _sequenceID;
        /// <summary>
        /// 表示順序
        /// </summary>
        private int _order;
        /// <summary>
        /// シーケンス名
        /// </summary>
        private string _sequenceName;
        /// <summary>
        /// シーケンス詳細
        /// </summary>
        private string _sequenceDetail;

        /// <summary>
        /// 階層ID
        /// </summary>
        public int HierarchyID { get { return _hieID; } set { _hieID = value; } }

        /// <summary>
        /// シーケンスID
        /// </summary>
        public int SequenceID { get { return _sequenceID; } set { _sequenceID = value; } }

        /// <summary>
        /// 表示順序
        /// </summary>
        public int ListOfOrder { get { return _order; } set { _order = value; } }

        /// <summary>
        /// シーケンス名
        /// </summary>
        public string SequenceName { get { return _sequenceName; } set { _sequenceName = value; } }

        /// <summary>
        /// シーケンス詳細
        /// </summary>
        public string SequenceDetail { get { return _sequenceDetail; } set { _sequenceDetail = value; } }
    }
}
