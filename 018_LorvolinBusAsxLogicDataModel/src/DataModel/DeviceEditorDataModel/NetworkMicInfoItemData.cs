namespace DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// ネットワークマイク統合連携用データクラス
    /// </summary>
    public class NetworkMicInfoItemData
    {
        /// <summary>
        /// 連携ch
        /// </summary>
        private int _ch;
        
        /// <summary>
        /// ID
        /// </summary>
        private string _id;
        
        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress;
        
        /// <summary>
        /// ポート番号
        /// </summary>
        private int _port;

        /// <summary>
        /// 全体連携用ch
        /// </summary>
        private int _linkageCh;

        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// AV同時
        /// </summary>
        private bool _avTiming;

        /// <summary>
        /// 連携ch
        /// </summary>
        public int Ch
        {
            // Ch and LinkageCh are separate channel numbers, and nothing here ties one to the
            // other.
            get { return _ch; }
            set { _ch = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        public int Port
        {
            // The port is not range-checked.
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// 全体連携用ch
        /// </summary>
        public int LinkageCh
        {
            get { return _linkageCh; }
            set { _linkageCh = value; }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// AV同時
        /// </summary>
        public bool AvTiming
        {
            // This is a plain flag; what it controls is left to its callers.
            get { return _avTiming; }
            set { _avTiming = value; }
        }
    }
}
