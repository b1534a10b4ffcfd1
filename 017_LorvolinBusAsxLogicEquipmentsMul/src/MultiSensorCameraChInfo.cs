/*
 * Holds the settings and run-time objects of one camera channel. Settings passed to the
 * constructor are fixed afterwards, except StreamType, which can change while BaseStreamType keeps
 * the constructor value. LogOnInfo, LogOnRetry and AudioStatus are plain read-write slots filled
 * in later. The log-on retry reads ChNumber, ImageFormat, JpegResolution and StreamType from here
 * and writes its result back into LogOnInfo, and preset commands send ChNumber to the device.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// マルチセンサーカメラチャンネル情報クラス
    /// </summary>
    public class MultiSensorCameraChInfo
    {
        #region メンバ変数

        /// <summary>ログオン情報</summary>
        private LogOnInfo _logOnInfo;

        /// <summary>UID取得リトライログオンオブジェクト</summary>
        private LogOnRetry _getUidRetry;

        /// <summary>音声ステータス</summary>
        private AudioStatusComponent _audioStatus;

        /// <summary>チャンネル番号</summary>
        private int _chNumber;

        /// <summary>画像形式</summary>
        private int _imageFormat;

        /// <summary>フレームレート</summary>
        private float _frameRate;

        /// <summary>カメラID</summary>
        private int _cameraId;

        /// <summary>JPEG解像度</summary>
        private int _jpegResolution;

        /// <summary>伝送方法</summary>
        private int _streamType;

        /// <summary>基本伝送方法</summary>
        private int _baseStreamType;

        #endregion

        #region プロパティ

        /// <summary>
        /// ログオン情報のプロパティ
        /// </summary>
        public Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera.LogOnInfo LogOnInfo
        {
            get { return _logOnInfo; }
            // The setter stores the reference as is, with no check, and LogOnRetry replaces it
            // from its own thread.
            set { _logOnInfo = value; }
        }

        /// <summary>
        /// ログオンリトライオブジェクトのプロパティ
        /// </summary>
        public Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera.LogOnRetry LogOnRetry
        {
            get { return _getUidRetry; }
            // Null until a retry object is assigned; the property only stores it and neither
            // starts nor stops it.
            set { _getUidRetry = value; }
        }

        /// <summary>
        /// 音声ステータスのプロパティ
        /// </summary>
        public AudioStatusComponent AudioStatus
        {
            get { return _audioStatus; }
            set { _audioStatus = value; }
        }

        /// <summary>
        /// チャンネル番号のプロパティ
        /// </summary>
        public int ChNumber
        {
            // This is the channel number sent in CGI parameters, separate from the key under which
            // the channel is stored in the equipment's map.
            get { return _chNumber; }
        }

        /// <summary>
        /// 画像形式のプロパティ
        /// </summary>
        public int ImageFormat
        {
            // Kept as int and cast to CompressType by the log-on retry.
            get { return _imageFormat; }
        }

        /// <summary>
        /// フレームレートのプロパティ
        /// </summary>
        public float FrameRate
        {
            get { return _frameRate; }
        }

        /// <summary>
        /// カメラＩＤのプロパティ
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// JPEG解像度のプロパティ
        /// </summary>
        public int JpegResolution
        {
            // Cast to ResolutionType when the log-on retry builds its request.
            get { return _jpegResolution; }
        }

        /// <summary>
        /// 基本伝送方法のプロパティ
        /// </summary>
        public int BaseStreamType
        {
            get { return _baseStreamType; }
        }

        /// <summary>
        /// 伝送方法プロパティ
        /// </summary>
        public int StreamType
        {
            get
            {
                return _streamType;
            }
            set
            {
                // Only the current value changes, so the constructor's original choice can still
                // be read from BaseStreamType after a change.
                _streamType = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        ///  マルチセンサーカメラチャンネル情報クラスのコンストラクタ
        /// </summary>
        public MultiSensorCameraChInfo(int ch, int imageFormat, float frameRate, int cameraId, int JpegResolution, int StreamType)
        {
            _chNumber = ch;
            _imageFormat = imageFormat;
            _frameRate = frameRate;
            _cameraId = cameraId;
            _jpegResolution = JpegResolution;

            _streamType = StreamType;
            // Both fields start from the same argument: StreamType 2 gives 2 for both, and a later
            // set to 1 changes only StreamType.
            _baseStreamType = StreamType;
        }

        #endregion
    }
}
