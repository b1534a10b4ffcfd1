/*
 * Holds what a camera logon yields: user ID, delivery and multicast settings, the logon result
 * code, audio parameters, capture mode, per-stream automatic setting and RTSP modes for H.264 and
 * H.265, aspect ratio and resolution. Each property is a plain get/set over its own field, with no
 * checks or side effects. The constructor calls CameraDataClear, which can also be called later to
 * return an instance to the same defaults. Clone gives a field-by-field copy. LogOnCgiSender
 * receives instances of this type from CgiSender and may adjust Result afterwards.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>カメラ接続時の情報</summary>
    public class LogOnInfo : ICloneable
    {
        // ASCA-01_サポート機能仕様書 vol4.xls Ver.1.1 No870より
        public const string Qxga = "2048";
        /// <summary>
        /// These public constants are strings, whereas Resolution is an int, so comparing one with
        /// the other needs a conversion.
        /// </summary>
        public const string FourVga = "1280";
        public const string Svga = "800";
        public const string Vga = "640";
        public const string QVga = "320";
        // XS-2.0_gilgamesh_サポート機能仕様書_vol4.xls ver3.9のCGI設計表_20100226で記述あり
        public const string Fhd = "1920";
        public const string P160 = "160";
        public const string P400 = "400";
        public const string Uxga = "1600";
        // @Add IPSDBセッションタイム #16222 2020/11/18
        public const string P3840 = "3840";
        public const string P2560 = "2560";
        // @End

        /** ユーザID */
        private string _uid;

        /** 配信動作種別 */
        private Delivery _delivery;

        /** マルチキャストアドレス */
        private string _multicastAddress;

        /** Udpポート番号 */
        private int _udpPort;

        /** logOnの結果（正常、NG、馬力不足） */
        private LogOnResult _logOnResult;

        /** UDP で送受信時に使用するポート番号。1025～65534 の範囲における偶数*/
        private int _audioUdpPort;

        /** 音声圧縮レート。kbps で指定 */
        private int _audioBitrate;

        /** 音声入出力制御 */
        private AudioMode _audioMode;

        /** 入力音声のサンプリングレートおよびサンプリング方式 */
        private int _inInterval;

        /** 出力音声のサンプリングレートおよびサンプリング方式 */
        private int _outInterval;

        /** 接続先 UDP ポート番号。 */
        private int _outPort;

        /** 画像取得モード */
        private ImageCapture _imageCaptureMode;

        /** H.264の自動設定モード */
        private MultiAutoSetting _multiAutoSettingMode_H264_1;
        /// <summary>
        /// The four slots per codec are independent fields, and CameraDataClear sets all eight to
        /// MultiAutoSetting.None.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_H264_2;
        private MultiAutoSetting _multiAutoSettingMode_H264_3;
        private MultiAutoSetting _multiAutoSettingMode_H264_4;

        /** H.265の自動設定モード */
        private MultiAutoSetting _multiAutoSettingMode_H265_1;
        private MultiAutoSetting _multiAutoSettingMode_H265_2;
        private MultiAutoSetting _multiAutoSettingMode_H265_3;
        private MultiAutoSetting _multiAutoSettingMode_H265_4;

        /** 音声圧縮形式 */
        private AudioCodecType _audioCodec;

        /** RTSP設定モード */
        private int _rtspMode_h264_1;
        /// <summary>
        /// RTSP modes are plain ints that read 0 after clearing, and no range is enforced on them
        /// here.
        /// </summary>
        private int _rtspMode_h264_2;
        private int _rtspMode_h264_3;
        private int _rtspMode_h264_4;
        // @Add IPSDBセッションタイム #16222 2020/11/18
        private int _rtspMode_h265_1;
        private int _rtspMode_h265_2;
        private int _rtspMode_h265_3;
        private int _rtspMode_h265_4;
        // @End

        /// <summary>アスペクト比</summary>
        private RatioType _ratio;

        /// <summary>
        /// Starts at -1 after clearing, so a Resolution of 0 is a value that was assigned rather
        /// than the default.
        /// </summary>
        private int _resolution;
        #region プロパティ

        /// <summary>ユーザId</summary>
        public string Uid
        {
            get
            {
                return _uid;
            }
            set
            {
                _uid = value;
            }
        }
        /// <summary>配信動作種別</summary>
        public Delivery Delivery
        {
            get
            {
                return _delivery;
            }
            set
            {
                _delivery = value;
            }
        }

        /// <summary>マルチキャストアドレス</summary>
        public string MulticastAddress
        {
            // The setter stores any text as given and does not parse or check it as an address.
            get
            {

                return _multicastAddress;

            }
            set
            {

                _multicastAddress = value;

            }
        }


        /// <summary>Udpポート番号</summary>
        public int UdpPort
        {
            get
            {

                return _udpPort;

            }
            set
            {

                _udpPort = value;

            }
        }

        /// <summary>logOnの結果（正常、NG、馬力不足）</summary>
        public LogOnResult Result
        {
            // Starts as NG, so an instance whose Result nobody updated reads as a failed logon.
            get
            {
                return _logOnResult;
            }
            set
            {
                _logOnResult = value;
            }
        }

        #region 追加分

        /// <summary>
        /// UDP で送受信時に使用するポート番号。1025～65534 の範囲の偶数
        /// </summary>
        public int AudioUdpPort
        {
            get
            {

                return _audioUdpPort;

            }
            // The setter stores any int; the even range from 1025 to 65534 named in the field note
            // is not checked here, so callers must keep it.
            set
            {

                _audioUdpPort = value;

            }
        }

        /// <summary>
        /// 音声圧縮レート。kbps で指定
        /// </summary>
        public int AudioBitrate
        {
            get
            {

                return _audioBitrate;

            }
            set
            {

                _audioBitrate = value;

            }
        }

        /// <summary>
        /// 音声入出力制御
        /// </summary>
        public AudioMode AudioMode
        {
            get
            {

                return _audioMode;

            }
            set
            {

                _audioMode = value;

            }
        }

        /// <summary>
        /// 入力音声のサンプリングレートおよびサンプリング方式
        /// </summary>
        public int InInterval
        {
            get
            {

                return _inInterval;

            }
            set
            {

                _inInterval = value;

            }
        }

        /// <summary>
        /// 出力音声のサンプリングレートおよびサンプリング方式
        /// </summary>
        public int OutInterval
        {
            get
            {

                return _outInterval;

            }
            set
            {

                _outInterval = value;

            }
        }

        /// <summary>
        /// 接続先 UDP ポート番号。
        /// </summary>
        public int OutPort
        {
            get
            {

                return _outPort;

            }
            set
            {

                _outPort = value;

            }
        }

        /// <summary>
        /// 画像取得モード
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            // Starts as ImageCapture.None, so on LogOnCgiSender's JPEG path an unset mode never
            // matches Mode13 and never produces ResolutionError.
            get
            {

                return _imageCaptureMode;

            }
            set
            {

                _imageCaptureMode = value;

            }
        }

        /// <summary>
        /// H.264の自動設定モード設定
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get
            {

                return _multiAutoSettingMode_H264_1;

            }
            set
            {

                _multiAutoSettingMode_H264_1 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get
            {

                return _multiAutoSettingMode_H264_2;

            }
            set
            {

                _multiAutoSettingMode_H264_2 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H264_3
        {
            get
            {

                return _multiAutoSettingMode_H264_3;

            }
            set
            {

                _multiAutoSettingMode_H264_3 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H264_4
        {
            get
            {

                return _multiAutoSettingMode_H264_4;

            }
            set
            {

                _multiAutoSettingMode_H264_4 = value;

            }
        }

        /// <summary>
        /// H.265の自動設定モード設定
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H265_1
        {
            get
            {

                return _multiAutoSettingMode_H265_1;

            }
            set
            {

                _multiAutoSettingMode_H265_1 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H265_2
        {
            get
            {

                return _multiAutoSettingMode_H265_2;

            }
            set
            {

                _multiAutoSettingMode_H265_2 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H265_3
        {
            get
            {

                return _multiAutoSettingMode_H265_3;

            }
            set
            {

                _multiAutoSettingMode_H265_3 = value;

            }
        }
        public MultiAutoSetting MultiAutoSettingMode_H265_4
        {
            get
            {

                return _multiAutoSettingMode_H265_4;

            }
            set
            {

                _multiAutoSettingMode_H265_4 = value;

            }
        }

        /// <summary>
        /// 音声圧縮形式
        /// </summary>
        public AudioCodecType AudioCodec
        {
            get
            {

                return _audioCodec;
            }
            set
            {

                _audioCodec = value;
            }
        }

        /// <summary>
        /// RTSPモード設定
        /// </summary>
        public int RtspMode_h264_1
        {
            get { return _rtspMode_h264_1; }
            set { _rtspMode_h264_1 = value; }
        }
        public int RtspMode_h264_2
        {
            get { return _rtspMode_h264_2; }
            set { _rtspMode_h264_2 = value; }
        }
        public int RtspMode_h264_3
        {
            get { return _rtspMode_h264_3; }
            set { _rtspMode_h264_3 = value; }
        }
        public int RtspMode_h264_4
        {
            get { return _rtspMode_h264_4; }
            set { _rtspMode_h264_4 = value; }
        }
        public int RtspMode_h265_1
        {
            get { return _rtspMode_h265_1; }
            set { _rtspMode_h265_1 = value; }
        }
        public int RtspMode_h265_2
        {
            get { return _rtspMode_h265_2; }
            set { _rtspMode_h265_2 = value; }
        }
        public int RtspMode_h265_3
        {
            get { return _rtspMode_h265_3; }
            set { _rtspMode_h265_3 = value; }
        }
        public int RtspMode_h265_4
        {
            get { return _rtspMode_h265_4; }
            set { _rtspMode_h265_4 = value; }
        }

        /// <summary>
        /// アスペクト比
        /// </summary>
        public RatioType Ratio
        {
            // Defaults to RatioType.four_three after clearing, so an unfilled instance cannot be
            // told apart from one whose ratio was set to that value.
            get { return _ratio; }
            set { _ratio = value; }
        }

        public int Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }

        #endregion
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Clearing in the constructor gives every field a defined starting value, so a new
            // instance and a cleared one are identical.
            this.CameraDataClear();
        }

        /// <summary>クローン生成</summary>
        /// <returns>複製</returns>
        public object Clone()
        {

            // MemberwiseClone copies each field into a new object, so assigning a property on the
            // clone leaves the original unchanged; the result is typed object and needs a cast to
            // LogOnInfo.
            return MemberwiseClone();

        }

        /// <summary>カメラ系データをクリア</summary>
        public void CameraDataClear()
        {
            // Every field is reset in this one place, so a new field must be added here as well or
            // it keeps its old value when an instance is cleared for reuse.
            this._uid = string.Empty;

            // DualJpeg is the delivery an instance reports when nothing has set Delivery since
            // clearing.
            this._delivery = Delivery.DualJpeg;

            // Strings are cleared to empty rather than null, so Uid and MulticastAddress can be
            // passed to string methods without a null check unless a caller assigns null.
            this._multicastAddress = string.Empty;
            this._udpPort = 0;

            this._logOnResult = LogOnResult.NG;
            this._imageCaptureMode = ImageCapture.None;
            this._multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H264_3 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H264_4 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H265_1 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H265_2 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H265_3 = MultiAutoSetting.None;
            this._multiAutoSettingMode_H265_4 = MultiAutoSetting.None;
            this._rtspMode_h264_1 = 0;
            this._rtspMode_h264_2 = 0;
            this._rtspMode_h264_3 = 0;
            this._rtspMode_h264_4 = 0;
            this._rtspMode_h265_1 = 0;
            this._rtspMode_h265_2 = 0;
            this._rtspMode_h265_3 = 0;
            this._rtspMode_h265_4 = 0;
            this._ratio = RatioType.four_three;
            this._resolution = -1;
            this._audioUdpPort = 0;
            this._audioBitrate = 0;
            // The literal 0 converts to the AudioMode member whose underlying value is 0,
            // whichever name that member has.
            this._audioMode = 0;
            this._inInterval = 0;
            this._outInterval = 0;
            this._outPort = 0;
            this._audioCodec = AudioCodecType.None;
        }
    }
}
