/*
 * Serializable record for one camera group: its sequence number, name, camera count, detail text
 * and a collection of CameraGroupDataModel entries for the group's cameras. All members are plain
 * get/set pairs, so nothing ties ScreenCount to the size of CameraGroupData; the two can differ
 * unless a caller keeps them in step.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「カメラグループテーブル」の１レコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class CameraGroupModel
    {
        /// <summary>
        /// 多画面情報インデックス。
        /// </summary>
        private int _groupSeq;

        /// <summary>
        /// グループ名。
        /// </summary>
        private string _groupName;

        /// <summary>
        /// カメラ総数。
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// 多画面のカメラグループのリスト
        /// </summary>
        private Collection<CameraGroupDataModel> _cameraGroupData;

        /// <summary>
        /// グループ詳細情報。
        /// </summary>
        private string _groupDetail;
        
        // ------------------------------- プロパティ ------------------------------  
        /// <summary>
        /// 多画面情報インデックスを参照する。
        /// </summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }

        /// <summary>
        /// グループ名を参照する。
        /// </summary>
        public string GroupName
        {
            get { return _groupName; }
            // Null until assigned; no length or content check is made.
            set { _groupName = value; }
        }

        /// <summary>
        /// カメラ総数を参照する。
        /// </summary>
        public int ScreenCount
        {
            get { return _screenCount; }
            set { _screenCount = value; }
        }

        /// <summary>
        /// 多画面のカメラグループのリストを参照する。
        /// </summary>
        public Collection<CameraGroupDataModel> CameraGroupData
        {
            get { return _cameraGroupData; }
            // The setter keeps the given collection reference itself, so changes made through
            // either reference are seen by both; until set, the getter returns null.
            set { _cameraGroupData = value; }
        }

        /// <summary>
        /// グループ詳細情報を参照する。
        /// </summary>
        public string GroupDetail
        {
            get { return _groupDetail; }
            set { _groupDetail = value; }
        }
    }
}
