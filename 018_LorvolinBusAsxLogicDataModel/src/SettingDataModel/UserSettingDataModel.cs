using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ユーザ設定データモデルクラス
    /// </summary>
    [Serializable]
    public class UserSettingDataModel :UserDataModel
    {
        ///<summary>
        ///ｶﾒﾗ表示権限
        ///</summary>
        private Collection<UserDataCameraPartition> _cameraPartInfo;
        ///<summary>
        ///運用操作:ﾗｲﾌﾞ操作
        ///</summary>
        private bool _allEnabledFlag;
        ///<summary>
        ///運用操作:ｸﾞﾙｰﾌﾟ表示
        ///</summary>
        private bool _allGroupEnabledFlag;
        ///<summary>
        ///運用操作:ｸﾞﾙｰﾌﾟ表示権限
        ///</summary>
        private Collection<int> _groupInfo;
        ///<summary>
        ///運用操作:ｼｰｸｴﾝｽ表示
        ///</summary>
        private bool _allSequenceEnabledFlag;
        ///<summary>
        ///運用操作:ｼｰｸｴﾝｽ表示権限
        ///</summary>
        private Collection<int> _seqInfo;
        ///<summary>
        ///運用操作:MAP表示
        ///</summary>
        private bool _allMapEnabledFlag;
        ///<summary>
        ///運用操作:MAP表示権限
        ///</summary>
        private Collection<int> _mapInfo;

        /// <summary>
        /// ｶﾒﾗ表示権限
        /// </summary>
        public Collection<UserDataCameraPartition> CameraPartInfo { get { return this._cameraPartInfo; } set { this._cameraPartInfo = value; } }
        /// <summary>
        /// 運用操作:ﾗｲﾌﾞ操作
        /// </summary>
        public bool AllEnabledFlag { get { return this._allEnabledFlag; } set { this._allEnabledFlag = value; } }
        /// <summary>
        /// 運用操作:ｸﾞﾙｰﾌﾟ表示
        /// </summary>
        public bool AllGroupEnabledFlag { get { return this._allGroupEnabledFlag; } set { this._allGroupEnabledFlag = value; } }
        /// <summary>
        /// 運用操作:ｸﾞﾙｰﾌﾟ表示権限
        /// </summary>
        public Collection<int> GroupPartInfo { get { return _groupInfo; } set { _groupInfo = value; } }
        /// <summary>
        /// 運用操作:ｼｰｸｴﾝｽ表示
        /// </summary>
        public bool AllSequenceEnabledFlag { get { return this._allSequenceEnabledFlag; } set { this._allSequenceEnabledFlag = value; } }
        /// <summary>
        /// 運用操作:ｼｰｸｴﾝｽ表示権限
        /// </summary>
        public Collection<int> SequencePartInfo { get { return _seqInfo; } set { _seqInfo = value; } }
        /// <summary>
        /// 運用操作:MAP表示
        /// </summary>
        public bool AllMapEnabledFlag { get { return this._allMapEnabledFlag; } set { this._allMapEnabledFlag = value; } }
        /// <summary>
        /// 運用操作:MAP表示権限
        /// </summary>
        public Collection<int> MapPartInfo { get { return _mapInfo; } set { _mapInfo = value; } }
    }
}
