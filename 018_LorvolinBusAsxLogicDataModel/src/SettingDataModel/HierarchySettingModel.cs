using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 共通階層構成データモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchySettingModel
    {
        /// <summary>
        /// 階層ID
        /// </summary>
        private int _hieID;
        /// <summary>
        /// 親の階層ID
        /// </summary>
        private int _parentID;
        /// <summary>
        /// 表示順序
        /// </summary>
        private int _order;
        /// <summary>
        /// ノード名
        /// </summary>
        private string _nodeName;
        /// <summary>
        /// ノード詳細
        /// </summary>
        private string _nodeDetail;

        /// <summary>
        /// 階層ID
        /// </summary>
        public int HierarchyID { get { return _hieID; } set { _hieID = value; } }

        /// <summary>
        /// 親の階層ID
        /// </summary>
        public int ParentID { get { return _parentID; } set { _parentID = value; } }

        /// <summary>
        /// 表示順序
        /// </summary>
        public int ListOfOrder { get { return _order; } set { _order = value; } }

        /// <summary>
        /// ノード名
        /// </summary>
        public string NodeName { get { return _nodeName; } set { _nodeName = value; } }

        /// <summary>
        /// ノード詳細
        /// </summary>
        public string NodeDetail { get { return _nodeDetail; } set { _nodeDetail = value; } }
    }
}
