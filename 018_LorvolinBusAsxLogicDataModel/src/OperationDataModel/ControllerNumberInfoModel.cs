/*
 * Serializable record of three integers: a control order index plus the group and camera sequence
 * numbers it refers to. Each property is a direct get/set over its field, so unset values read as
 * zero.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「カメラ情報取得用録画予定一覧情報表示設定テーブル」のレコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class ControllerNumberInfoModel
    {
        /// <summary>
        /// 制御順序インデックス。
        /// </summary>
        private int _controllerSequenceId;

        /// <summary>
        /// グループシーケンス。
        /// </summary>
        private int _controllerGroupId;

        /// <summary>
        /// カメラシーケンス。
        /// </summary>
        private int _controllerCameraId;

        // ------------------------------- プロパティ ------------------------------ 
        /// <summary>
        /// 制御順序インデックスを参照する。
        /// </summary>
        public int ControllerSequenceId
        {
            get { return _controllerSequenceId; }
            // Any int is stored, negatives included; this class enforces no ordering.
            set { _controllerSequenceId = value; }
        }

        /// <summary>
        /// グループシーケンスを参照する。
        /// </summary>
        public int ControllerGroupId
        {
            get { return _controllerGroupId; }
            set { _controllerGroupId = value; }
        }

        /// <summary>
        /// カメラシーケンスを参照する。
        /// </summary>
        public int ControllerCameraId
        {
            get { return _controllerCameraId; }
            // Returns zero when never set, which this class does not tell apart from a stored
            // zero.
            set { _controllerCameraId = value; }
        }
    }
}
