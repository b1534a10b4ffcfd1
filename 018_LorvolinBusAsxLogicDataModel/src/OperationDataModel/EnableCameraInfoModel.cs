/*
 * Serializable record linking a camera enable index to a camera information index and a camera
 * sequence, each held as an int behind a plain get/set property.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「カメラ有効情報テーブル」のレコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class EnableCameraInfoModel
    {
        /// <summary>
        /// カメラ有効情報インデックス。
        /// </summary>
        private int _enableCameraSeq;

        /// <summary>
        /// カメラ情報インデックス。
        /// </summary>
        private int _cameraPartSeq;

        /// <summary>
        /// カメラシーケンス。
        /// </summary>
        private int _cameraId;

        // ------------------------------- プロパティ ------------------------------ 
        /// <summary>
        /// カメラ有効情報インデックスを参照する。
        /// </summary>
        public int EnableCameraSeq
        {
            get { return _enableCameraSeq; }
            set { _enableCameraSeq = value; }
        }

        /// <summary>
        /// カメラ情報インデックスを参照する。
        /// </summary>
        public int CameraPartSeq
        {
            get { return _cameraPartSeq; }
            // No check is made that this index matches any CameraPartModel record.
            set { _cameraPartSeq = value; }
        }

        /// <summary>
        /// カメラシーケンスを参照する。
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            // Unset values read as zero; nothing distinguishes them from a stored zero.
            set { _cameraId = value; }
        }
    }
}
