/*
 * Serializable holder for one camera's external numbering: a sequence ID, an output group number
 * and an output camera number, each an int that defaults to 0.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>カメラ外部連番情報</summary>
    [Serializable()]
    public class ExternalNumberInfoModel
    {
        /// <summary>
        /// カメラ外部連番情報ID
        /// </summary>
        private int _externalSequenceId;

        /// <summary>
        /// カメラ外部連番情報ID
        /// </summary>
        public int ExternalSequenceId
        {
            // The properties only wrap private fields and check nothing, so negative, zero or
            // repeated numbers are stored as given.
            get { return _externalSequenceId; }
            set { _externalSequenceId = value; }
        }

        /// <summary>
        /// 外部出力用カメラグループ番号
        /// </summary>
        private int _externalGroupId;

        /// <summary>
        /// 外部出力用カメラグループ番号
        /// </summary>
        public int ExternalGroupId
        {
            get { return _externalGroupId; }
            set { _externalGroupId = value; }
        }

        /// <summary>
        /// 外部出力用カメラ番号
        /// </summary>
        private int _externalCameraId;

        /// <summary>
        /// 外部出力用カメラ番号
        /// </summary>
        public int ExternalCameraId
        {
            get { return _externalCameraId; }
            set { _externalCameraId = value; }
        }
    }
}
