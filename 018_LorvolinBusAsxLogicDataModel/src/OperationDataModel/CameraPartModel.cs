/*
 * Serializable record holding a camera information index with two flags, one marking all as
 * enabled and one saying whether the record may be deleted. Properties pass straight through to
 * their fields.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「録画予定一覧情報表示設定で使用するカメラ情報テーブル」のレコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class CameraPartModel
    {
        /// <summary>
        /// カメラ情報インデックス。
        /// </summary>
        private int _cameraPartSeq;

        /// <summary>
        /// 有効を示すフラグ。
        /// </summary>
        private bool _allEnabledFlag;

        /// <summary>
        /// 削除しても良いかのフラグ。
        /// </summary>
        private bool _deleteFlag;

        // ------------------------------- プロパティ ------------------------------
        /// <summary>
        /// カメラ情報インデックスを参照する。
        /// </summary>
        public int CameraPartSeq
        {
            get { return _cameraPartSeq; }
            // No range or uniqueness check is made on the index.
            set { _cameraPartSeq = value; }
        }

        /// <summary>
        /// 有効を示すフラグを参照する。
        /// </summary>
        public bool AllEnabledFlag
        {
            get { return _allEnabledFlag; }
            // Reads false, like DeleteFlag, until a caller sets it.
            set { _allEnabledFlag = value; }
        }

        /// <summary>
        /// 削除しても良いかのフラグを参照する。
        /// </summary>
        public bool DeleteFlag
        {
            get { return _deleteFlag; }
            set { _deleteFlag = value; }
        }
    }
}
