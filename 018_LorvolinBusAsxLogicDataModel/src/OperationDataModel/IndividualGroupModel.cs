/*
 * Extends CameraGroupModel with a user sequence number and a display order, both serializable ints
 * that default to 0.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>個人用カメラグループ</summary>
    [Serializable()]
    public class IndividualGroupModel : CameraGroupModel
    {
        /// <summary>
        /// ユーザーSEQ
        /// </summary>
        private int _userSeq;

        /// <summary>
        /// ユーザーＳＥＱ
        /// </summary>
        public int UserSeq
        {
            get { return _userSeq; }
            set { _userSeq = value; }
        }

        /// <summary>
        /// 表示順
        /// </summary>
        private int _order;

        /// <summary>
        /// 表示順
        /// </summary>
        public int Order
        {
            // Order is stored as given; nothing here sorts by it or keeps values unique across
            // groups.
            get { return _order; }
            set { _order = value; }
        }
    }
}
