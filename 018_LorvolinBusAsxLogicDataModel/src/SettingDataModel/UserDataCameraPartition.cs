using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ユーザ設定(ｶﾒﾗ表示権限)ﾃﾞｰﾀﾓﾃﾞﾙｸﾗｽ
    /// </summary>
    [Serializable]
    public class UserDataCameraPartition
    {
        /// <summary>
        /// 設備番号
        /// </summary>
        private int _cameraPartEquip;
        /// <summary>
        /// ｶﾒﾗID
        /// </summary>
        private Collection<int> _cameraPartCameraId;

        /// <summary>
        /// 設備番号
        /// </summary>
        public int CameraPartEquip { get { return _cameraPartEquip; } set { _cameraPartEquip = value; } }
        /// <summary>
        /// ｶﾒﾗID
        /// </summary>
        public Collection<int> CameraPartCameraID { get { return this._cameraPartCameraId; } set { this._cameraPartCameraId = value; } }
    }
}
