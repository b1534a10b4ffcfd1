using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// カメラグループに含まれる情報を持つクラス。
    /// </summary>
    [Serializable]
    public class CameraGroupDataModel
    {
        /// <summary>
        /// カメラ名称。
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// チャンネルID。
        /// </summary>
        private int _channelId;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// Catalog.iniに記述されている機種名称。
        /// </summary>
        private string _catalogName;

        /// <summary>
        /// カタログのバージョン情報
        /// </summary>
        private string _versionNo;

        /// <summary>
        /// パン・チルト・ズームの取得対象
        /// </summary>
        private int _getTarget;

        /// <summary>
        /// パンチルト差分
        /// </summary>
        private int _panTiltType;

        /// <summary>
        /// 圧縮形式情報。
        /// </summary>
        private int _compressType;

        /// <summary>
        /// グループ情報インデックス。
        /// </summary>
        private int _groupInfoSeq;

        /// <summary>
        /// グループシーケンス。
        /// </summary>
        private int _groupSeq;

        /// <summary>
        /// カメラシーケンス。
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// チャンネル番号。
        /// </summary>
        private int _areaNo;

        /// <summary>
        /// AIカメラが使用不可かの情報。
        /// </summary>
        private bool _unavailableAICamera;

        // ------------------------------- プロパティ ------------------------------  
        /// <summary>
        /// カメラ名称を参照する。
        /// </summary>
        public string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }

        /// <summary>
        /// チャンネルIDを参照する。
        /// </summary>
        public int ChannelId
        {
            // Held separately from AreaNo, which also carries a channel-number meaning, so the two
            // must not be swapped.
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// 機器IDを参照する。
        /// </summary>
        public int EquipmentId
        {
            // Together with CatalogName and VersionNo, this identifies the device that owns this
            // camera entry.
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        /// <summary>
        /// Catalog.iniに記述されている機種名称を参照する。
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        /// <summary>
        /// カタログのバージョン情報を参照する。
        /// </summary>
        public string VersionNo
        {
            get { return _versionNo; }
            set { _versionNo = value; }
        }

        /// <summary>
        /// パン・チルト・ズームの取得対象を参照する。
        /// </summary>
        public int GetTarget
        {
            // Raw int code; the meaning of each value is defined outside this class and nothing
            // here checks it.
            get { return _getTarget; }
            set { _getTarget = value; }
        }

        /// <summary>
        /// パンチルト差分を参照する。
        /// </summary>
        public int PanTiltType
        {
            // Raw int code copied from the camera record; it is not validated here.
            get { return _panTiltType; }
            set { _panTiltType = value; }
        }

        /// <summary>
        /// 圧縮形式情報を参照する。
        /// </summary>
        public int CompressType
        {
            get { return _compressType; }
            set { _compressType = value; }
        }

        /// <summary>
        /// グループ情報インデックスを参照する。
        /// </summary>
        public int GroupInfoSeq
        {
            // Row index of this entry, distinct from GroupSeq, which links the entry to its parent
            // group.
            get { return _groupInfoSeq; }
            set { _groupInfoSeq = value; }
        }

        /// <summary>
        /// グループシーケンスを参照する。
        /// </summary>
        public int GroupSeq
        {
            // Should match CameraGroupModel.GroupSeq for the group that holds this entry; nothing
            // here enforces that.
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }

        /// <summary>
        /// カメラシーケンスを参照する。
        /// </summary>
        public int CameraId
        {
            // The field comment calls this a camera sequence; it is the same kind of key as
            // CameraModel.CameraId.
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// チャンネル番号を参照する。
        /// </summary>
        public int AreaNo
        {
            get { return _areaNo; }
            set { _areaNo = value; }
        }
        /// <summary>
        /// AIカメラが使用不可かの情報を参照する。
        /// </summary>
        public bool UnavailableAICamera
        {
            // Defaults to false, meaning the AI camera is not marked unavailable unless this flag
            // is set.
            get { return _unavailableAICamera; }
            set { _unavailableAICamera = value; }
        }
    }
}
