/*
 * Asr500Component ties the ASR500 device into the equipment framework. Load runs the base load
 * first, then takes the camera limit from the equipment type when it parses, then reads the
 * address, port, proxy, SSL and login data for the equipment id from ASDB into base fields, and
 * only then creates the StatusComponent, which is handed this component. The logon state lives in
 * one string that is exposed both as text (Uid) and as a number (UID). FireNetworkErrorEvent
 * records failures in ASDB and raises the network error event, while the video control comes from
 * the equipment type and has no events.
 */
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// ASR500 の装置コンポーネント。機器情報（ASDB）から接続先を持ち、ログオン状態（UID）と
    /// ステータス取得（StatusComponent）、ネットワーク障害の通知を受け持つ。
    /// </summary>
    public class Asr500Component : IndependEquipment
    {
        private const string TRACE_FILE_NAME = "Asr500";

        /// <summary>最大カメラ数の既定値（機器種別に MaxCameraCount がない場合）</summary>
        private const int DEFAULT_MAX_CAMERA_COUNT = 16;

        /// <summary>機器UID（未ログオンは空）</summary>
        private string _uid = string.Empty;

        /// <summary>最大カメラ数</summary>
        private int _maxCameraCount = DEFAULT_MAX_CAMERA_COUNT;

        /// <summary>ステータス取得</summary>
        private StatusComponent _status;

        /// <summary>機器UID（未ログオンは空）</summary>
        public string Uid
        {
            get { return _uid; }
            // Null is stored as empty, so the empty-string test for not logged on holds.
            set { _uid = value ?? string.Empty; }
        }

        /// <summary>機器UIDの数値（共有メモリに置く値、未ログオンは0）</summary>
        public int UID
        {
            get
            {
                int uid;
                // Anything that does not parse as an invariant integer, the empty string included,
                // reads as 0: "42" gives 42, "abc" gives 0.
                return int.TryParse(_uid, NumberStyles.Integer, CultureInfo.InvariantCulture, out uid) ? uid : 0;
            }
            // Zero or a negative value clears the UID; 42 is stored as "42".
            set { _uid = value > 0 ? value.ToString(CultureInfo.InvariantCulture) : string.Empty; }
        }

        /// <summary>最大カメラ数</summary>
        public int MaxCameraCount
        {
            get { return _maxCameraCount; }
        }

        /// <summary>ステータス取得</summary>
        public StatusComponent Status
        {
            get { return _status; }
        }

        /// <summary>
        /// 装置ロード：機器情報を ASDB から読込み、ステータス取得を用意する
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            base.Load(id, equipmentType, version);
            int maxCameraCount;
            // Only a MaxCameraCount entry that parses as an integer replaces the current value; a
            // missing type or unparsable text keeps it, 16 on a first load.
            if (equipmentType != null && int.TryParse(equipmentType.GetInfo("MaxCameraCount"), out maxCameraCount))
            {
                _maxCameraCount = maxCameraCount;
            }
            ReadDbInfo(id);
            _status = new StatusComponent(this);
        }

        private void ReadDbInfo(int equipmentId)
        {
            EquipmentModel equipmentModel = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel);
            _hostName = equipmentModel.IPAddress;
            // Host name and converted host name both start as the stored IP address.
            _convertedHostName = equipmentModel.IPAddress;
            _httpPort = equipmentModel.HttpPortNo;
            _proxySetting = equipmentModel.UseHttpFlag;
            // Proxy name and port are read from the system settings only when the equipment's
            // UseHttpFlag is set; a null proxy address becomes empty.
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
            _userName = equipmentModel.EquipmentLoginId;
            // The login password is kept in the form SecureStringConverter.Encode returns, not as
            // the stored text.
            _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
        }

        /// <summary>
        /// ネットワーク障害を通知する：復旧（Normal、Other）以外はネットワーク障害ログに残し、障害イベントを発火する
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.TRACE_FUNC_IN, "Asr500Component.FireNetworkErrorEvent() " + networkErrorInfo + " " + result + " ip=" + _hostName);
            // Normal and Other give an empty message ID, so nothing is written to ASDB but the
            // event still fires with that empty ID; any other result logs
            // NW_LOG_COMMON_COMMUNICATION_NG.
            string messageId = (result == LogOnResult.Normal || result == LogOnResult.Other) ? string.Empty : "NW_LOG_COMMON_COMMUNICATION_NG";
            // One timestamp serves both the log entry and the event.
            AsDateTime now = AsDateTime.FromNow();
            if (messageId != string.Empty)
            {
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(now.Gmt, messageId, _equipmentId, 0, now.Summertime, now.TimeZone);
            }
            ErrorEventManager.Instance.FireNetworkErrorEvent(new NetworkErrorEventArgs(_equipmentId, 0, messageId, networkErrorInfo, now, false));
        }

        /// <summary>映像コントロールは機器種別の Control</summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // Returns null when no equipment type is loaded or the created control is not an
            // IVideoActiveX.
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
