using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// POS連携カメラモデルクラス
    /// </summary>
    [Serializable]
    public class POSLinkageCameraModel
    {
        /// <summary>
        /// 設備ID
        /// </summary>
        private int _eqID;
        /// <summary>
        /// No
        /// </summary>
        private int _no;
        /// <summary>
        /// POS番号
        /// </summary>
        private int _posNo = -1;
        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraID;

        /// <summary>
        /// 設備ID
        /// </summary>
        public int EquipmentID { get { return _eqID; } set { _eqID = value; } }

        /// <summary>
        /// No
        /// </summary>
        public int No { get { return _no; } set { _no = value; } }

        /// <summary>
        /// POS番号
        /// </summary>
        public int POSNumber { get { return _posNo; } set { _posNo = value; } }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID { get { return _cameraID; } set { _cameraID = value; } }
    }
}
