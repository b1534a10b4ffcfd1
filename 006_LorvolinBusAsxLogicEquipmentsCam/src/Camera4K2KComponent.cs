/*
 * Represents a 4K/2K camera unit. Load reads the connection, proxy and credential settings from
 * ASDB, plus one encoder-channel entry per registered camera. LogOn then obtains a session per
 * channel through EncoderLogOnCgiSender and stores the returned LogOnInfo in that channel.
 * Certificate_Error turns control-CGI certificate codes into network-error log entries for the
 * channel's camera. The channel dictionary is filled during Load and handed out as the same
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// 4K/2Kカメラの装置コンポーネント。機器情報（ASDB）から接続先とカメラ毎のエンコーダーチャンネル情報を持ち、
    /// チャンネル毎のログオン（ストリーム種別の選択）と証明書エラーのログを行う。
    /// </summary>
    public class Camera4K2KComponent : IndependEquipment
    {
        /// <summary>
        /// Log name used for this class's APLog.Print trace output.
        /// </summary>
        private const string TRACE_FILE_NAME = "Camera4K2K";

        /// <summary>チャンネル番号 → エンコーダーチャンネル情報</summary>
        private readonly Dictionary<int, EncoderChInfo> _encoderChDictionary = new Dictionary<int, EncoderChInfo>();

        /// <summary>エンコーダーチャンネル情報（チャンネル番号がキー）</summary>
        public Dictionary<int, EncoderChInfo> EncoderChDictionary
        {
            // Returns the live dictionary, not a copy, so changes made by callers affect this
            // component.
            get { return _encoderChDictionary; }
        }

        /// <summary>4ストリームモード（1 で有効）</summary>
        public int FourStreamMode
        {
            get { return _fourStreamMode; }
        }

        /// <summary>
        /// 装置ロード：機器情報とカメラ一覧を ASDB から読込む
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            base.Load(id, equipmentType, version);
            ReadDbInfo(id);
        }

        private void ReadDbInfo(int equipmentId)
        {
            EquipmentModel equipmentModel = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel);
            // Proxy address and port are read from the system setting only when the equipment uses
            // an HTTP proxy. A null proxy address becomes an empty string.
            _proxySetting = equipmentModel.UseHttpFlag;
            if (_proxySetting)
            {
                SystemSettingModel systemSettingModel = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);
                _proxyName = systemSettingModel.HttpProxyAddress ?? string.Empty;
                _convertedProxyName = _proxyName;
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            _sslFlag = equipmentModel.SslFlag;
            _authentication = equipmentModel.Authentication;
            _fourStreamMode = equipmentModel.FourStreamMode;
            _userName = equipmentModel.EquipmentLoginId;
            _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);

            var cameraList = new Collection<CameraModel>();
            // If the camera list cannot be read, the equipment-level settings above stay set but
            // the channel dictionary stays empty.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraList) != 0)
            {
                return;
            }
            foreach (CameraModel cameraModel in cameraList)
            {
                // Host, port, catalog name and SSL are written into fields shared by all channels.
                // After the loop they hold the values of the last camera in the list.
                _hostName = cameraModel.IPAddress;
                _convertedHostName = cameraModel.IPAddress;
                _httpPort = cameraModel.HttpPortNo;
                _dispCatalogName = cameraModel.DispCatalogName;
                _ssl = cameraModel.Ssl == 1;
                // Channels are keyed by ChannelId. A repeated ChannelId makes Dictionary.Add throw
                // ArgumentException and stops loading the remaining cameras.
                _encoderChDictionary.Add(cameraModel.ChannelId, new EncoderChInfo(cameraModel.ChannelId, cameraModel.CompressType,
                    cameraModel.CameraId, cameraModel.ResolutionType, cameraModel.StreamType, cameraModel.AIPrivacyGuard, cameraModel.AIPrivacyGuardCh));
            }
        }

        /// <summary>
        /// チャンネルのログオン：未ログオンなら表示状態（分割数、レイアウト、表示回転、指定ストリーム）に合うストリームで
        /// ログオンし、結果とストリーム種別をチャンネル情報に設定する
        /// </summary>
        public void LogOn(EncoderChInfo encoderChInfo, int screenNumber, AreaLayoutType layout, AreaQuoridorType quoridorType, int activexStreamType)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Info, "Camera4K2KComponent.LogOn() ip=" + _hostName);
            // The checks run in order. An NG health check fails at once. An existing UID is
            // reported as Ok without contacting the camera. A failed host-name resolution is
            // reported as Timeout before any request is sent.
            if (_healthCheckStatus == HealthCheckStatus.NG)
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
                return;
            }
            if (!string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                return;
            }
            if (!ConvertHostNameToIpAddress())
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                return;
            }
            // The sender's result replaces the channel's whole LogOnInfo. Any UID it carries makes
            // the next LogOn return Ok without another request.
            encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(
                EncoderLogOnCgiSender.RetryState.NotRetry,
                _hostName,
                _httpPort,
                _userName,
                _password,
                encoderChInfo.ImageFormat,
                (ResolutionType)encoderChInfo.JpegResolution,
                encoderChInfo.StreamType,
                encoderChInfo.ChNumber,
                _proxyName,
                _proxyPort,
                _proxySetting,
                _fourStreamMode,
                screenNumber,
                _dispCatalogName,
                _version,
                encoderChInfo,
                layout,
                _ssl,
                quoridorType,
                _authentication,
                activexStreamType);
        }

        /// <summary>
        /// 制御CGIの証明書エラー（1 証明書、2 期限切れ、3 名前不一致、4 HTTPS通信エラー）をネットワークエラーログに残す
        /// </summary>
        public void Certificate_Error(int error, int chNo)
        {
            string log;
            switch (error)
            {
                case ControlCgiSender.ERROR_CERTIFICATE: log = "NW_LOG_CERTIFICATE_ERR"; break;
                case ControlCgiSender.ERROR_CERTIFICATE_EXPIRED_DATE: log = "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE"; break;
                case ControlCgiSender.ERROR_CERTIFICATE_NAME_MISMATCH: log = "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH"; break;
                case ControlCgiSender.ERROR_HTTPS_CONNECTION_REFUSED: log = "NW_LOG_HTTPS_CONNECTION_REFUSED"; break;
                // Any other error code is ignored and nothing is logged.
                default: return;
            }
            EncoderChInfo encoderChInfo;
            // An unknown channel number logs the error against camera 0.
            int cameraId = _encoderChDictionary.TryGetValue(chNo, out encoderChInfo) ? encoderChInfo.CameraId : 0;
            APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Camera4K2KComponent.Certificate_Error() " + log);
            ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(log, _equipmentId, cameraId);
        }

        /// <summary>装置の映像コントロールを作成する（機器種別の Control）</summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // Returns null when no equipment type is loaded, or when the created control does not
            // implement IVideoActiveX. The cameraId and dewarpCheckResult arguments are not used.
            return _equipmentType == null ? null : _equipmentType.NewControl(type) as IVideoActiveX;
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
    }
}
