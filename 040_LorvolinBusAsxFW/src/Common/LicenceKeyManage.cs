/*
 * Keeps the application's licence registration data in the Windows registry and caches it in one
 * shared instance. The constructor chooses how every read and write travels: either through the
 * remote object behind the IPC URL, or through ReadRegistryKey and WriteRegistryKey in this
 * process. It then settles the user setup key that most writes pass as their key argument, and
 * seeds a placeholder main entry. GetRegistry and GetRegistryDirect refresh the cached start date,
 * installation info, _strMPRIDInfo, and main and option key lists, while CreateRegistry writes
 * product, trial, option, count, start date or user ID entries and finally makes sure
 * LicenceUserID exists. _registryAccessReady records whether the latest call reached the registry,
 * and GetRegistry stops between steps once it is false.
 */
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンスキー管理クラス
    /// </summary>
    public partial class LicenceKeyManage
    {
        #region 定数
        /// <summary>32ビットパス名</summary>
        private const string SOFTWARE_PASS_32BIT = "SOFTWARE";
        /// <summary>64ビットパス名</summary>
        private const string SOFTWARE_PASS_64BIT = "SOFTWARE\\Wow6432Node";
        /// <summary>
        /// 使用開始日が登録されているレジストリのパス名
        /// </summary>
        private const string START_DATE_USE_PASS = "\\fssk\\diskmng\\.4";
        /// <summary>
        /// 設定キーが登録されているレジストリのパス名
        /// </summary>
        private const string SETUP_KEY_USE_PASS = "\\fssk\\diskmng\\.4";
        /// <summary>
        /// 使用開始日が登録されているレジストリのKey名
        /// </summary>
        private const string START_DATE_USE_NAME = "num";
        /// <summary>
        /// 設定キーが登録されているレジストリのKey名
        /// </summary>
        private const string SETUP_KEY_USE_NAME = "num1";
        /// <summary>
        /// 使用開始日が登録されているレジストリののデコード用のキー
        /// </summary>
        private const string START_DATE_DECODE_KEY = "4";
        /// <summary>
        /// 設定キーが登録されているレジストリののデコード用のキー
        /// </summary>
        private const string SETUP_KEY_DECODE_KEY = "44";
        /// <summary>
        /// インストール情報が格納されているレジストリのKey
        /// </summary>
        private const string INSTALL_INFO_KEY = "ASM300_Constant";
        /// <summary>
        /// インストール情報が格納されているレジストリのModel Code
        /// </summary>
        private const string INSTALL_INFO_MODELCODE = "ProductCode";
        /// <summary>
        /// インストール情報が格納されているレジストリのDestinations Code
        /// </summary>
        private const string INSTALL_INFO_DESTINATIONSCODE = "RegionType";
        /// <summary>
        /// インストール情報が格納されているレジストリのEncrypted Version Key Name
        /// </summary>
        private const string INSTALL_INFO_ENCRYPTEDVERSION_KEY_NAME = "EncryptedVersion";
        /// <summary>
        /// インストール情報が格納されているレジストリのProduct Category Key Name
        /// </summary>
        private const string INSTALL_INFO_PRODUCTCATEGORY_KEY_NAME = "ProductCategory";
        /// <summary>
        /// メイン情報が登録されているレジストリのパス名
        /// </summary>
        private const string MPRD_INFO_USE_PASS = "\\Lorvolin\\ASM300";
        /// <summary>
        /// メイン情報が登録されているレジストリのパス名(ASM200)
        /// </summary>
        private const string MPRD_INFO_USE_PASS_AS2M00 = "\\Lorvolin\\ASM200";
        /// <summary>
        /// メイン情報が登録されているレジストリのKey名
        /// </summary>
        private const string MPRD_INFO_USE_NAME = "CREATEID";
        /// <summary>
        /// 製品情報が登録されているレジストリのパス名(無期限)
        /// </summary>
        private const string PRODUCT_TYPE_PASS_NO = "\\Dradelin";
        /// <summary>
        /// 製品情報が登録されているレジストリのパス名(期限有り)
        /// </summary>
        private const string PRODUCT_TYPE_PASS_DAY = "\\Lorvolin\\ClientsInfo";
        /// <summary>
        /// メインの製品情報が登録されているレジストリのKey名
        /// </summary>
        private const string MAIN_TYPE_NAME = "MAIN";
        /// <summary>
        /// FaceSearch version2以降メインの製品情報が登録されているレジストリのKey名
        /// </summary>
        private const string MAIN_TYPE_NAME2 = "MAIN2";
        /// <summary>
        /// オプションの製品情報が登録されているレジストリのKey名
        /// </summary>
        private const string OPTION_TYPE_NAME = "OPTION";
        /// <summary>
        /// オプションの製品情報に登録されている数値のKey名
        /// </summary>
        private const string OPTION_NUM_NAME = "NUM";
        /// <summary>
        /// 製品版
        /// </summary>
        private const string PRODUCT_VALUE = "product";
        /// <summary>
        /// 試供版
        /// </summary>
        private const string DEMO_VALUE = "demo";
        /// <summary>
        /// ユーザ情報が登録されているレジストリのパス名
        /// </summary>
        private const string SETUP_PASS = "Identities";
        /// <summary>
        /// ユーザ情報が登録されているレジストリのKey名
        /// </summary>
        private const string SETUP_NAME = "Default User ID";
        /// <summary>
        /// デフォルト設定キー
        /// </summary>
        private const string SETUP_DEFAULT_KEY = "as65";
        /// <summary>
        /// プロダクトID
        /// </summary>
        private const string SETUP_PRODUCT_ID = "3C8CACD6-24D2-428B-B85B-A698002803B8";
        /// <summary>
        /// ライセンスキー
        /// </summary>
        private const string LICENCE_KEY = "LicenceUserID";
        /// <summary>試供版使用期間(90日)</summary>
        private const int SAMPLE_DAYS = 90;
        /// <summary>ASM200試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASM200 = "0000001000000001";
        /// <summary>ASM20試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASM20 = "0000002000000001";
        /// <summary>ASM300試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASM300 = "0000001000000002";
        /// <summary>ASM30試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASM30 = "0000002000000002";
        /// <summary>ASE202試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE202 = "0000003000000002";
        /// <summary>ASE203試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE203 = "0000003000000003";
        /// <summary>ASE204試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE204 = "0000003000000004";
        /// <summary>ASE250試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE250 = "0000004000000050";
        /// <summary>Zentelix(動体色検知)試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ZENTELIX = "0000009000000001";
        /// <summary>FaceSearch試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_FACESEARCH = "0000009000000009";
        /// <summary>ASE205試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE205 = "0000003000000005";
        /// <summary>HeatMap試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_HEATMAP = "0000004000000001";
        /// <summary>POS試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_POS = "0000004000000002";
        /// <summary>ASE251試供版の場合のレジストリキー</summary>
        private const string DEMO_REGISTKEY_ASE251 = "0000004000000051";

        /// <summary>ASM200試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASM200 = "001000001000";
        /// <summary>ASM20試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASM20 = "001000002000";
        /// <summary>ASM300試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASM300 = "002000001000";
        /// <summary>ASM30試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASM30 = "002000002000";
        /// <summary>ASE202試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE202 = "002000003000";
        /// <summary>ASE203試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE203 = "003000003000";
        /// <summary>ASE204試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE204 = "004000003000";
        /// <summary>ASE250試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE250 = "000000004500";
        /// <summary>Zentelix(動体色検知)試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ZENTELIX = "001000009000";
        /// <summary>FaceSearch試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_FACESEARCH = "009000009000";
        /// <summary>ASE205試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE205 = "005000003000";
        /// <summary>HeatMap試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_HEATMAP = "001000004000";
        /// <summary>POS試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_POS = "002000004000";
        /// <summary>ASE251試供版の場合の登録No</summary>
        private const string DEMO_REGISTRATIONNO_ASE251 = "001000004500";
        /// <summary>通常複数適用数</summary>
        private const int USUAL_EXTENSION_MAX = 4;
        /// <summary>最大録画サーバ数</summary>
        private const int MAX_RECORDER = 100;
        /// <summary>最大カメラ数</summary>
        private const int MAX_CAMERA = 256;
        /// <summary>最大エンコーダ製品数</summary>
        private const int MAX_ENCORDER = 64;
        /// <summary>最大マイク製品数</summary>
        private const int MAX_NETWORKMIC = 256;
        /// <summary>バックアップファイル名</summary>
        private const string BACKUP_FILE_NAME = "SystemInfo.bin";
        #endregion

        #region プライベートメンバ
        /// <summary>シングルトンのインスタンス</summary>
        private static LicenceKeyManage instance = null;
        /// <summary>インストール情報</summary>
        private InstallationInfo _instrallationInfo;
        /// <summary>使用開始日</summary>
        private DateTime _startDate;
        /// <summary>CREATE ID情報</summary>
        private string _strMPRIDInfo;
        /// <summary>メイン登録キー情報</summary>
        private List<RegistKeyInfoMain> _lRegistKeyInfoMain;
        /// <summary>オプション登録キー情報</summary>
        private List<RegistKeyInfoOption> _lRegistKeyInfoOption;
        /// <summary>ソフトウェアパス名</summary>
        private string _SoftwarePass = string.Empty;
        /// <summary>プラグインオプション情報</summary>
        private List<string> _lPluginInfoOption;
        /// <summary>ASE203コード</summary>
        private List<int> _lASE203Code;
        /// <summary>ユーザー設定キー</summary>
        private string _setupKey = "";
        /// <summary>プラグイン情報</summary>
        private List<LicencePluginInfo> _dicPluginInfo = new List<LicencePluginInfo>();
        /// <summary>バックアップファイルのフォルダ</summary>
        private readonly string BACKUP_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Dradelin";

        /// <summary>
        /// Proxy for the remote licence object. It is obtained only in the constructor when _local
        /// is false, and every remote branch below calls through it, so it stays null for an
        /// instance built in direct mode.
        /// </summary>
        private LicenceRemoteObject msg;
        /// <summary>
        /// Set to true after each remote or registry call in CreateRegistry returns without
        /// throwing, whatever its result, and to false when one throws; the constructor only ever
        /// sets it false. GetRegistry reads it through Instance between steps and returns early
        /// when it is false, keeping the previous cached values.
        /// </summary>
        private bool _registryAccessReady;
        /// <summary>
        /// Chooses the route for every read and write: false goes through msg, true calls
        /// ReadRegistryKey and WriteRegistryKey directly.
        /// </summary>
        private bool _local;
        #endregion

        #region 外部関数
        /// <summary>
        /// Native imports from Fw.RegHide.dll; the Cdecl convention and the UTF-16 LPWStr
        /// marshalling must match the native exports. The IntPtr handle returned by RegHideCreate
        /// or RegHideOpen is what RegHideSet, RegHideQuery and RegHideDeleteValue take as their
        /// first argument.
        /// </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr RegHideCreate([MarshalAs(UnmanagedType.LPWStr)] string pass);

        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideOpen", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr RegHideOpen([MarshalAs(UnmanagedType.LPWStr)] string pass);

        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideSet", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideSet(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value, [MarshalAs(UnmanagedType.LPWStr)] string ValueKey);

        /// <summary>
        /// The result comes back in the StringBuilder. The marshaller hands over a buffer sized by
        /// the builder's capacity, so the caller must give it enough capacity before the call.
        /// </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideQuery", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideQuery(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value, StringBuilder ValueKey);

        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideDeleteValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideDeleteValue(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value);
        #endregion

        #region プロパティ
        /// <summary>インストール情報</summary>
        public InstallationInfo InstallationInfo
        {
            get { return _instrallationInfo; }
            set { _instrallationInfo = value; }
        }
        /// <summary>使用開始日</summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        /// <summary>CREATE ID情報</summary>
        public string MPRIDInfo
        {
            get { return _strMPRIDInfo; }
            set { _strMPRIDInfo = value; }
        }
        /// <summary>メイン登録キー情報</summary>
        public List<RegistKeyInfoMain> RegistKeyInfoMain
        {
            get { return _lRegistKeyInfoMain; }
            set { _lRegistKeyInfoMain = value; }
        }
        /// <summary>登録済みのメイン登録キー情報</summary>
        public RegistKeyInfoMain RegistKeyInfoMainRegisted
        {
            get
            {
                // Scans in list order and returns the first match, so when several entries qualify
                // the earliest one wins.
                foreach (RegistKeyInfoMain info in _lRegistKeyInfoMain)
                {
                    // Only entries marked registered (RegistrationExistence 1) whose SoftCategory
                    // is neither 1 nor 2 qualify. Example: for [{existence 1, soft 1}, {existence
                    // 1, soft 3}] the second entry is returned; the constructor's placeholder,
                    // with existence 0, is never returned.
                    if (info.RegistrationExistence == 1 && info.SoftCategory != 1 && info.SoftCategory != 2)
                    {
                        return info;
                    }
                }
                // No match yields the default value rather than throwing, so callers must tell a
                // real entry apart from this default.
                return default(RegistKeyInfoMain);
            }
        }
        /// <summary>オプション登録キー情報</summary>
        public List<RegistKeyInfoOption> RegistKeyInfoOption
        {
            get { return _lRegistKeyInfoOption; }
            set { _lRegistKeyInfoOption = value; }
        }
        /// <summary>レジストリアクセス可否</summary>
        public bool RegistryAccessReady
        {
            get { return _registryAccessReady; }
        }
        /// <summary>直接アクセスかどうか</summary>
        public bool Local
        {
            // Switching this to false only works on an instance built with local false, because
            // msg is obtained solely in the constructor.
            get { return _local; }
            set { _local = value; }
        }
        /// <summary>インスタンス</summary>
        public static LicenceKeyManage Instance
        {
            get
            {
                // Creation on first read picks remote mode. Whichever of Instance and
                // InstanceDirect is read first fixes the mode, and the other then returns that
                // same instance.
                if (instance == null)
                {
                    instance = new LicenceKeyManage(false);
                }
                return instance;
            }
        }
        /// <summary>インスタンス(直接アクセス)</summary>
        public static LicenceKeyManage InstanceDirect
        {
            get
            {
                // Shares the field behind Instance, so this yields a direct-access instance only
                // if nothing has created the singleton yet.
                if (instance == null)
                {
                    instance = new LicenceKeyManage(true);
                }
                return instance;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// LicenceKeyManageクラスの新しいインスタンスを初期化します。
        /// </summary>
        public LicenceKeyManage(bool local = false)
        {
            // The lists are created before anything else because the end of the constructor adds
            // the placeholder main entry to _lRegistKeyInfoMain.
            _lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
            _lRegistKeyInfoOption = new List<RegistKeyInfoOption>();
            _lPluginInfoOption = new List<string>();
            _lASE203Code = new List<int>();
            _local = local;
            // In remote mode an IPC client channel is registered once per application domain and a
            // proxy to the licence object is fetched.
            if (!_local)
            {
                // A channel may be registered only once per application domain, and a second
                // RegisterChannel throws. The lookup uses the default name that IpcClientChannel
                // registers under.
                // Mono names this channel "unix", not "ipc client", and can't secure it.
                IpcClientChannel clientChannel = new IpcClientChannel();
                if (ChannelServices.GetChannel(clientChannel.ChannelName) == null)
                {
                    ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);
                }
                // Activator.GetObject only builds a transparent proxy and does not contact the
                // server. An absent server therefore surfaces at the first call on msg, the
                // ReadKey inside the try below.
                msg = (LicenceRemoteObject)Activator.GetObject(typeof(LicenceRemoteObject), "ipc://licenceReg/message");
            }

            // Check64bitOs picks the registry root that prefixes every path in this class; on a
            // 64-bit OS, _SoftwarePass + PRODUCT_TYPE_PASS_NO becomes
            // SOFTWARE\Wow6432Node\Dradelin.
            if (Check64bitOs())
            {
                _SoftwarePass = SOFTWARE_PASS_64BIT;
            }
            else
            {
                _SoftwarePass = SOFTWARE_PASS_32BIT;
            }

            //ユーザー設定キー取得
            RegistryKey rkSetup = null;
            try
            {
                bool exist = false;
                if (!_local)
                {
                    // Reads LicenceUserID under the no-expiry product path with an empty key
                    // argument. The call returns whether the value exists and fills _setupKey
                    // through the ref parameter; a throw here, such as an unreachable server, goes
                    // straight to the catch below.
                    exist = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref _setupKey, true);
                }
                else
                {
                    exist = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref _setupKey, true);
                }
                // Without a stored LicenceUserID, the key comes from HKCU Identities, else from
                // SETUP_PRODUCT_ID, and is written back through CreateRegistry. That call stores
                // it as the user ID (select 6), and its final step writes LicenceUserID from the
                // current _setupKey, so the next construction finds it.
                if (!exist)
                {
                    //LicenceUserID無しの場合
                    rkSetup = Registry.CurrentUser.OpenSubKey(SETUP_PASS);
                    // If the Identities subkey is absent, rkSetup is null and this line throws.
                    // Control lands in the catch, and the default assignment below fills
                    // _setupKey.
                    _setupKey = (string)rkSetup.GetValue(SETUP_NAME);
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey取得成功(CurrentUser)=" + _setupKey);
                    if (string.IsNullOrEmpty(_setupKey))
                    {
                        //ユーザー設定キー無しの場合
                        _setupKey = SETUP_PRODUCT_ID;
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey:" + _setupKey);
                    }
                    // Ticks 0 is the sentinel CreateRegistry treats as "use the current time",
                    // though select 6 does not use the date at all. The three-argument overload
                    // passes soft category 1, which passes the category check.
                    DateTime registrationDate = new DateTime(0);
                    //製品情報登録
                    CreateRegistry(_setupKey, 6, registrationDate);
                }
            }
            catch
            {
                // Only failure is recorded here; on the success path the flag is whatever
                // CreateRegistry left it as.
                _registryAccessReady = false;
                APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey取得失敗");
            }
            //デフォルト値再設定(CurrentUserからもセットされず初期値の場合)
            if (string.IsNullOrEmpty(_setupKey))
            {
                // Covers both the catch path and a LicenceUserID read that reported success with
                // an empty value.
                _setupKey = SETUP_PRODUCT_ID;
            }
            // Installation info starts blank until a refresh fills it. DestinationsCode -1 formats
            // with D2 as "-01", which never equals a two-digit code taken from _strMPRIDInfo.
            _instrallationInfo.EncryptedVersion = string.Empty;
            _instrallationInfo.ProductCategory = string.Empty;
            _instrallationInfo.ModelCode = string.Empty;
            _instrallationInfo.DestinationsCode = -1;

            // The start date defaults to now until a stored start date is read.
            _startDate = DateTime.Now;
            _strMPRIDInfo = string.Empty;
            // The placeholder main entry has zeroed fields and RegistrationExistence 0. The list
            // is therefore never empty before the first refresh, yet RegistKeyInfoMainRegisted
            // ignores this entry.
            RegistKeyInfoMain RegistInfo = default(RegistKeyInfoMain);
            RegistInfo.RegistKey = "0000000000000000";
            RegistInfo.RegistrationNo = "000000000000";
            RegistInfo.ProductNo = string.Empty;
            RegistInfo.Category = 0;
            RegistInfo.SoftCategory = 0;
            RegistInfo.Destinations = -1;
            RegistInfo.RegistrationDate = DateTime.Now;
            RegistInfo.RegistrationExistence = 0;
            _lRegistKeyInfoMain.Add(RegistInfo);
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// レジストリ取得
        /// </summary>
        /// <param name="getPlugin">プラグイン一覧を取得するか</param>
        public void GetRegistry(bool getPlugin = false)
        {
            // Any exception ends the refresh silently. Fields already assigned during this call
            // stay updated and the rest keep their earlier values.
            try
            {
                //ユーザー設定キー取得
                if (_setupKey == SETUP_DEFAULT_KEY)
                {
                    // The setup key is looked up again via GetSetupKey only when _setupKey equals
                    // SETUP_DEFAULT_KEY, and the result replaces it only when the lookup succeeds.
                    string setupKey = null;
                    //全ユーザー?分
                    if (GetSetupKey(ref setupKey))
                    {
                        _setupKey = setupKey;
                    }
                    // Reads the flag of the shared singleton through Instance, which creates it in
                    // remote mode if none exists yet. A false flag ends the refresh before any
                    // other read.
                    if (!Instance.RegistryAccessReady)
                    {
                        return;
                    }
                }

                //プラグイン一覧取得
                if (getPlugin)
                {
                    // The plugin list is rebuilt from scratch on each request, keeping only
                    // add-ons whose vendor string equals the literal below.
                    _dicPluginInfo?.Clear();
                    // Index i is used across Name, ProductName and ProductCode, so AddOnManager
                    // must keep those lists parallel and at least as long as Name.
                    for (int i = 0; i < AddOnManager.Instance.Name.Count; i++)
                    {
                        if ("SOLVETEC" == AddOnManager.Instance.GetVendor(AddOnManager.Instance.Name[i]))
                        {
                            LicencePluginInfo info = default(LicencePluginInfo);
                            info.Name = AddOnManager.Instance.Name[i];
                            info.Vendor = AddOnManager.Instance.GetVendor(AddOnManager.Instance.Name[i]);
                            info.ProductName = AddOnManager.Instance.ProductName[i];
                            info.ProductCode = AddOnManager.Instance.ProductCode[i];
                            _dicPluginInfo?.Add(info);
                        }
                    }
                }

                //レジストリ検索
                DateTime startDate = DateTime.Now;
                // Each value is read into a local first, so a cached field changes only when its
                // getter reports success.
                InstallationInfo install = new InstallationInfo();
                string strMPRIDInfo = string.Empty;
                List<RegistKeyInfoMain> lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
                List<RegistKeyInfoOption> lRegistKeyInfoOption = new List<RegistKeyInfoOption>();

                //使用開始日登録情報
                if (GetStartDate(ref startDate))
                {
                    // GetStartDate fills startDate; a failed read leaves _startDate as it was,
                    // which is the construction time if nothing was ever read.
                    _startDate = startDate;
                }
                // This check repeats between every step. The instance != null test avoids creating
                // the singleton just to read its flag, and after a failed remote read the rest of
                // the refresh is skipped.
                if (instance != null && !Instance.RegistryAccessReady)
                {
                    //リモート取得失敗後、従来通り
                    return;
                }
                //インストール情報
                if (GetInstallationInfoFromRegstry(ref install))
                {
                    // The registry supplies only ModelCode and DestinationsCode; the other two
                    // members come from the XML read below.
                    _instrallationInfo.ModelCode = install.ModelCode;
                    _instrallationInfo.DestinationsCode = install.DestinationsCode;
                }
                if (instance != null && !Instance.RegistryAccessReady)
                {
                    return;
                }
                //XMLからの情報を必ず取得し、インレジ情報を読む場合は上書きする
                if (GetInstallationInfoFromXml(ref install))
                {
                    // The XML read always runs, reusing install, and supplies EncryptedVersion and
                    // ProductCategory.
                    _instrallationInfo.EncryptedVersion = install.EncryptedVersion;
                    _instrallationInfo.ProductCategory = install.ProductCategory;
                }
                if (instance != null && !Instance.RegistryAccessReady)
                {
                    return;
                }
                // When no stored value is found, CreateMPRIDInfo generates one. In that case
                // _strMPRIDInfo keeps its previous value until a later read in the checks below or
                // the next refresh.
                if (GetMPRIDInfo(ref strMPRIDInfo))
                {
                    _strMPRIDInfo = strMPRIDInfo;
                }
                else
                {
                    CreateMPRIDInfo();
                }
                if (instance != null && !Instance.RegistryAccessReady)
                {
                    return;
                }
                //メイン登録キー情報
                if (GetRegistKeyInfoMain(ref lRegistKeyInfoMain))
                {
                    // On failure the list is cleared, which also drops the constructor's
                    // placeholder, so Count 0 below means no main key was read.
                    _lRegistKeyInfoMain = lRegistKeyInfoMain;
                }
                else
                {
                    _lRegistKeyInfoMain.Clear();
                }
                if (instance != null && !Instance.RegistryAccessReady)
                {
                    return;
                }
                // With no main keys, the two characters at index 6 of _strMPRIDInfo are compared
                // with the installation's DestinationsCode. Example: "ABCDEF03..." gives "03".
                // DestinationsCode 3 formats as "03" and nothing happens, while 5 gives "05", so
                // the value is regenerated and read again.
                if (_lRegistKeyInfoMain.Count == 0)
                {
                    // Substring needs at least 8 characters. A shorter _strMPRIDInfo, such as the
                    // empty constructor value, throws, and the outer catch ends the refresh before
                    // the options are read.
                    string destinationsCodeInReg = _strMPRIDInfo.Substring(6, 2);
                    string destinationsCode = _instrallationInfo.DestinationsCode.ToString("D2");
                    // インストール情報の仕向け地とレジストリの仕向け地が異なっていれば
                    if (!destinationsCodeInReg.Equals(destinationsCode))
                    {
                        CreateMPRIDInfo();
                        if (GetMPRIDInfo(ref strMPRIDInfo))
                        {
                            _strMPRIDInfo = strMPRIDInfo;
                        }
                    }
                }
                //先頭キーからメインライセンスに登録されている仕向け地resisterCodeを読み仕向け地に不一致があればCreateMPRIDInfo()を行う
                if (_lRegistKeyInfoMain.Count > 0)
                {
                    // With main keys present, only a first entry of Category 2 is checked. Its
                    // Destinations formatted with D2 (7 gives "07") must match the same two
                    // characters, otherwise the value is regenerated and read again.
                    string destinationsCodeInCID = _strMPRIDInfo.Substring(6, 2);
                    if (_lRegistKeyInfoMain[0].Category == 2 &&
                        !destinationsCodeInCID.Equals(_lRegistKeyInfoMain[0].Destinations.ToString("D2")))
                    {
                        CreateMPRIDInfo();
                        if (GetMPRIDInfo(ref strMPRIDInfo))
                        {
                            _strMPRIDInfo = strMPRIDInfo;
                        }
                    }
                } 
                //オプション登録キー情報
                if (GetRegistKeyInfoOption(ref lRegistKeyInfoOption))
                {
                    // Option keys follow the same pattern as the main keys: replaced on success,
                    // cleared on failure.
                    _lRegistKeyInfoOption = lRegistKeyInfoOption;
                }
                else
                {
                    _lRegistKeyInfoOption.Clear();
                }
                if (instance != null)
                {
                    bool localFlag = Instance.RegistryAccessReady;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// レジストリ取得(直接アクセス)
        /// </summary>
        public void GetRegistryDirect(bool flag = false)
        {
            // Direct counterpart of GetRegistry, using the *Direct getters. It skips the plugin
            // list and the readiness checks, never creates a missing _strMPRIDInfo and does not
            // compare destination codes. Errors are swallowed as in GetRegistry.
            try
            {
                // With flag set, _setupKey is first reread from LicenceUserID; the result is
                // ignored, so an absent value leaves the current key in place.
                if (flag)
                {
                    ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref _setupKey, true);
                }
                //ユーザー設定キー取得
                if (_setupKey == SETUP_DEFAULT_KEY)
                {
                    // As in GetRegistry, only the SETUP_DEFAULT_KEY value triggers a lookup, here
                    // through GetSetupKeyDirect.
                    string setupKey = null;
                    //全ユーザー?分
                    if (GetSetupKeyDirect(ref setupKey))
                    {
                        _setupKey = setupKey;
                    }
                }

                //レジストリ検索
                DateTime startDate = DateTime.Now;
                InstallationInfo install = new InstallationInfo();
                string strMPRIDInfo = string.Empty;
                List<RegistKeyInfoMain> lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
                List<RegistKeyInfoOption> lRegistKeyInfoOption = new List<RegistKeyInfoOption>();

                //使用開始日登録情報
                if (GetStartDateDirect(ref startDate))
                {
                    _startDate = startDate;
                }
                //インストール情報
                if (GetInstallationInfoFromRegstryDirect(ref install))
                {
                    _instrallationInfo.ModelCode = install.ModelCode;
                    _instrallationInfo.DestinationsCode = install.DestinationsCode;
                }
                //XMLからの情報を必ず取得し、インレジ情報を読む場合は上書きする
                if (GetInstallationInfoFromXml(ref install))
                {
                    // Uses the same XML reader as GetRegistry.
                    _instrallationInfo.EncryptedVersion = install.EncryptedVersion;
                    _instrallationInfo.ProductCategory = install.ProductCategory;
                }
                // A missing value stays missing here; nothing is generated.
                if (GetMPRIDInfoDirect(ref strMPRIDInfo))
                {
                    _strMPRIDInfo = strMPRIDInfo;
                }
                //メイン登録キー情報
                if (GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain))
                {
                    _lRegistKeyInfoMain = lRegistKeyInfoMain;
                }
                else
                {
                    _lRegistKeyInfoMain.Clear();
                }
                //オプション登録キー情報
                if (GetRegistKeyInfoOptionDirect(ref lRegistKeyInfoOption))
                {
                    _lRegistKeyInfoOption = lRegistKeyInfoOption;
                }
                else
                {
                    _lRegistKeyInfoOption.Clear();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// レジストリ作成
        /// </summary>
        /// <param name="strSetting">値</param>
        /// <param name="select">対象レジストリ</param>
        /// <param name="registrationDate">登録日のデフォルト値(0の場合は現在日時を使用)</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool CreateRegistry(string strSetting, int select, DateTime registrationDate)
        {
            // Delegates with soft category 1, so main entries written through this overload use
            // the MAIN value name.
            return CreateRegistry(strSetting, select, 1, registrationDate);
        }
        /// <summary>
        /// レジストリ作成
        /// </summary>
        /// <param name="strSetting">値</param>
        /// <param name="select">対象レジストリ</param>
        /// <param name="softCategory">ソフト区分</param>
        /// <param name="registrationDate">登録日のデフォルト値(0の場合は現在日時を使用)</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool CreateRegistry(string strSetting, int select, int softCategory, DateTime registrationDate)
        {
            bool ret = false;
            bool exist = false;

            string main = string.Empty;

            try
            {
                // The soft category picks the value name for main entries: 1 or 2 give MAIN, and 3
                // to 5 give MAIN2. Any other category returns false before anything is written,
                // even for selects that never use the name, and it also skips the LicenceUserID
                // step at the end.
                if (softCategory == 1 || softCategory == 2)
                {
                    main = MAIN_TYPE_NAME;
                }
                else if (softCategory == 3 || softCategory == 4 || softCategory == 5)
                {
                    main = MAIN_TYPE_NAME2;
                }
                else
                {
                    return false;
                }

                // select chooses the target: 0 product main, 1 trial main, 2 product option, 3
                // trial option, 4 option count, 5 start date, 6 user ID. Any other value writes
                // nothing and yields false, but the LicenceUserID step still runs.
                switch (select)
                {
                    //メイン製品
                    case 0:
                    case 1:		//試供版
                        // Main entries store strSetting with "product" or "demo" appended under
                        // the no-expiry path, using _setupKey as the key argument. Example:
                        // strSetting "K", select 1 and soft category 3 write "Kdemo" to MAIN2.
                        if (select == 0)
                        {
                            try
                            {
                                if (!_local)
                                {
                                    ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, main, strSetting + PRODUCT_VALUE, _setupKey, true);
                                }
                                else
                                {
                                    ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, main, strSetting + PRODUCT_VALUE, _setupKey, true);
                                }
                                // The flag means the call returned without an exception, not that
                                // the write succeeded; ret carries that.
                                _registryAccessReady = true;
                            }
                            catch (Exception e)
                            {
                                _registryAccessReady = false;
                                Console.WriteLine(e.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                if (!_local)
                                {
                                    ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, main, strSetting + DEMO_VALUE, _setupKey, true);
                                }
                                else
                                {
                                    ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, main, strSetting + DEMO_VALUE, _setupKey, true);
                                }
                                _registryAccessReady = true;
                            }
                            catch (Exception e)
                            {
                                _registryAccessReady = false;
                                Console.WriteLine(e.Message);
                            }
                        }
                        // The registration date goes under the dated path with the same value
                        // name, and only after the value write returned true.
                        if (ret)
                        {
                            // A DateTime of 0 ticks means "now". Either way, the date is stored in
                            // the sortable "s" pattern yyyy-MM-ddTHH:mm:ss.
                            if (registrationDate.CompareTo(new DateTime(0)) == 0)
                            {
                                try
                                {
                                    if (!_local)
                                    {
                                        ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, main, DateTime.Now.ToString("s"), _setupKey, true);
                                    }
                                    else
                                    {
                                        ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, main, DateTime.Now.ToString("s"), _setupKey, true);
                                    }
                                    _registryAccessReady = true;
                                }
                                catch (Exception e)
                                {
                                    _registryAccessReady = false;
                                    Console.WriteLine(e.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    if (!_local)
                                    {
                                        ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, main, registrationDate.ToString("s"), _setupKey, true);
                                    }
                                    else
                                    {
                                        ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, main, registrationDate.ToString("s"), _setupKey, true);
                                    }
                                    _registryAccessReady = true;
                                }
                                catch (Exception e)
                                {
                                    _registryAccessReady = false;
                                    Console.WriteLine(e.Message);
                                }
                            }
                        }
                        break;

                    //オプション製品
                    case 2:
                    case 3:		//試供版
                        // Options use numbered slots: NUM under the dated path holds the last slot
                        // used, and the new entry goes to the next one. Example: NUM "2" writes
                        // OPTION3 and its date, then sets NUM to "3".
                        int optionNum = 0;
                        int optionNumCount = 0;
                        string strWork = string.Empty;
                        try
                        {
                            if (!_local)
                            {
                                exist = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref strWork, true);
                            }
                            else
                            {
                                exist = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref strWork, true);
                            }
                            _registryAccessReady = true;
                            if (exist)
                            {
                                // A NUM value that exists but is empty leaves optionNum at 0, so
                                // nothing is written and ret stays false.
                                if (!string.IsNullOrEmpty(strWork))
                                {
                                    // A non-numeric NUM counts as 0, so the entry goes to OPTION1.
                                    if (!int.TryParse(strWork, out optionNumCount))
                                    {
                                        optionNumCount = 0;
                                    }
                                    optionNum = optionNumCount + 1;
                                    if (select == 2)
                                    {
                                        try
                                        {
                                            if (!_local)
                                            {
                                                ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                            }
                                            else
                                            {
                                                ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                            }
                                            _registryAccessReady = true;
                                        }
                                        catch (Exception e)
                                        {
                                            _registryAccessReady = false;
                                            Console.WriteLine(e.Message);
                                            // A break inside a catch leaves the switch, skipping
                                            // the date and NUM updates; the LicenceUserID step
                                            // after the switch still runs.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (!_local)
                                            {
                                                ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                            }
                                            else
                                            {
                                                ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                            }
                                            _registryAccessReady = true;
                                        }
                                        catch (Exception e)
                                        {
                                            _registryAccessReady = false;
                                            Console.WriteLine(e.Message);
                                            break;
                                        }
                                    }
                                    if (ret)
                                    {
                                        try
                                        {
                                            if (!_local)
                                            {
                                                ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + optionNum.ToString(), DateTime.Now.ToString("s"), _setupKey, true);
                                            }
                                            else
                                            {
                                                ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + optionNum.ToString(), DateTime.Now.ToString("s"), _setupKey, true);
                                            }
                                            _registryAccessReady = true;
                                        }
                                        catch (Exception e)
                                        {
                                            _registryAccessReady = false;
                                            Console.WriteLine(e.Message);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no NUM value, the first slot, OPTION1, is used.
                                optionNum = 1;
                                if (select == 2)
                                {
                                    try
                                    {
                                        if (!_local)
                                        {
                                            ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                        }
                                        else
                                        {
                                            ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                        }
                                        _registryAccessReady = true;
                                    }
                                    catch (Exception e)
                                    {
                                        _registryAccessReady = false;
                                        Console.WriteLine(e.Message);
                                        break;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (!_local)
                                        {
                                            ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                        }
                                        else
                                        {
                                            ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + optionNum.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                        }
                                        _registryAccessReady = true;
                                    }
                                    catch (Exception e)
                                    {
                                        _registryAccessReady = false;
                                        Console.WriteLine(e.Message);
                                        break;
                                    }
                                }
                                if (ret)
                                {
                                    try
                                    {
                                        if (!_local)
                                        {
                                            ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + optionNum.ToString(), DateTime.Now.ToString("s"), _setupKey, true);
                                        }
                                        else
                                        {
                                            ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + optionNum.ToString(), DateTime.Now.ToString("s"), _setupKey, true);
                                        }
                                        _registryAccessReady = true;
                                    }
                                    catch (Exception e)
                                    {
                                        _registryAccessReady = false;
                                        Console.WriteLine(e.Message);
                                        break;
                                    }
                                }
                            }
                            // NUM advances only after both the option value and its date were
                            // written. A failed write leaves the count unchanged, so the same slot
                            // is tried next time.
                            if (optionNum != 0 && ret)
                            {
                                try
                                {
                                    if (!_local)
                                    {
                                        ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, optionNum.ToString(), _setupKey, true);
                                    }
                                    else
                                    {
                                        ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, optionNum.ToString(), _setupKey, true);
                                    }
                                    _registryAccessReady = true;
                                }
                                catch (Exception e)
                                {
                                    _registryAccessReady = false;
                                    Console.WriteLine(e.Message);
                                }
                            }
                        }
                        catch
                        {
                            // Reached when the NUM read throws; ret stays false.
                            _registryAccessReady = false;
                        }

                        break;

                    //オプション数
                    case 4:
                        try
                        {
                            if (!_local)
                            {
                                // Stores strSetting as the NUM count without any numeric check;
                                // the next option write parses it.
                                ret = msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, strSetting, _setupKey, true);
                            }
                            else
                            {
                                ret = WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, strSetting, _setupKey, true);
                            }
                            _registryAccessReady = true;
                        }
                        catch (Exception e)
                        {
                            _registryAccessReady = false;
                            Console.WriteLine(e.Message);
                        }
                        break;

                    //使用開始日
                    case 5:
                        try
                        {
                            if (!_local)
                            {
                                // The start date uses its own fixed key argument instead of
                                // _setupKey, so it does not depend on the user's setup key.
                                ret = msg.Call(_SoftwarePass + START_DATE_USE_PASS, START_DATE_USE_NAME, strSetting, START_DATE_DECODE_KEY, true);
                            }
                            else
                            {
                                ret = WriteRegistryKey(_SoftwarePass + START_DATE_USE_PASS, START_DATE_USE_NAME, strSetting, START_DATE_DECODE_KEY, true);
                            }
                            _registryAccessReady = true;
                        }
                        catch (Exception e)
                        {
                            _registryAccessReady = false;
                            Console.WriteLine(e.Message);
                        }
                        break;

                    // ユーザID
                    case 6:
                        try
                        {
                            if (!_local)
                            {
                                // The user ID lives at the same path as the start date, but under
                                // a different value name and with its own fixed key argument, so
                                // reading it does not need _setupKey.
                                ret = msg.Call(_SoftwarePass + SETUP_KEY_USE_PASS, SETUP_KEY_USE_NAME, strSetting, SETUP_KEY_DECODE_KEY, true);
                            }
                            else
                            {
                                ret = WriteRegistryKey(_SoftwarePass + SETUP_KEY_USE_PASS, SETUP_KEY_USE_NAME, strSetting, SETUP_KEY_DECODE_KEY, true);
                            }
                            _registryAccessReady = true;
                        }
                        catch (Exception e)
                        {
                            _registryAccessReady = false;
                            Console.WriteLine(e.Message);
                        }
                        break;

                    default:
                        ret = false;
                        break;
                }
                //ユーザー設定キー取得
                string setupKey = "";
                // After every accepted soft category, LicenceUserID is written from the current
                // _setupKey if it is missing. This runs whatever the switch did and does not
                // affect ret. On success it sets _registryAccessReady back to true, even if a step
                // above set it false.
                try
                {
                    if (!_local)
                    {
                        if (!msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref setupKey, true))
                        {
                            //LicenceUserID無しの場合
                            msg.Call(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, _setupKey, "", true);
                        }
                    }
                    else if (!ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref setupKey, true))
                    {
                        //LicenceUserID無しの場合
                        WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, _setupKey, "", true);
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage(CreateRegistry):WriteReigstryKey(LICENCE_KEY:" + _setupKey + ") ");
                    }
                    _registryAccessReady = true;
                }
                catch (Exception e)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage():WriteReigstryKey(LICENCE_KEY:" + _setupKey + ") " + e.ToString());
                    _registryAccessReady = false;
                    Console.WriteLine(e.Message);
                }

                // ret reflects only the last write attempted inside the switch.
                return ret;
            }
            catch
            {
                // Reached only by exceptions thrown outside the inner try blocks.
                return false;
            }
        }
        /// <summary>
        /// レジストリ削除
        /// </summary>
        /// <param name="strSetting">値</param>
        /// <param name="date">選択日付</param>
        /// <param name="select">対象レジストリ</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool DeleteRegistry(string strSetting, string date, int select)
        {
            bool ret = false;

            try
            {
                // Only select 3 (trial option) is handled. Any other value, including 2, returns
                // false without touching the registry.
                switch (select)
                {
                    //オプションのみ対応
                    case 3:		//試供版
                        // strSetting and date pass straight to DeleteRegistKeyInfoOption, whose
                        // result becomes the return value.
                        ret = DeleteRegistKeyInfoOption(strSetting, date);
                        break;
                }

                return ret;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
