using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 共通階層構成グループモデルクラス
    /// </summary>
    [Serializable]
    public class HierarchyGroupModel
    {
        /// <summary>
        /// 階層ID
        /// </summary>
        private int _hieID;
        /// <summary>
        /// グループID
        /// </summary>
        private int _groupID;
        /// <summary>
        /// 表示順序
        /// </summary>
        private int _order;
        /// <summary>
        /// グループ名
        /// </summary>
        private string _groupName;
        /// <summary>
        /// 画面数
        /// </summary>
        private int _screenCount;
        /// <summary>
        /// グループ詳細
        /// </summary>
        private string _groupDetail;

        /// <summary>
        /// 階層ID
        /// </summary>
        public int HierarchyID { get { return _hieID; } set { _hieID = value; } }

        /// <summary>
        /// グループID
        /// </summary>
        public int GroupID { get { return _groupID; } set { _groupID = value; } }

        /// <summary>
        /// 表示順序
        /// </summary>
        public int ListOfOrder { get { return _order; } set { _order = value; } }

        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName { get { return _groupName; } set { _groupName = value; } }

        /// <summary>
        /// 画面数
        /// </summary>
        public int ScreenCount { get { return _screenCount; } set { _screenCount = value; } }

        /// <summary>
        /// グループ詳細
        /// </summary>
        public string GroupDetail { get { return _groupDetail; } set { _groupDetail = value; } }
    }
}
