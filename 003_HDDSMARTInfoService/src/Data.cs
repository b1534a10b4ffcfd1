/*
 * Carries one queued work item for the service: the equipment to query, when the request started,
 * which kind of information to fetch and how many times it has been retried. DataQueue compares
 * items by TargetEqModel.Equals, so it holds at most one item per equipment model.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;

namespace HDDSMARTInfoService
{
    public class Data
    {
        /// <summary>
        /// 対象エンコーダモデル
        /// </summary>
        public EquipmentModel TargetEqModel
        {
            get { return _targetEqModel; }
            set { _targetEqModel = value; }
        }

        /// <summary>
        /// 取得開始時間
        /// </summary>
        public DateTime GetTime
        {
            get { return _getTime; }
            set { _getTime = value; }
        }

        /// <summary>
        /// 情報取得種別
        /// </summary>
        public GetInfoType InfoType
        {
            get { return _infoType; }
            set { _infoType = value; }
        }

        /// <summary>
        /// リトライ回数
        /// </summary>
        public int RetryCount
        {
            get { return _retryCount; }
            set { _retryCount = value; }
        }

        /// <summary>
        /// Starts as null until a caller assigns the target.
        /// </summary>
        private EquipmentModel _targetEqModel = null;
        /// <summary>
        /// DateTime.MinValue marks a start time that has not been set.
        /// </summary>
        private DateTime _getTime = DateTime.MinValue;
        private GetInfoType _infoType = GetInfoType.None;
        private int _retryCount = 0;

        /// <summary>
        /// 情報取得種別
        /// </summary>
        public enum GetInfoType
        {
            /// <summary>
            /// None is the default held by new items.
            /// </summary>
            None = 0,
            HDDSmart = 1,
            RecodingInfo = 2,
            /// <summary>
            /// Numerically 3 is HDDSmart (1) plus RecodingInfo (2).
            /// </summary>
            Both = 3
        }
    }
}
