/*
 * Holds the settings of one camera record, from identity and catalog names through login, ports,
 * stream, audio, encryption and tracking options, to allocation and privacy guard values.
 * Instances are duplicated in two ways: Clone calls the copy constructor, which copies field by
 * field from the source's properties, and binary serialization goes through ISerializable, where
 * GetObjectData writes fields under string keys and the private constructor reads the same keys
 * back. The two paths do not cover the same set of fields, so a new field has to be added to each
 * path it must pass through.
 */
using System;
using static Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection;
using System.Runtime.Serialization;
using System.Security.Permissions;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「カメラテーブル」の１レコードに対応したクラス。
    /// </summary>
    [Serializable]
    public sealed partial class CameraModel : ICloneable, ISerializable
    {
        // カメラID
        private int _cameraId;

        // カメラ名称
        private string _cameraName;

        // カメラ情報取得用カメラ名称
        private string _cameraNameGetInfo;

        // Catalog.iniに記述されているチャンネルID
        private int _channelId;

        // 機器ID
        private int _equipmentId;

        // Catalog.iniに記述されている機種名称
        private string _catalogName;

        /// <summary>
        /// 表示用Catalog.iniに記述されている機種名称
        /// </summary>
        private string _dispCatalogName;

        // 機器 ENC チャンネルID
        private int _encChannelId;

        /// <summary>
        /// カタログのバージョン情報
        /// </summary>
        private string _versionNo;

        /// <summary>
        /// カメラログインID。
        /// </summary>
        private string _cameraLogId;

        /// <summary>
        /// カメラログインパスワード。
        /// </summary>
        private string _cameraLogPass;

        /// <summary>
        /// カメラのIPアドレス
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// ポートNo用のHTTPポート番号。
        /// </summary>
        private int _httpPortNo;

        /// <summary>
        /// FTP用のポート番号。
        /// </summary>
        private int _ftpPortNo;

        /// <summary>
        /// パン・チルト・ズームの取得対象
        /// </summary>
        private int _getTarget;

        /// <summary>
        /// パンチルト差分
        /// </summary>
        private int _panTiltType;

        /// <summary>
        /// タイムゾーン
        /// </summary>
        private int _timeZone;

        /// <summary>
        /// 画像サイズ
        /// </summary>
        private int _resolutionType;

        /// <summary>
        /// The only float setting; FrameRate exposes it, and it is serialized under "frameRate" and
        /// read back with typeof(float).
        /// </summary>
        private float _frameRate;

        /// <summary>
        /// 圧縮形式情報。
        /// </summary>
        private int _compressType;

        /// <summary>
        /// カメラログインパスワード(暗号化済み)。
        /// </summary>
        private string _encCameraLogPass;

        /// <summary>
        /// 音声ビットレート。
        /// </summary>
        private int _audioBitrate;

        /// <summary>
        /// 音声送信間隔。
        /// </summary>
        private int _audioInterval;

        /// <summary>
        /// H.264通信モード。
        /// </summary>
        private int _streamType;

        /// <summary>
        /// H.264モバイルモード。
        /// </summary>
        private int _internetModeType;

        /// <summary>
        /// SSLを使用するかどうか。
        /// </summary>
        private int _ssl;

        /// <summary>
        /// 画像・音声を暗号化を使用するかどうか。
        /// </summary>
        private int _cipher;

        /// <summary>
        /// 画像／音声暗号化キー。
        /// </summary>
        private string _cipherKey = string.Empty;

        /// <summary>
        /// 自動追尾機能を使用するかどうか。
        /// </summary>
        private int _autoTracking;

        /// <summary>
        /// 4画面制御を使用するかどうか。
        /// </summary>
        private int _fourStreamMode;

        /// <summary>
        /// 4画面振り分け先カメラー。
        /// </summary>
        private string _fourStreamChName;

        /// <summary>
        /// 各ビューアからのMJPEG、JPEG再生機能を使用するかどうか。
        /// </summary>
        private int _mikami;

        /// <summary>
        /// PC-MORがPTZのイベントを処理するかどうか。
        /// </summary>
        private bool _pcMOREnableFlag;

        /// <summary>
        /// 初回学習数。
        /// </summary>
        private int _pcMorInitialLearn;

        /// <summary>
        /// 定期学習数。
        /// </summary>
        private int _pcMorNormalLearn;

        // ユニークなIDを割り当てるもの
        public int _allocID;

        // 認証方式
        public AuthenticationType _authentication;

        // Catalog.iniに記述されている機種名称のベース名
        public string _baseCatalogName;

        // プライバシーガードの設定値
        public int _aiPrivacyGuard;

        /// <summary>
        /// Second privacy guard value, public like the fields above it and also reachable through
        /// AIPrivacyGuardCh; serialized under "aiPrivacyGuardCh".
        /// </summary>
        public int _aiPrivacyGuardCh;

        /// <summary>
        /// (再生画面のカメラ名称編集処理用)前の情報のカメラグループを取得しているかどうか 
        ///  true：取得済  false：取得していない  
        /// </summary>
        private bool _isSavedDB = false;

        /// <summary>
        /// Exposes _isSavedDB; the copy constructor copies it but GetObjectData does not write it,
        /// so a deserialized instance starts with false.
        /// </summary>
        public Boolean IsSavedDB
        {
            get { return _isSavedDB; }
            set { _isSavedDB = value; }
        }

        /// <summary>
        /// Leaves every field at its default: zero numbers, false flags and null strings, except
        /// _cipherKey, which starts as an empty string.
        /// </summary>
        public CameraModel()
        {
        }

        /// <summary>
        /// Copy constructor behind Clone; it copies each field from the source, mostly through the
        /// source's properties, and a null source throws ArgumentNullException naming "source"
        /// instead of producing an empty copy.
        /// </summary>
        public CameraModel(CameraModel source)
        {
            // The null check comes first so the reads below never dereference a null source.
            if (source != null)
            {
                 // Reference values such as strings are copied as references, not duplicated; for
                 // strings this shares nothing mutable, since strings are immutable.
                 _cameraId = source.CameraId;
                 _cameraName = source.CameraName;
                 _cameraNameGetInfo = source.CameraNameGetInfo;
                 _channelId = source.ChannelId;
                 _equipmentId = source.EquipmentId;
                 _catalogName = source.CatalogName;
                 _dispCatalogName = source.DispCatalogName;
                 _encChannelId = source.EncChannelId;
                 _versionNo = source.VersionNo;
                 // Reads the other instance's private field directly instead of CameraLogId; both
                 // give the same value because that property is a plain pass-through.
                 _cameraLogId = source._cameraLogId;
                 _cameraLogPass = source.CameraLogPass;
                 // The encrypted password is carried over here, although the serialization path
                 // does not write it.
                 _encCameraLogPass = source.EncCameraLogPass;
                 _ipAddress = source.IPAddress;
                 _httpPortNo = source.HttpPortNo;
                 _ftpPortNo = source.FtpPortNo;
                 _getTarget = source.GetTarget;
                 _panTiltType = source.PanTiltType;
                 _timeZone = source.TimeZone;
                 _resolutionType = source.ResolutionType;
                 _frameRate = source.FrameRate;
                 _compressType = source.CompressType;
                 _audioBitrate = source.AudioBitrate;
                 // AudionInterval is the property that backs _audioInterval.
                 _audioInterval = source.AudionInterval;
                 _streamType = source.StreamType;
                 _internetModeType = source.InternetModeType;
                 _ssl = source.Ssl;
                 _cipher = source.Cipher;
                 // Copies the key as it is, so a null key on the source becomes null here despite
                 // the empty-string initializer.
                 _cipherKey = source.CipherKey;
                 _autoTracking = source.AutoTracking;
                 _fourStreamMode = source.FourStreamMode;
                 _fourStreamChName = source.FourStreamChName;
                 _mikami = source.Mikami;
                 _pcMOREnableFlag = source.PCMOREnableFlag;
                 _pcMorInitialLearn = source.PCMORInitialLearn;
                 _pcMorNormalLearn = source.PCMORNormalLearn;
                 // _allocID and the fields after it are public, so they can also be changed
                 // directly without going through their properties.
                 _allocID = source.AllocID;
                 // Copying IsSavedDB makes a clone report the same saved state as its source.
                 _isSavedDB = source.IsSavedDB;
                 _authentication = source.Authentication;
                 _baseCatalogName = source.BaseCatalogName;
                _aiPrivacyGuard = source.AIPrivacyGuard;
                _aiPrivacyGuardCh = source.AIPrivacyGuardCh;

            }
            else throw new ArgumentNullException("source");
        }

        /// <summary>
        /// Deserialization constructor that the formatter calls through ISerializable; being
        /// private, only the serialization machinery and this class can reach it.
        /// </summary>
        private CameraModel(SerializationInfo info, StreamingContext context)
        {
            // A null info throws ArgumentNullException before any key is read.
            if (info == null) throw new ArgumentNullException("info");

            // Each GetValue looks up a key written by GetObjectData and casts the result; if a key
            // is absent, SerializationInfo throws SerializationException, so a stream written
            // without one of these keys cannot be read back by this constructor.
            _cameraId = (int)info.GetValue("cameraId", typeof(int));
            _cameraName = (string)info.GetValue("cameraName", typeof(string));
            _channelId = (int)info.GetValue("channelId", typeof(int));
            _equipmentId = (int)info.GetValue("equipmentId", typeof(int));
            _catalogName = (string)info.GetValue("catalogName", typeof(string));
            _dispCatalogName = (string)info.GetValue("dispCatalogName", typeof(string));
            _encChannelId = (int)info.GetValue("encChannelId", typeof(int));
            _versionNo = (string)info.GetValue("versionNo", typeof(string));
            _cameraLogId = (string)info.GetValue("cameraLogId", typeof(string));
            _cameraLogPass = (string)info.GetValue("cameraLogPass", typeof(string));
            _ipAddress = (string)info.GetValue("ipAddress", typeof(string));
            _httpPortNo = (int)info.GetValue("httpPortNo", typeof(int));
            _ftpPortNo = (int)info.GetValue("ftpPortNo", typeof(int));
            _getTarget = (int)info.GetValue("getTarget", typeof(int));
            _panTiltType = (int)info.GetValue("panTiltType", typeof(int));
            _timeZone = (int)info.GetValue("timeZone", typeof(int));
            _resolutionType = (int)info.GetValue("resolutionType", typeof(int));
            // Requested as float to match the float value GetObjectData writes.
            _frameRate = (float)info.GetValue("frameRate", typeof(float));
            _compressType = (int)info.GetValue("compressType", typeof(int));
            _audioBitrate = (int)info.GetValue("audioBitrate", typeof(int));
            _audioInterval = (int)info.GetValue("audioInterval", typeof(int));
            _streamType = (int)info.GetValue("streamType", typeof(int));
            _internetModeType = (int)info.GetValue("internetModeType", typeof(int));
            _ssl = (int)info.GetValue("ssl", typeof(int));
            _cipher = (int)info.GetValue("cipher", typeof(int));
            // Comes back null if null was stored, replacing the empty-string initializer.
            _cipherKey = (string)info.GetValue("cipherKey", typeof(string));
            _autoTracking = (int)info.GetValue("autoTracking", typeof(int));
            _fourStreamMode = (int)info.GetValue("fourStreamMode", typeof(int));
            _fourStreamChName = (string)info.GetValue("fourStreamChName", typeof(string));
            _mikami = (int)info.GetValue("mikami", typeof(int));
            _pcMOREnableFlag = (bool)info.GetValue("pcMOREnableFlag", typeof(bool));
            _pcMorInitialLearn = (int)info.GetValue("pcMorInitialLearn", typeof(int));
            _pcMorNormalLearn = (int)info.GetValue("pcMorNormalLearn", typeof(int));
            _allocID = (int)info.GetValue("allocID", typeof(int));
            // Requested as int and then cast to AuthenticationType; the formatter converts the
            // stored value to int before the cast.
            _authentication = (AuthenticationType)info.GetValue("authentication", typeof(int));
            _baseCatalogName = (string)info.GetValue("baseCatalogName", typeof(string));
            _aiPrivacyGuard = (int)info.GetValue("aiPrivacyGuard", typeof(int));
            // Fields not read here, namely _cameraNameGetInfo, _encCameraLogPass and _isSavedDB,
            // keep their defaults of null, null and false in the deserialized instance.
            _aiPrivacyGuardCh = (int)info.GetValue("aiPrivacyGuardCh", typeof(int));
        }

        /// <summary>
        /// The attribute demands the SerializationFormatter permission from callers, so under code
        /// access security only code granted it can pull the field values, login password and
        /// cipher key included, out through this method.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info throws ArgumentNullException before anything is written.
            if (info == null) throw new ArgumentNullException("info");

            // Every key string here must match the one read in the private constructor exactly;
            // renaming a key on only one side makes deserialization throw for it.
            info.AddValue("cameraId", _cameraId);
            info.AddValue("cameraName", _cameraName);
            info.AddValue("channelId", _channelId);
            info.AddValue("equipmentId", _equipmentId);
            info.AddValue("catalogName", _catalogName);
            info.AddValue("dispCatalogName", _dispCatalogName);
            info.AddValue("encChannelId", _encChannelId);
            info.AddValue("versionNo", _versionNo);
            info.AddValue("cameraLogId", _cameraLogId);
            // The plain password goes out under "cameraLogPass"; the encrypted form in
            // _encCameraLogPass is not written.
            info.AddValue("cameraLogPass", _cameraLogPass);
            info.AddValue("ipAddress", _ipAddress);
            info.AddValue("httpPortNo", _httpPortNo);
            info.AddValue("ftpPortNo", _ftpPortNo);
            info.AddValue("getTarget", _getTarget);
            info.AddValue("panTiltType", _panTiltType);
            info.AddValue("timeZone", _timeZone);
            info.AddValue("resolutionType", _resolutionType);
            info.AddValue("frameRate", _frameRate);
            info.AddValue("compressType", _compressType);
            info.AddValue("audioBitrate", _audioBitrate);
            info.AddValue("audioInterval", _audioInterval);
            info.AddValue("streamType", _streamType);
            info.AddValue("internetModeType", _internetModeType);
            info.AddValue("ssl", _ssl);
            info.AddValue("cipher", _cipher);
            info.AddValue("cipherKey", _cipherKey);
            info.AddValue("autoTracking", _autoTracking);
            info.AddValue("fourStreamMode", _fourStreamMode);
            info.AddValue("fourStreamChName", _fourStreamChName);
            info.AddValue("mikami", _mikami);
            info.AddValue("pcMOREnableFlag", _pcMOREnableFlag);
            info.AddValue("pcMorInitialLearn", _pcMorInitialLearn);
            info.AddValue("pcMorNormalLearn", _pcMorNormalLearn);
            info.AddValue("allocID", _allocID);
            // Stored as its own type here, while the constructor asks for it back as int.
            info.AddValue("authentication", _authentication);
            info.AddValue("baseCatalogName", _baseCatalogName);
            info.AddValue("aiPrivacyGuard", _aiPrivacyGuard);
            info.AddValue("aiPrivacyGuardCh", _aiPrivacyGuardCh);
        }

        // ------------------------------- プロパティ ------------------------------  
        /// <summary>
        /// カメラIDを参照する。
        /// </summary>
        public int CameraId
        {
            // Plain pass-through; no validation or uniqueness check is made on the ID.
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// カメラ名称を参照する。
        /// </summary>
        public string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }

        /// <summary>
        /// カメラ情報取得用のカメラ名称を参照する。
        /// </summary>
        public string CameraNameGetInfo
        {
            get { return _cameraNameGetInfo; }
            // This value survives Clone but not serialization, since neither GetObjectData nor the
            // private constructor handles it.
            set { _cameraNameGetInfo = value; }
        }
        /// <summary>
        /// チャンネルIDを参照する。
        /// </summary>
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// 機器IDを参照する。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        /// <summary>
        /// Catalog.iniに記述されている機種名称を参照する。
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        /// <summary>
        /// 表示用のCatalog.iniに記述されている機種名称を参照する。
        /// </summary>
        public string DispCatalogName
        {
            // Kept apart from CatalogName; nothing here derives one from the other, so each is set
            // on its own.
            get { return _dispCatalogName; }
            set { _dispCatalogName = value; }
        }

        /// <summary>
        /// 機器 ENC チャンネルIDを参照する。
        /// </summary>
        public int EncChannelId
        {
            get { return _encChannelId; }
            set { _encChannelId = value; }
        }

        /// <summary>
        /// カタログのバージョン情報を参照する。
        /// </summary>
        public string VersionNo
        {
            get { return _versionNo; }
            set { _versionNo = value; }
        }

        /// <summary>
        /// カメラログインIDを参照する。
        /// </summary>
        public string CameraLogId
        {
            get { return _cameraLogId; }
            set { _cameraLogId = value; }
        }

        /// <summary>
        /// カメラログインパスワードを参照する。
        /// </summary>
        public string CameraLogPass
        {
            get { return _cameraLogPass; }
            set { _cameraLogPass = value; }
        }

        /// <summary>
        /// カメラのIPアドレスを参照する。
        /// </summary>
        public string IPAddress
        {
            // Stored as a plain string; no address format is checked.
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// ポートNo用のHTTPポート番号を参照する。
        /// </summary>
        public int HttpPortNo
        {
            // Any int is accepted; nothing limits it to a port range.
            get { return _httpPortNo; }
            set { _httpPortNo = value; }
        }

        /// <summary>
        /// FTP用のポート番号を参照する。
        /// </summary>
        public int FtpPortNo
        {
            get { return _ftpPortNo; }
            set { _ftpPortNo = value; }
        }

        /// <summary>
        /// パン・チルト・ズームの取得対象を参照する。
        /// </summary>
        public int GetTarget
        {
            get { return _getTarget; }
            set { _getTarget = value; }
        }

        /// <summary>
        /// パンチルト差分を参照する。
        /// </summary>
        public int PanTiltType
        {
            get { return _panTiltType; }
            set { _panTiltType = value; }
        }

        /// <summary>
        /// タイムゾーンを参照する。
        /// </summary>
        public int TimeZone
        {
            get { return _timeZone; }
            set { _timeZone = value; }
        }

        /// <summary>
        /// 画像サイズを参照する。
        /// </summary>
        public int ResolutionType
        {
            get { return _resolutionType; }
            set { _resolutionType = value; }
        }

        /// <summary>
        /// データ表示フレームレートを参照する。
        /// </summary>
        public float FrameRate
        {
            // Float unlike the other numeric settings; both copying and serialization keep it as
            // float.
            get { return _frameRate; }
            set { _frameRate = value; }
        }

        /// <summary>
        /// 圧縮形式情報を参照する。
        /// </summary>
        public int CompressType
        {
            get { return _compressType; }
            set { _compressType = value; }
        }

        /// <summary>
        /// カメラログインパスワード(暗号化済み)を参照、取得する。
        /// </summary>
        public string EncCameraLogPass
        {
            // Plain pass-through; nothing here computes this from CameraLogPass, so the two are
            // set independently.
            get
            {
                return _encCameraLogPass;
            }
            set
            {
                _encCameraLogPass = value;
            }
        }

        /// <summary>
        /// 音声ビットレートを参照する。
        /// </summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
            set { _audioBitrate = value; }
        }

        /// <summary>
        /// 音声送信間隔を参照する。
        /// </summary>
        public int AudionInterval
        {
            // Reads and writes _audioInterval, which is serialized under "audioInterval".
            get { return _audioInterval; }
            set { _audioInterval = value; }
        }

        /// <summary>
        /// H.264通信モードを参照する。
        /// </summary>
        public int StreamType
        {
            get { return _streamType; }
            set { _streamType = value; }
        }

        /// <summary>
        /// H.264モバイルモードを参照する。
        /// </summary>
        public int InternetModeType
        {
            get { return _internetModeType; }
            set { _internetModeType = value; }
        }

        /// <summary>
        /// SSLを使用するかどうかを参照する。
        /// </summary>
        public int Ssl
        {
            // An int rather than a bool; this class checks no particular values.
            get { return _ssl; }
            set { _ssl = value; }
        }

        /// <summary>
        /// 画像・音声を暗号化を使用するかどうかを参照する。
        /// </summary>
        public int Cipher
        {
            get { return _cipher; }
            set { _cipher = value; }
        }

        /// <summary>
        /// 画像／音声暗号化キーを参照する。
        /// </summary>
        public string CipherKey
        {
            get { return _cipherKey; }
            set
            {
                // Accepts null, replacing the empty-string initial value; neither ToString nor
                // serialization turns it back into an empty string.
                _cipherKey = value;
            }
        }

        /// <summary>
        /// 自動追尾機能を使用するかどうか。
        /// </summary>
        public int AutoTracking
        {
            get { return _autoTracking; }
            set { _autoTracking = value; }
        }

        /// <summary>
        /// 4画面制御を使用するかどうか。
        /// </summary>
        public int FourStreamMode
        {
            get { return _fourStreamMode; }
            set { _fourStreamMode = value; }
        }

        /// <summary>
        /// 4画面振り分け先カメラーを参照する。
        /// </summary>
        public string FourStreamChName
        {
            get { return _fourStreamChName; }
            set { _fourStreamChName = value; }
        }

        /// <summary>
        /// 各ビューアからのMJPEG、JPEG再生機能を使用するかどうかを参照する。
        /// </summary>
        public int Mikami
        {
            // An int flag like the others; no values are checked.
            get { return _mikami; }
            set { _mikami = value; }
        }

        /// <summary>
        /// PC-MORがPTZのイベントを処理するかどうかを参照する。
        /// </summary>
        public bool PCMOREnableFlag
        {
            get { return _pcMOREnableFlag; }
            set { _pcMOREnableFlag = value; }
        }

        /// <summary>
        /// 初回学習数を参照する。
        /// </summary>
        public int PCMORInitialLearn
        {
            get { return _pcMorInitialLearn; }
            set { _pcMorInitialLearn = value; }
        }

        /// <summary>
        /// 定期学習数を参照する。
        /// </summary>
        public int PCMORNormalLearn
        {
            get { return _pcMorNormalLearn; }
            set { _pcMorNormalLearn = value; }
        }

        /// <summary>
        /// ユニークに割り当てられたIDを参照する。
        /// </summary>
        public int AllocID
        {
            // The field is also public as _allocID, so this property and direct field access use
            // the same storage.
            get { return _allocID; }
            set { _allocID = value; }
        }

        /// <summary>
        /// 認証方式。
        /// </summary>
        public AuthenticationType Authentication
        {
            // Also reachable through the public _authentication field.
            get { return _authentication; }
            set { _authentication = value; }
        }

        /// <summary>
        /// Catalog.iniに記述されている機種名称のベース名。
        /// </summary>
        public string BaseCatalogName
        {
            get { return _baseCatalogName; }
            set { _baseCatalogName = value; }
        }

        /// <summary>
        /// プライバシーガード
        /// </summary>
        public int AIPrivacyGuard
        {
            // AIPrivacyGuard and AIPrivacyGuardCh share a summary but back separate fields and
            // separate serialization keys.
            get { return _aiPrivacyGuard; }
            set { _aiPrivacyGuard = value; }
        }

        /// <summary>
        /// プライバシーガード
        /// </summary>
        public int AIPrivacyGuardCh
        {
            get { return _aiPrivacyGuardCh; }
            set { _aiPrivacyGuardCh = value; }
        }



        // メソッド
        /// <summary>
        /// テキスト形式の表現を取得します。
        /// </summary>
        /// <returns>テキスト形式の表現を格納した String オブジェクト。</returns>
        public override string ToString()
        {
            // A null name returns the placeholder "--" instead of null, so callers that print the
            // model always get text.
            if (_cameraName == null) return "--";
            // An empty name also maps to "--", while a single space has length 1 and is returned
            // unchanged; for example "" gives "--" and "Cam1" gives "Cam1".
            if (_cameraName.Length <= 0) return "--";
            return _cameraName;
        }

        /// <summary>
        /// 現在のインスタンスと等しいコピーを格納した、新しいオブジェクトを生成します。 
        /// </summary>
        /// <returns> 
        /// 現在 
        /// のインスタンスと等しいコピーを格納した、新しいオブジェクト。
        /// </returns>
        public object Clone()
        {
            // Delegates to the copy constructor, so a clone carries exactly the fields that
            // constructor copies, IsSavedDB and the encrypted password included, and shares string
            // references with this instance.
            return new CameraModel(this);
        }
    }
}
