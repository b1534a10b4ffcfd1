/*
 * Serializable record linking a model management index to a camera information index and a device
 * ID, each an int behind a pass-through property.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「使用する機種管理テーブル」のレコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class EnableEquipInfoModel
    {
        /// <summary>
        /// 機種管理インデックス。
        /// </summary>
        private int _enableEquipSeq;

        /// <summary>
        /// カメラ情報インデックス。
        /// </summary>
        private int _cameraPartSeq;

        /// <summary>
        /// 製造番号。
        /// </summary>
        private int _equipmentId;

        // ------------------------------- プロパティ ------------------------------
        /// <summary>
        /// 機種管理インデックスを参照する。
        /// </summary>
        public int EnableEquipSeq
        {
            get { return _enableEquipSeq; }
            // Only code in this assembly or a derived class can set the index, while the other two
            // properties can be set by any caller.
            protected internal set { _enableEquipSeq = value; }
        }

        /// <summary>
        /// カメラ情報インデックスを参照する。
        /// </summary>
        public int CameraPartSeq
        {
            get { return _cameraPartSeq; }
            set { _cameraPartSeq = value; }
        }

        /// <summary>
        /// 製造番号を参照する。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            // No check is made that the ID refers to a known device.
            set { _equipmentId = value; }
        }
    }
}
