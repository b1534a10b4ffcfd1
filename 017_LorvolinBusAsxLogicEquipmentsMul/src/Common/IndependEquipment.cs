/*
 * Holds the connection settings and type information shared by independent equipment components
 * such as cameras, recorders and decoders. The Load overloads record the id, type and version, and
 * derived classes fill the remaining connection fields. Those fields then serve host-name
 * resolution, the video-control authentication code and CreateHttpConnection. Child equipment
 * under a recorder is loaded under the parent id, with its own type string and id held separately.
 * NewVideoActiveX, AddActiveXEvent and DeleteActiveXEvent are left for each device family to
 * implement.
 */
using System;
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 三上（旋回台）の種別
    /// </summary>
    public enum MikamiType
    {
        NONE = 0,
        /// <summary>
        /// An alias with value 0, so None and NONE compare equal and print as whichever name the
        /// runtime picks.
        /// </summary>
        None = NONE,
        /// <summary>
        /// Implicit values continue from 0: Mikami 1, BRACKET 2, NETDCAV1_NONE 3.
        /// </summary>
        Mikami,
        BRACKET,
        NETDCAV1_NONE,
        /// <summary>
        /// Explicitly -1, so it never collides with the implicit values above.
        /// </summary>
        Undefined = -1,
    }

    /// <summary>
    /// 独立機器（カメラ、レコーダー、デコーダー…）の装置コンポーネントの基底。
    /// 接続先（ホスト、ポート、認証情報、プロキシ、SSL）を持ち、派生クラスがLoadで機器情報から設定する。
    /// </summary>
    public abstract class IndependEquipment : IEquipment
    {
        #region 接続情報

        /// <summary>機器ID</summary>
        protected int _equipmentId;
        /// <summary>機器種別</summary>
        protected EquipmentType _equipmentType;
        /// <summary>バージョン</summary>
        protected string _version;
        /// <summary>機種名</summary>
        protected string _catalogName;
        /// <summary>表示機種名</summary>
        protected string _dispCatalogName;
        /// <summary>ホスト名</summary>
        protected string _hostName;
        /// <summary>名前解決後のホスト（IPアドレス）</summary>
        protected string _convertedHostName;
        /// <summary>HTTPポート番号</summary>
        protected int _httpPort;
        /// <summary>ログインユーザ名</summary>
        protected string _userName;
        /// <summary>ログインパスワード</summary>
        protected SecureString _password;
        /// <summary>プロキシ使用有無</summary>
        protected bool _proxySetting;
        /// <summary>プロキシ名</summary>
        protected string _proxyName;
        /// <summary>名前解決後のプロキシ名</summary>
        protected string _convertedProxyName;
        /// <summary>プロキシポート番号</summary>
        protected int _proxyPort;
        /// <summary>インターネットモード</summary>
        protected bool _internetModeSetting;
        /// <summary>SSL通信（機器設定）</summary>
        protected bool _sslFlag;
        /// <summary>SSL通信（カメラ毎）</summary>
        protected bool _ssl;
        /// <summary>認証方式</summary>
        protected HttpConnection.AuthenticationType _authentication;
        /// <summary>三上種別</summary>
        protected MikamiType _mikami;
        /// <summary>ヘルスチェック結果</summary>
        protected HealthCheckStatus _healthCheckStatus = HealthCheckStatus.Normal;
        /// <summary>自動追尾設定</summary>
        protected int _autoTracking;
        /// <summary>4ストリームモード</summary>
        protected int _fourStreamMode;
        /// <summary>暗号化有無</summary>
        protected bool _cipher;
        /// <summary>暗号鍵</summary>
        protected string _cipherKey;
        /// <summary>レコーダー配下の機器の種別（"Camera"、"NetworkMic"…、独立機器はnull）</summary>
        protected string _childType;
        /// <summary>レコーダー配下の機器のID（独立機器は0）</summary>
        protected int _childId;

        #endregion

        public int EquipmentId { get { return _equipmentId; } }
        public string Version { get { return _version; } }
        public string CatalogName { get { return _catalogName; } }
        public string DispCatalogName { get { return _dispCatalogName; } }
        public string HostName { get { return _hostName; } }
        public string ConvertedHostName { get { return _convertedHostName; } }
        public int HttpPort { get { return _httpPort; } }
        public string UserName { get { return _userName; } }
        public SecureString Password { get { return _password; } }
        public bool ProxySetting { get { return _proxySetting; } }
        public string ProxyName { get { return _proxyName; } }
        public string ConvertedProxyName { get { return _convertedProxyName; } }
        public int ProxyPort { get { return _proxyPort; } }
        public bool InternetModeSetting { get { return _internetModeSetting; } }
        public bool SslFlag { get { return _sslFlag; } }
        public bool Ssl { get { return _ssl; } }
        /// <summary>URLのスキーム（SSLなら https）</summary>
        public string SSLString { get { return _ssl ? "https" : "http"; } }
        public HttpConnection.AuthenticationType Authentication { get { return _authentication; } }
        public MikamiType Mikami { get { return _mikami; } }
        public bool Cipher { get { return _cipher; } }
        public string CipherKey { get { return _cipherKey; } }

        /// <summary>ヘルスチェック結果</summary>
        public HealthCheckStatus HealthCheckResult
        {
            get { return _healthCheckStatus; }
            set { _healthCheckStatus = value; }
        }

        /// <summary>
        /// 装置ロード：機器ID、種別、バージョンを保持する（接続情報は派生クラスが設定する）
        /// </summary>
        public virtual void Load(int id, EquipmentType equipmentType, string version)
        {
            // These three fields are assigned even when equipmentType is null.
            _equipmentId = id;
            _equipmentType = equipmentType;
            _version = version;
            // For a null type, both catalog names keep their earlier values, which are null on a
            // fresh object.
            if (equipmentType != null)
            {
                _catalogName = equipmentType.CatalogName;
                // Falls back to CatalogName when the type has no DispCatalogName entry, so the
                // display name is non-null whenever CatalogName is.
                _dispCatalogName = equipmentType.GetInfo("DispCatalogName") ?? equipmentType.CatalogName;
            }
        }

        /// <summary>
        /// 装置ロード（DB直接参照用）
        /// </summary>
        public virtual void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            Load(id, equipmentType, version);
        }

        /// <summary>
        /// 装置ロード（レコーダー配下の機器：id は親機器のID）
        /// </summary>
        public virtual void Load(int id, EquipmentType equipmentType, string version, string childType, int childId)
        {
            // Set before delegating; the three-argument Load never touches these fields, so they
            // keep their values across later loads.
            _childType = childType;
            _childId = childId;
            Load(id, equipmentType, version);
        }

        /// <summary>ログオン後処理（既定は何もしない）</summary>
        public virtual void AfterLogOn(int mode)
        {
        }

        /// <summary>装置のActiveXインスタンス生成</summary>
        public abstract IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult);

        /// <summary>装置のActiveXカメラ変更イベント追加</summary>
        public abstract void AddActiveXEvent(IVideoActiveX activeX, int cameraId);

        /// <summary>装置のActiveXカメラ変更イベント削除</summary>
        public abstract void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId);

        /// <summary>
        /// 機器種別の情報を取得する（未定義はnull）
        /// </summary>
        public virtual string GetInfo(string key, object param)
        {
            // Before Load, or with a null type, any key yields null.
            return _equipmentType == null ? null : _equipmentType.GetInfo(key);
        }

        /// <summary>
        /// ホスト名をIPアドレスに解決し、_convertedHostName に設定する（失敗時 false）
        /// </summary>
        public bool ConvertHostNameToIpAddress()
        {
            // Any exception from parsing or DNS, including a null host name, ends in false with
            // _convertedHostName unchanged.
            try
            {
                IPAddress address;
                // A literal address, IPv4 or IPv6, is copied as written without any DNS lookup.
                if (IPAddress.TryParse(_hostName, out address))
                {
                    _convertedHostName = _hostName;
                    return true;
                }
                foreach (var entry in Dns.GetHostAddresses(_hostName))
                {
                    // Only DNS results are filtered: the first IPv4 address in returned order
                    // wins, and a name resolving only to IPv6 gives false.
                    if (entry.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        _convertedHostName = entry.ToString();
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// 認証方式を映像コントロールの指定値に変換する（Basic 0、Digest 1）
        /// </summary>
        public int ConvertAuthentication(HttpConnection.AuthenticationType authentication)
        {
            // Any type other than Digest, including future values, maps to 0 (Basic).
            return authentication == HttpConnection.AuthenticationType.Digest ? 1 : 0;
        }

        /// <summary>
        /// この機器への接続情報
        /// </summary>
        public HttpConnection CreateHttpConnection()
        {
            // SSL is on when either the equipment-level or the per-camera flag is set, whereas
            // SSLString looks only at the per-camera flag.
            return new HttpConnection(_hostName, _httpPort, _proxyName, _proxyPort, _proxySetting, _userName, _password, _sslFlag || _ssl, _authentication);
        }
    }
}
