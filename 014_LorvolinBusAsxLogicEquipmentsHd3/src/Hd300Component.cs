/*
 * Connects to an HD300 recorder. Load reads the address, credentials, SSL, authentication and
 * optional proxy settings from ASDB. RecorderLogOn obtains one UID and keeps it for reuse, and
 * RecorderLogOff releases it. Logon and logoff run under the same lock, so a UID is acquired at
 * most once until it is released, and a logoff cannot interleave with an acquisition in progress.
 * Video controls are HDVideo objects bound to the camera's channel.
 */
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// HD300 装置コンポーネント。接続先は機器情報（ASDB）から読み、ログオンで取得したUIDを
    /// 制御・字幕・ログ取得のコマンドに渡す。
    /// </summary>
    public class Hd300Component : ExistingRecorder
    {
        /// <summary>生成するイメージ枠数の既定値（機器種別の情報 MaxCameraCount がない場合）</summary>
        private const int DEFAULT_MAX_CAMERA_COUNT = 16;

        /// <summary>
        /// Guards _uid: every read and write of it in this class happens inside a lock on this
        /// object.
        /// </summary>
        private readonly object _syncRoot = new object();

        /// <summary>
        /// 装置ロード：機器情報から接続先を設定する
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            base.Load(id, equipmentType, version);

            EquipmentModel equipmentModel = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(id, ref equipmentModel);
            _hostName = equipmentModel.IPAddress;
            _convertedHostName = equipmentModel.IPAddress;
            _httpPort = equipmentModel.HttpPortNo;
            _userName = equipmentModel.EquipmentLoginId;
            _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
            _sslFlag = equipmentModel.SslFlag;
            _authentication = equipmentModel.Authentication;
            _proxySetting = equipmentModel.UseHttpFlag;
            // Proxy fields are filled only when the equipment uses an HTTP proxy. A null proxy
            // address becomes an empty string.
            if (_proxySetting)
            {
                SystemSettingModel systemSetting = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);
                _proxyName = systemSetting.HttpProxyAddress ?? string.Empty;
                _convertedProxyName = _proxyName;
                _proxyPort = systemSetting.HttpProxyPortNo;
            }
        }

        /// <summary>
        /// ログオン（UID取得）。ログオン済みなら取得済みのUIDを使う。
        /// </summary>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "Hd300Component.RecorderLogOn() ip=" + _hostName);
            lock (_syncRoot)
            {
                // A stored UID returns LoginSucceed without contacting the recorder.
                if (!string.IsNullOrEmpty(_uid))
                {
                    return LogOnResult.LoginSucceed;
                }
                string uid = null;
                // MaxCameraCount from the equipment type sets the frame count passed to the UID
                // request, defaulting to 16 when absent. A non-numeric value makes int.Parse throw
                // FormatException; the lock is still released when the exception leaves the block.
                string maxCameraCount = GetInfo("MaxCameraCount", null);
                LogOnResult result = RecorderLogOnCgiSender.AcquireRecorderUId(_hostName, _httpPort, _userName, _password,
                    _proxySetting, _proxyName, _proxyPort,
                    maxCameraCount == null ? DEFAULT_MAX_CAMERA_COUNT : int.Parse(maxCameraCount, CultureInfo.InvariantCulture), ref uid);
                // Only a successful result stores the UID, so a failed attempt is tried again on
                // the next call.
                if (result == LogOnResult.LoginSucceed)
                {
                    _uid = uid;
                }
                return result;
            }
        }

        /// <summary>
        /// ログオフ（UID解放）。未ログオンなら何もしない。
        /// </summary>
        public override void RecorderLogOff(NetworkErrorStatus status)
        {
            APLog.Print(LogLib.Hd300, APLog.LogLevel.DEBUG, "Hd300Component.RecorderLogOff() status=" + status);
            lock (_syncRoot)
            {
                // Without a UID nothing is sent, and status is only written to the log.
                if (string.IsNullOrEmpty(_uid))
                {
                    return;
                }
                // _uid is cleared only after ReleaseRecorderUId returns. If that call throws, the
                // UID stays stored and the next logon reuses it.
                RecorderLogOnCgiSender.ReleaseRecorderUId(_hostName, _httpPort, _proxySetting, _proxyName, _proxyPort, _uid);
                _uid = null;
            }
        }

        /// <summary>
        /// 装置のActiveXインスタンス生成（カメラのチャンネルを設定した HD300 映像コントロール）
        /// </summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            CameraKey camera = EquipmentManager.GetCameraKeyFromId(_equipmentId, cameraId);
            // A camera id unknown to EquipmentManager gives channel 0.
            return new HDVideo { EquipmentId = _equipmentId, CameraId = cameraId, ChannelNo = camera == null ? 0 : camera.ChannelNo };
        }

        /// <summary>装置のActiveXカメラ変更イベント追加（HD300 は受けるイベントがない）</summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>装置のActiveXカメラ変更イベント削除</summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
    }
}
