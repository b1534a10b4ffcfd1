using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 共通階層構成のカメラ設定データモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchyCameraModel
    {
        /// <summary>
        /// 階層ID
        /// </summary>
        private int _hieID;
        /// <summary>
        /// カメラID
        /// </summary>
        private int _camID;
        /// <summary>
        /// 表示順序
        /// </summary>
        private int _order;

        /// <summary>
        /// 階層ID
        /// </summary>
        public int HierarchyID { get { return _hieID; } set { _hieID = value; } }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID { get { return _camID; } set { _camID = value; } }

        /// <summary>
        /// 表示順序
        /// </summary>
        public int ListOfOrder { get { return _order; } set { _order = value; } }
    }
}
