/*
 * Represents one network microphone linked to a camera and feeds its audio settings into a media
 * control. Given a linked camera ID, the constructor checks the mic permission and loads the
 * linkage and mic records. Every later getter, the URL builders and the error reporting read these
 * records, and without them CheckNetworkMicLinkageCamera is false. SendLogOnCgi then calls the
 * logon CGI and keeps the returned LogOnInfo. SetNetworkMicCommon uses its UID, delivery mode and
 * bitrate to set credentials, proxy and either HTTP or RTP reception, saving the send settings
 * before the change and writing them back after it. A logon that does not end Ok raises a network
 * error event whose log ID comes from GetMessageId.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using  Lorvolin.Bus.Asx.FW.Account;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// ネットワークマイクのコンポーネント
    /// </summary>
    /// <remarks></remarks>
    public class MicComponent : IndependEquipment, IDisposable
    {
        /// <summary>
        /// マイク音声が不正な場合のリソースキー
        /// </summary>
        public const string RESOURCE_KEY_NETWORK_MIC_INVALID_SOUND = "NW_LOG_NETWORK_MIC_INVALID_SOUND";

        /// <summary>
        /// マイク情報取得コマンド名
        /// CommandAuth.config の Command_Name 属性値
        /// </summary>
        private const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";

        /// <summary>
        /// UID取得Cgiコマンド名
        /// </summary>
        private const string CGI_NAME_GET_UID = "NetworkMic_Getuid_Cgi";
        
        /// <summary>
        /// ログオン情報
        /// </summary>
        /// <remarks></remarks>
        private LogOnInfo _logOnInfo = new LogOnInfo();

        /// <summary>
        /// マイク情報
        /// </summary>
        /// <remarks></remarks>
        private EquipmentModel _networkMicInfo;

        /// <summary>
        /// カメラマイクリンク情報
        /// </summary>
        /// <remarks></remarks>
        private NetworkMicModel _linkageInfo;

        /// <summary>
        /// 送信先の生存応答通知周期（秒）
        /// </summary>
        /// <remarks></remarks>
        private int _sendHealthCheckTime;
        /// <summary>
        /// 送信先のキープアライブチェック URL
        /// </summary>
        /// <remarks></remarks>
        private string _sendHealthCheckUrl;
        /// <summary>
        /// 送信先のポート番号
        /// </summary>
        /// <remarks></remarks>
        private int _sendHttpPort;
        /// <summary>
        /// 送信先への再送信回数
        /// </summary>
        /// <remarks></remarks>
        private int _sendRetryCount;
        /// <summary>
        /// 送信先への再送信周期（単位：ミリ秒）
        /// </summary>
        /// <remarks></remarks>
        private int _sendRetryTime;
        
        /// <summary>
        /// ログオン情報
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public LogOnInfo LogOnInfo {
            get {
                return _logOnInfo;
            }
            // Replacing the info from outside changes what SetNetworkMicCommon, SetInternetMode
            // and the error message lookup read.
            set {
                _logOnInfo = value;
            }
        }
        
        /// <summary>
        /// 機器能力値（型番）（定数扱い）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public EquipmentType EquipmentType {
            get {
                return _equipmentType;
            }
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public MicComponent()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="copy"></param>
        /// <remarks></remarks>
        public MicComponent(int cameraID, bool copy)
        {
            // A cameraID of 0 skips all loading, leaving the mic and linkage fields null, so
            // CheckNetworkMicLinkageCamera returns false and the getters cannot be used.
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "MicComponent() cameraID = " + cameraID);

            //コピー対象のカメラがマイクリンクカメラか確認する
            if (cameraID != 0) //リンク情報がある場合
            {
                //マイク参照権限がない場合音声をOFFにする
                CommandInfo commandInfo;
                // Without an Ok status for the mic-info command, the component stays unlinked,
                // exactly as with cameraID 0.
                PermissionController.Instance.QueryCommand(
                    COMMAND_TYPE_NETWORK_MIC_NFO, null, out commandInfo);

                if (commandInfo != null
                    && commandInfo.CommandStatus == CommandStatus.Ok) //権限がある
                {
                    //リンク情報取得
                    NetworkMicModel micLinkageInfo = null;
                    // A return of 0 is treated as success; any other value leaves the component
                    // unlinked.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(
                        cameraID, ref micLinkageInfo, false) == 0)
                    {
                        //リンク情報から、同マイクを再取得
                        EquipmentModel equipment = null;
                        // The mic is loaded by the NetworkMicId held in the linkage, not by
                        // cameraID.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetNetworkMicInfo(
                            micLinkageInfo.NetworkMicId, ref equipment) == 0)
                        {
                            // With copy set, the CameraList entry with key 1 is overwritten with
                            // the mic record's own address, port and login. GetMicHostName,
                            // GetMicPort, GetUserName and GetPassword all read that entry, so they
                            // then return those values.
                            if (copy)
                            {
                                //接続情報を記録する
                                equipment.CameraList[1].IPAddress = equipment.IPAddress;
                                equipment.CameraList[1].HttpPortNo = equipment.HttpPortNo;
                                equipment.CameraList[1].CameraLogId = equipment.EquipmentLoginId;
                                equipment.CameraList[1].CameraLogPass = equipment.EquipmentLoginPass;
                            }

                            // Both fields are assigned only here, after every lookup succeeded,
                            // and their being non-null is what enables
                            // CheckNetworkMicLinkageCamera and both error events.
                            _networkMicInfo = equipment;
                            _linkageInfo = micLinkageInfo;

                            // For equipment type 5, proxy, internet mode, SSL and authentication
                            // come from the mic record. For any other type only internet mode is
                            // set, from the key-1 camera entry, and the proxy, SSL and
                            // authentication fields keep their current values.
                            if (equipment.EquipmentType == 5)
                            {
                                //プロキシ設定
                                _proxySetting = equipment.UseHttpFlag;
                                if (this.ProxySetting)
                                {
                                    //システム設定取得
                                    SystemSettingModel model = null;
                                    // System settings are read only when the mic uses a proxy, and
                                    // a null proxy address is turned into an empty string for both
                                    // name fields.
                                    ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref model);

                                    _proxyName = model.HttpProxyAddress;
                                    _convertedProxyName = model.HttpProxyAddress;
                                    if (_proxyName == null)
                                    {
                                        _proxyName = string.Empty;
                                        _convertedProxyName = string.Empty;
                                    }
                                    _proxyPort = model.HttpProxyPortNo;
                                }
                                _internetModeSetting = equipment.UseFtpFlag;
                                _sslFlag = equipment.SslFlag;
                                _authentication = equipment.Authentication;
                            }
                            else
                            {
                                // Only InternetModeType 1 turns internet mode on; any other value
                                // means local mode, which SetNetworkMicCommon serves over RTP.
                                if (equipment.CameraList[1].InternetModeType == 1)
                                {
                                    _internetModeSetting = true;
                                }
                                else
                                {
                                    _internetModeSetting = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion //コンストラクタ

        #region CheckNetworkMicLinkageCamera
        /// <summary>
        /// マイクリンクカメラチェック (AXM-4393対応版)
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool CheckNetworkMicLinkageCamera()
        {
            APLog.Print("ExtractionAudioManager", APLog.LogLevel.Debug, "CheckExtractionAudioEnable()");

            bool flag = false;
            if ((_networkMicInfo != null) && (_linkageInfo != null))
            {
                // True only when the constructor found both the linkage and the mic record; the
                // getters below dereference the mic record, so they throw NullReferenceException
                // when this is false.
                flag = true;
            }
            return flag;
        }
        #endregion //CheckNetworkMicLinkageCamera

        #region GetMicHostName
        /// <summary>
        /// コンピューター名・IPアドレスの取得メソッド
        /// </summary>
        /// <returns>コンピューター名・IPアドレス</returns>
        public string GetMicHostName()
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "GetMicConvertedHostName()");

            // CameraList[1] is a lookup by key 1, not by position; whether it holds the mic's own
            // address depends on the constructor's copy flag.
            return _networkMicInfo.CameraList[1].IPAddress;
        }
        #endregion

        #region GetMicPort
        /// <summary>
        /// Httpポート番号の取得メソッド
        /// </summary>
        /// <returns>Httpポート番号</returns>
        public int GetMicPort()
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "GetMicPort()");

            return _networkMicInfo.CameraList[1].HttpPortNo;
        }
        #endregion
        
        #region GetUserName
        /// <summary>
        /// マイクへのログイン名の取得メソッド
        /// </summary>
        /// <returns>ログイン名</returns>
        public string GetUserName()
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "GetUserName()");

            // An empty name makes SetNetworkMicCommon send empty credentials instead of this
            // login.
            return _networkMicInfo.CameraList[1].CameraLogId;
        }
        #endregion

        #region GetPassword
        /// <summary>
        /// パスワードの取得メソッド
        /// </summary>
        /// <returns>パスワード</returns>
        public SecureString GetPassword()
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "GetPassword()");

            // A new SecureString is built from the stored password on each call;
            // SetNetworkMicCommon decodes it back to text for the media control.
            return SecureStringConverter.Encode(_networkMicInfo.CameraList[1].CameraLogPass);
        }
        #endregion

        #region GetMicID
        /// <summary>
        /// マイクIDの取得
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <param name="cameraID"></param>
        /// <remarks></remarks>
        public void GetMicID(out int equipmentID, out int cameraID)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "GetMicID()");

            // cameraID comes from the first CameraList entry in enumeration order, because the
            // loop breaks after one item; it stays 0 when the list is empty.
            equipmentID = _networkMicInfo.EquipmentId;
            cameraID = 0;
            foreach (KeyValuePair<int, CameraModel> pair in _networkMicInfo.CameraList) {
                cameraID = pair.Value.CameraId;
                break;
            }
        }
        #endregion

        #region SetRecorderCommon
        /// <summary>
        /// 機器情報を設定する
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="uid"></param>
        /// <remarks></remarks>
        public void SetNetworkMicCommon(AxWebMedia webVideoCtrl, string uid)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetNetworkMicCommon()");

            // 送信先設定を退避する
            this.KeepSendSetting(webVideoCtrl);

            //ビットレート等情報の設定
            if (_logOnInfo.Result == LogOnResult.Ok){
                // Audio is enabled on the control only after an Ok logon; any other Result turns
                // it off, but the remaining settings are still written.
                webVideoCtrl.AudioMode = 1;
            }else{
                webVideoCtrl.AudioMode = 0;
            }
            // With no login name, empty credentials and mode 0 are sent; otherwise the name, the
            // decoded password and the converted authentication setting go to the control.
            if (string.IsNullOrEmpty(this.GetUserName())) {
                //ユーザー名・パスワード未設定の場合
                webVideoCtrl.SetUserAuthAudio("", "", 0);
            } else {
                //ユーザー名・パスワード設定済の場合
                webVideoCtrl.SetUserAuthAudio(
                    this.GetUserName(), SecureStringConverter.Decode(this.GetPassword()), this.ConvertAuthentication(_networkMicInfo.Authentication));
            }
            //ホスト名を取得する
            string hostName = this.GetMicHostName();
            // AudioHttpPort is overwritten here, after KeepSendSetting saved its previous value
            // for the send side.
            webVideoCtrl.AudioHttpPort = this.GetMicPort();
            // Bitrate comes from the logon reply and is 0 if the reply had none.
            webVideoCtrl.VoiceBitRate = _logOnInfo.Bitrate;
            webVideoCtrl.VoiceFormat = 5;
            webVideoCtrl.VoiceInterval = 2;
            
            //同時刻モード(to/from Media Gateway)
            if ((_logOnInfo.Result == LogOnResult.Ok) && _linkageInfo.AVTimingRevision) {
                // The && short-circuits, so _linkageInfo is read only after an Ok logon; sync is
                // on only when the logon is Ok and the linkage has AVTimingRevision set.
                webVideoCtrl.AVSyncMode = 1;
            }else{
                webVideoCtrl.AVSyncMode = 0;
            }

            //プロキシ
            webVideoCtrl.AudioRcvAccessType = 1; //direct
            // Direct access (1) is written first and replaced by proxy access (2), with proxy name
            // and port, only when the component uses a proxy.
            if (_proxySetting)
            {
                //プロキシ経由
                webVideoCtrl.AudioRcvAccessType = 2;
                webVideoCtrl.AudioRcvProxyName = _proxyName;
                webVideoCtrl.AudioRcvProxyPort = _proxyPort;
            }

            //インターネットモードの場合
            if (_internetModeSetting) {
                // Internet mode receives audio over HTTP, and local mode over RTP, whose port
                // setup depends on LogOnInfo.Delivery; both build their URLs with _logOnInfo.Uid.
                this.SetAudioSettingFromHttp(webVideoCtrl, hostName, _logOnInfo.Uid);
            } else { //ローカルモード
                this.SetAudioSettingFromRtp(webVideoCtrl, hostName, _logOnInfo.Uid);
            }

            // 送信先設定を元に戻す
            this.SetSendSetting(webVideoCtrl);
        }

        /// <summary>
        /// 機器情報を設定する
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        public void SetNetworkMicCommon(AxWebMedia webVideoCtrl)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetNetworkMicCommon()");

            // Sets only format, interval and AV sync, without credentials, transport or logon
            // results; unlike the other overload it reads _linkageInfo whatever the logon state,
            // so the component must be linked first.
            webVideoCtrl.VoiceFormat = 5;
            webVideoCtrl.VoiceInterval = 2;

            //同時刻モード(to/from Media Gateway)
            if (_linkageInfo.AVTimingRevision) {
                webVideoCtrl.AVSyncMode = 1;
            } else {
                webVideoCtrl.AVSyncMode = 0;
            }
        }
        #endregion

        #region ログイン
        /// <summary>
        /// マイク音声のライブ受信を行うための情報を取得し(ログイン)
        /// 取得とオーデイオ設定が完了していないとライブ再生は出来ない
        /// </summary>
        /// <returns>取得に成功した場合はtrue、失敗した場合はfalse</returns>
        public bool SendLogOnCgi()
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SendLogOnCgi()");

            // Returns true only when the reply's Result is Ok; every other outcome, including an
            // exception, returns false and raises a network error event.
            bool result = false;

            // マイクの接続情報を取得
            string hostName = this.GetMicHostName();
            int httpPort = this.GetMicPort();
            string userName = this.GetUserName();
            SecureString password = this.GetPassword();

            // The connection uses the proxy, SSL and authentication fields set by the constructor
            // or by Load, so they must be filled before this call.
            try
            {
                // マイクのHTTPクライアントを確保
                HttpConnection cgiSender = new HttpConnection(hostName, httpPort, _proxyName, _proxyPort, _proxySetting, userName, password, _sslFlag, _authentication);

                // ログイン要求
                _logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(
                     cgiSender, CGI_NAME_GET_UID
                   , new string[] { CgiSender.GetRandomValue }
                );

                // On a normal return _logOnInfo is replaced by the returned object, which
                // SetNetworkMicCommon and SetInternetMode then read.
                if (_logOnInfo.Result == LogOnResult.Ok) {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MicComponent", APLog.LogLevel.Debug, "SendLogOnCgi() ★Exception ex=" + ex.Message);
                
                // When the call throws, _logOnInfo keeps its previous object and only its Result
                // is overwritten. An errcode in the exception data selects the outcome: 1 gives
                // CertificateErr, 2 expired date, 4 name mismatch and 16 HTTPS refused, while any
                // other code, or no errcode at all, gives Timeout.
                if (ex.Data.Contains("errcode"))
                {
                    int errcode = (int)ex.Data["errcode"];
                    if (errcode == 1)
                    {
                        _logOnInfo.Result = LogOnResult.CertificateErr;
                    }
                    else if (errcode == 2)
                    {
                        _logOnInfo.Result = LogOnResult.CertificateErrExpiredDate;
                    }
                    else if (errcode == 4)
                    {
                        _logOnInfo.Result = LogOnResult.CertificateErrNameMismatch;
                    }
                    else if (errcode == 16)
                    {
                        _logOnInfo.Result = LogOnResult.HttpsConnectionRefused;
                    }
                    else
                    {
                        // Timeout・NG
                        _logOnInfo.Result = LogOnResult.Timeout;
                    }
                }
                else
                {
                    // Timeout・NG
                    _logOnInfo.Result = LogOnResult.Timeout;
                }
            }

            // AXM-9115対応：Login失敗時Log出力
            if (_logOnInfo.Result != LogOnResult.Ok)
            {
                // Passing true makes FireNetworkErrorEvent derive its log ID from the Result just
                // set; Timeout, for example, logs NW_LOG_COMMON_TIMEOUT_NG.
                this.FireNetworkErrorEvent(
                         NetworkErrorStatus.OutOfAudioReception
                       , true
                );
            }

            return result;
        }
        #endregion

        #region インターネットモード変更
        /// <summary>
        /// マイクのインターネットモード設定を変更する
        /// </summary>
        /// <remarks></remarks>
        public void SetInternetMode()
        {
            // Sends the internet-mode CGI only when the last logon returned Ok and internet mode
            // is on; otherwise it returns without contacting the mic.
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetInternetMode()");

            //自コンポーネントがログイン情報を持っていない場合は処理をしない
            if (_logOnInfo.Result != LogOnResult.Ok)
            {
                return;
            }
            //インターネットモードの設定がされていない場合は処理をしない
            if (!_internetModeSetting)
            {
                return;
            }
            
            // ホスト名を取得する
            string hostName = this.GetMicHostName();
            // The mic is addressed through the same key-1 connection values as the logon, with the
            // MPEG4 and EXTRA_1 stream options and the component's proxy, SSL and authentication
            // settings.
            int httpPort = this.GetMicPort();
            string userName = this.GetUserName();
            SecureString password = this.GetPassword();

            // インターネットモードCGI送信(extra1)
            CameraInternetModeSetCgiSender.SendCgi(
                 hostName
               , httpPort
               , userName
               , password
               , CompressType.MPEG4
               , StreamType.EXTRA_1
               , _proxyName
               , _proxyPort
               , _proxySetting
               , _sslFlag
               , _authentication
           );
        }
        #endregion

        #region ハードウェア障害発生
        /// <summary>
        /// ハードウェアエラー発生を投げるメソッド
        /// </summary>
        /// <param name="message"></param>
        /// <remarks></remarks>
        public void FireHardwareErrorEvent(string message)
        {
            // The logged address is _hostName, which SetMicInfo and SetMicInfoForUnderRecorder
            // fill; the constructor does not set it.
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireHardwareErrorEvent() Start ip=" + _hostName + "message = " + message);

            //障害通知情報があるかどうかチェック
            if ((_networkMicInfo != null) && (_linkageInfo != null))
            {
                //マイク障害発生日時
                AsDateTime now = AsDateTime.FromNow();
                // One timestamp serves both the database log row and the event, so the two records
                // agree.
                int micID;
                int camID;
                this.GetMicID(out micID, out camID);

                ASDBRemoteObjectManager.Instance.ASDB.AddHardwareErrorLog(
                    now.Gmt,
                    message,
                    micID,
                    camID,
                    now.Summertime,
                    now.TimeZone,
                    0,
                    5
                );

                // The event is raised after the log row is written, and both happen only for a
                // linked component.
                ErrorEventManager.Instance.FireHardwareErrorEvent(
                    now.Gmt,
                    now.TimeZone,
                    now.Summertime,
                    micID,
                    camID,
                    message,
                    5,
                    0,
                    "",
                    false,
                    false,
                    null
                );
            }

            APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireHardwareErrorEvent() End ip=" + _hostName);
        }
        #endregion //ハードウェア障害発生

        #region Loadメソッド
        /// <summary>
        /// 情報を読み込むメソッド
        /// </summary>
        /// <param name="id">マイクID</param>
        /// <param name="equipmentType">機器能力値</param>
        /// <param name="version">機器バージョン情報</param>
        /// <remarks></remarks>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The comparison is exact, so only the string "True" selects the independent path.
            // Independent equipment loads under its own ID and reads its equipment record.
            // Otherwise the base loads the parent's ID with this ID as the child, and connection
            // data comes from the camera record with this ID.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                //独立録画機器の場合は自分のIDを取る
                base.Load(id, equipmentType, version);
                //自分の情報を読み込む
                this.SetMicInfo(id);
            }
            else
            {
                //親のIDを獲得
                base.Load(
                    EquipmentManager.GetParentEquipmentId(id)
                  , equipmentType, version, "NetworkMic", id
                );
                //自分の情報を読み込む
                this.SetMicInfoForUnderRecorder(id);
            }
        }
        #endregion

        #region VideoActiveXインスタンス作成メソッド
        /// <summary>
        /// VideoActiveXのインスタンス化を行う
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="type">ライブ、再生を表すタグ</param>
        /// <param name="dewarpCheckResult">ビューワ同時表示時の歪補正設定がオンとなっているかどうか</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // No video control is created for a mic; callers receive null.
            return null;
        }
        #endregion

        #region AddActiveXEventメソッド
        /// <summary>
        /// ActiveXイベントにActiveXを追加する
        /// </summary>
        /// <param name="activeX">設定するActiveX</param>
        /// <param name="cameraId">カメラID</param>
        /// <remarks></remarks>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
        #endregion

        #region DeleteActiveXEventメソッド
        /// <summary>
        /// ActiveXイベントからActiveXを削除する
        /// </summary>
        /// <param name="activeX">設定するActiveX</param>
        /// <param name="cameraId">カメラID</param>
        /// <remarks></remarks>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
        #endregion

        #region SetMicInfoメソッド
        /// <summary>
        /// 自分に関する情報をDBから取得し、メンバに設定する
        /// </summary>
        /// <param name="EquipmentId">設定を求めるマイクのID</param>
        /// <remarks></remarks>
        private void SetMicInfo(int EquipmentId)
        {
            APLog.Print("NetworkMic", APLog.LogLevel.Debug, "MicComponent.SetRecorderInfo()");

            EquipmentModel equipment = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(EquipmentId, ref equipment);

            // The equipment record's address goes to both the host name and the converted host
            // name, and the password is kept as a SecureString.
            _hostName = equipment.IPAddress;
            _convertedHostName = equipment.IPAddress;
            _httpPort = equipment.HttpPortNo;
            _userName = equipment.EquipmentLoginId;
            _password = SecureStringConverter.Encode(equipment.EquipmentLoginPass);

            //プロキシ設定
            SystemSettingModel model = null;
            // System settings are read every time, but the proxy address and port are copied only
            // when UseHttpFlag turns the proxy on; a null address becomes an empty string.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref model);

            _proxySetting = equipment.UseHttpFlag;
            if (this.ProxySetting)
            {
                _proxyName = model.HttpProxyAddress;
                _convertedProxyName = model.HttpProxyAddress;
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                _proxyPort = model.HttpProxyPortNo;
            }
            // UseFtpFlag decides internet mode here, and that in turn routes audio over HTTP in
            // SetNetworkMicCommon.
            _internetModeSetting = equipment.UseFtpFlag;
            _authentication = equipment.Authentication;
            _sslFlag = equipment.SslFlag;

            // _autoTracking and _mikami are reset to fixed values for every mic loaded this way.
            _autoTracking = 0;
            _mikami = MikamiType.Undefined;
        }
        #endregion //SetMicInfo

        #region SetMicInfoForUnderRecorderメソッド
        /// <summary>
        /// 自分に関する情報をDBから取得し、メンバに設定する
        /// </summary>
        /// <param name="cameraId">配下カメラのID</param>
        /// <remarks></remarks>
        private void SetMicInfoForUnderRecorder(int cameraId)
        {
            APLog.Print("NetworkMic", APLog.LogLevel.Debug, "MicComponent.SetMicInfoForUnderRecorder()");

            CameraModel model = null;
            // Fields change only when the camera lookup returns 0; otherwise the earlier values
            // stay. Unlike SetMicInfo, no proxy, SSL or authentication values are taken here.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(
                cameraId, ref model) == 0)
            {
                _hostName = model.IPAddress;
                _convertedHostName = model.IPAddress;
                _httpPort = model.HttpPortNo;
                _userName = model.CameraLogId;
                _password = SecureStringConverter.Encode(model.CameraLogPass);

                // Internet mode is on only for InternetModeType 1.
                if (model.InternetModeType == 1)
                {
                    _internetModeSetting = true;
                }
                else
                {
                    _internetModeSetting = false;
                }

                _autoTracking = 0;
                _mikami = MikamiType.Undefined;
            }
        }
        #endregion //SetMicInfoForUnderRecorder

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            // Nothing else is released; the call only stops the finalizer from running.
            GC.SuppressFinalize(this);
        }
        #endregion //デストラクタ

        #region SetAudioSettingFromHttpメソッド
        /// <summary>
        /// マイク音声の受信をHTTP経由で行えるように設定する
        /// </summary>
        /// <param name="webVideoCtrl">ライブ再生・再生を行うビデオプレーヤ</param>
        /// <param name="hostName">受信するホスト名</param>
        /// <param name="uid">CGIから取得したUID</param>
        /// <remarks></remarks>
        private void SetAudioSettingFromHttp(AxWebMedia webVideoCtrl, string hostName, string uid)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetAudioSettingFromHttp() : hostName = " + hostName);

            // Points the control at the mic's RTSP audio path and sets a keep-alive URL with
            // protocol=http and the UID; with SSL on and UID ab12, the URL starts with https and
            // ends with UID=ab12.
            webVideoCtrl.AudioTransMethod = 4;
            webVideoCtrl.RTSPDstHostAudio = hostName;
            webVideoCtrl.RTSPSchemeAudio = 0; //rtsp
            webVideoCtrl.RTSPPathNameAudio = "/MediaInput/mcda";
            webVideoCtrl.AudioHealthCheckUrl =
                this.CreateHttpString() + "://" + hostName + "/cgi-bin/keep_alive?mode=mcda&protocol=http&UID=" + uid;
        }
        #endregion

        #region SetAudioSettingFromRtpメソッド
        /// <summary>
        /// マイク音声の受信をRTP経由で行えるように設定する
        /// </summary>
        /// <param name="webVideoCtrl">ライブ再生・再生を行うビデオプレーヤ</param>
        /// <param name="hostName">受信するホスト名</param>
        /// <param name="uid">CGIから取得したUID</param>
        /// <remarks></remarks>
        private void SetAudioSettingFromRtp(AxWebMedia webVideoCtrl, string hostName, string uid)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetAudioSettingFromRtp() : hostName = " + hostName);

            // RTP reception first sets multicast or unicast from the logon reply. It then builds
            // start, stop and keep-alive URLs that share the scheme, host and UID and differ only
            // in their query.
            webVideoCtrl.AudioTransMethod = 0;

            //ユニキャスト・マルチキャスト（音声）
            this.SetUniCastMultiCastAudio(webVideoCtrl);

            webVideoCtrl.DstHost = hostName;
            webVideoCtrl.RTPUrl =
                this.CreateHttpString() + "://" + hostName + "/cgi-bin/mcda?connect=start&protocol=rtp&UID=" + uid;
            webVideoCtrl.RTPStopUrl =
                this.CreateHttpString() + "://" + hostName + "/cgi-bin/mcda?connect=stop&protocol=rtp&UID=" + uid;
            webVideoCtrl.AudioHealthCheckUrl =
                this.CreateHttpString() + "://" + hostName + "/cgi-bin/keep_alive?mode=mcda&protocol=rtp&UID=" + uid;
        }
        #endregion

        #region SetUniCastMultiCastメソッド
        /// <summary>
        /// ユニキャスト・マルチキャストを設定する
        /// </summary>
        /// <param name="webVideoCtrl">ライブ再生・再生を行うビデオプレーヤ</param>
        /// <remarks></remarks>
        private void SetUniCastMultiCastAudio(AxWebMedia webVideoCtrl)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print
            (
                  "MicComponent"
                , APLog.LogLevel.Debug
                , "SetUniCastMultiCastAudio() Delivery = " + _logOnInfo.Delivery.ToString()
            );

            // Delivery values other than the three cases, such as NoOperation or an undeclared
            // number, leave the control's multicast mode and UDP port unchanged.
            switch (_logOnInfo.Delivery)
            {
                case Delivery.Multicast:
                    webVideoCtrl.AudioMultiCastMode = 1; // Multicast
                    // Multicast takes both address and port from the logon reply.
                    webVideoCtrl.AudioMultiCastAddr = _logOnInfo.MulticastAddress;
                    webVideoCtrl.AudioUDPPort = _logOnInfo.MulticastPort;
                    break;

                case Delivery.AutoUnicast:
                    // Auto unicast takes a random port and adds the width of the configured MPEG4
                    // port range; a random 5000 with max 6000 and min 5000 gives 6000.
                    webVideoCtrl.AudioMultiCastMode = 0; // Unicast

                    // AXM-11304対応 
                    webVideoCtrl.AudioUDPPort =
                        RandomUdpPort.NextPortNumber()
                      + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue")
                      - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                    break;

                case Delivery.ManualUnicast:
                    webVideoCtrl.AudioMultiCastMode = 0; // Unicast
                    // Manual unicast listens on the InPort from the logon reply, which is 0 if
                    // none came back.
                    webVideoCtrl.AudioUDPPort = _logOnInfo.InPort;
                    break;
            }
        }
        #endregion

        #region KeepSendSettingメソッド
        /// <summary>
        /// 送信先設定を退避する
        /// </summary>
        /// <param name="webVideoCtrl">ライブ再生・再生を行うビデオプレーヤ</param>
        /// <remarks></remarks>
        private void KeepSendSetting(AxWebMedia webVideoCtrl)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "KeepSendSetting()");

            // Runs before SetNetworkMicCommon overwrites AudioHealthCheckUrl and AudioHttpPort, so
            // the five saved values are the ones from before the audio setup.
            _sendHealthCheckTime = webVideoCtrl.HealthCheckTime;
            _sendHealthCheckUrl = webVideoCtrl.AudioHealthCheckUrl;
            _sendHttpPort = webVideoCtrl.AudioHttpPort;
            _sendRetryCount = webVideoCtrl.RetryCount;
            _sendRetryTime = webVideoCtrl.RetryTime;
        }
        #endregion

        #region SetSendSettingメソッド
        /// <summary>
        /// 送信先設定を復元する
        /// </summary>
        /// <param name="webVideoCtrl">ライブ再生・再生を行うビデオプレーヤ</param>
        /// <remarks></remarks>
        private void SetSendSetting(AxWebMedia webVideoCtrl)
        {
            // AXM-11758 ログ見直し対応（servertime.xmlへのアクセスが大量発生する）
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "SetSendSetting()");

            // The saved values go into the control's Send properties, not back into the properties
            // they were read from. The send side therefore gets the health check time, URL, HTTP
            // port, retry count and retry time that the receive side had before the audio setup.
            webVideoCtrl.SendHealthCheckTime = _sendHealthCheckTime;
            webVideoCtrl.SendHealthCheckUrl = _sendHealthCheckUrl;
            webVideoCtrl.SendHttpPort = _sendHttpPort;
            webVideoCtrl.SendRetryCount = _sendRetryCount;
            webVideoCtrl.SendRetryTime = _sendRetryTime;
        }
        #endregion

        #region CreateHttpStringメソッド
        /// <summary>
        /// SSL設定に応じて「http」又は「https」形式の文字列を返す
        /// </summary>
        /// <returns></returns>
        private string CreateHttpString()
        {
            // The scheme follows the mic record's SslFlag, which is separate from the _sslFlag
            // field used for the logon connection; _networkMicInfo must be set.
            if (_networkMicInfo.SslFlag) 
            {
                return "https";
            }
            else 
            {
                return "http";
            }
        }
        #endregion

        #region FireNetworkErrorEventメソッド
        /// <summary>
        /// 障害発生を投げるメソッド
        /// </summary>
        /// <param name="networkErrorInfo">障害の種別</param>
        /// <param name="message">障害発生のログに出力するメッセージ</param>
        /// <remarks>障害発生日時はこのメソッドが呼ばれた時点の日時。グローバルエラー通知を使用すること</remarks>
        private void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, bool message)
        {
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireNetworkErrorEvent() Start ip=" + _hostName);

            //障害通知情報があるかどうかチェック
            if ((_networkMicInfo != null) && (_linkageInfo != null))
            {
                //伝えるメッセージ
                string messageId;
                // With message false the ID is empty, which skips the database log but still
                // raises the event.
                if (message)
                {
                    // The ID reflects LogOnInfo.Result at call time, which is why SendLogOnCgi
                    // sets Result before calling.
                    messageId = this.GetMessageId(this.LogOnInfo.Result);
                }
                else
                {
                    messageId = "";
                }
            
                //マイク障害発生日時
                AsDateTime now = AsDateTime.FromNow();
                int equipmentId;
                int cameraId;
                this.GetMicID(out equipmentId, out cameraId);

                //NW障害ログ出力
                if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK") {
                    // An empty ID or the UID-OK ID is not written to the network error log.
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(now.Gmt, messageId, equipmentId, cameraId, now.Summertime, now.TimeZone);
                }

                // The event is raised even when no log row was written, with the same timestamp
                // and IDs.
                APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireNetworkErrorEvent ネットワーク障害ログ出力=" + messageId);

                //障害通知クラスを作って
                NetworkErrorEventArgs eventData = new NetworkErrorEventArgs(
                    equipmentId, cameraId, messageId, networkErrorInfo, now, false
                );
                //Commonに対して障害通知
                ErrorEventManager.Instance.FireNetworkErrorEvent(eventData);
            }

            APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireNetworkErrorEvent() End ip=" + _hostName);
        }
        #endregion

        #region GetMessageIdメソッド
        /// <summary>
        /// ネットワーク障害ログのメッセージIDを決めるメソッド
        /// </summary>
        /// <param name="result">ログイン結果</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private string GetMessageId(LogOnResult result)
        {
            APLog.Print("MicComponent", APLog.LogLevel.Debug, "FireNetworkErrorEvent() GetMessageId = " + result.ToString());

            // Each failure outcome maps to its own log ID; Ok and NoOperation fall to the default
            // and give an empty ID, so no log row is written for them.
            string messageId = "";
            switch (result)
            {
                case LogOnResult.NG:
                    messageId = "NW_LOG_COMMON_COMMUNICATION_NG";
                    break;
                case LogOnResult.Timeout:
                    messageId = "NW_LOG_COMMON_TIMEOUT_NG";
                    break;
                case LogOnResult.UserAttestationError:
                    messageId = "NW_LOG_COMMON_USER_ERR";
                    break;
                case LogOnResult.AuthenticationErr:
                    messageId = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.UserExcess:
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.CertificateErr:
                    messageId = "NW_LOG_MIC_CERTIFICATE_ERR";
                    break;
                case LogOnResult.CertificateErrExpiredDate:
                    messageId = "NW_LOG_MIC_CERTIFICATE_ERR_EXPIRED_DATE";
                    break;
                case LogOnResult.CertificateErrNameMismatch:
                    messageId = "NW_LOG_MIC_CERTIFICATE_ERR_NAME_MISMATCH";
                    break;
                case LogOnResult.HttpsConnectionRefused:
                    messageId = "NW_LOG_MIC_HTTPS_CONNECTION_REFUSED";
                    break;
                default:
                    messageId = "";
                    break;
            }

            return messageId;
        }
        #endregion //GetMessageId
    }
}
